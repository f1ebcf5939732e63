/*
 * Visitor with one overload each for text, number and date descriptions.
 */
using NMagritte.Descriptions;

namespace NMagritte.Visitors
{
	public interface IPrimitiveAspectVisitor {
		void Visit(ITextDescription description);
		
		void Visit(INumberDescription description);
		
		void Visit(IDateDescription description);
	}
}
