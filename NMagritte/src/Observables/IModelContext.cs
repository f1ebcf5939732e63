/*
 * A node in a context tree, with a parent, the description that leads to it, a model and a value.
 * CreateChild adds a child for a description, and lookups find a context by type or a child aspect
 * along a description path.
 */
using NMagritte.Descriptions;
using System;

namespace NMagritte.Observables
{
    public interface IModelContext
    {
        IDescription Path { get; set; }
        IModelContext Parent { get; set; }
        IModel Model { get; set; }
        object Value { get; set; }
        
        bool IsHeaderOf(IModelContext aContext);
        
        bool IncludesPath(IDescription[] descriptions, int start);
        
        IModelContext CreateChild(IDescription description);
        
        IModelContext FindContextWith(Type target);
        
        IModel FindChildAspect(IModelManager manager, IDescription[] aspectPath);
        
        bool HasValue();
        
        bool IsAboutEntity(object entity);
    }
}
