/*
 * Double dispatch over description kinds: ToManyRelationDescription.Accept passes itself and
 * resolves to the to-many overload.
 */
using NMagritte.Descriptions;

namespace NMagritte.Visitors
{
	public interface IAspectVisitor {
		void Visit(IPrimitiveDescription description);
		
		void Visit(IReferenceDescription description);
		
		void Visit(IToManyRelationDescription description);
	}
}
