/*
 * Visitor over reference kinds; a to-many relation's Accept resolves to the to-many overload, the
 * most specific match.
 */
using NMagritte.Descriptions;

namespace NMagritte.Visitors
{
	public interface IReferenceAspectVisitor {
		void Visit(ISingleOptionDescription description);
		
		void Visit(IMultipleOptionDescription description);
		
		void Visit(IToManyRelationDescription description);
	}
}
