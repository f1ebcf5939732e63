/*
 * One node in a chain of contexts: each node has the description it was reached by and a parent,
 * and a node with a model is where values are read from. The methods walk this chain upward to
 * compare paths or find an enclosing context, or downward from the model through a model manager.
 */
using System;
using NMagritte.Descriptions;

namespace NMagritte.Observables
{
    public class ModelContext : IModelContext
    {
        public IModel Model { get; set; }

        public IDescription Path { get; set; }

        public IModelContext Parent { get; set; }

        public object Value
        {
            get{ return Model.Value; }
            set{ Model.Value = value; }
        }

        public bool IsHeaderOf(IModelContext aContext)
        {
            // && binds tighter than ||, so any context holding a model is a header; otherwise
            // paths must match at this level and the parents must agree recursively.
            return Model != null || Path.IsSameAs(aContext.Path) && Parent.IsHeaderOf(aContext.Parent);
        }

        /// <summary>
        /// Matches descriptions from the end: start 1 compares this node with the last element, its
        /// parent with the one before, and so on, so start must be at least 1. Example: [a, b]
        /// matches a node at b whose parentless parent is at a, since that parent ends with Length
        /// 2 equal to start 2.
        /// </summary>
        public bool IncludesPath(IDescription[] descriptions, int start)
        {
            // Once start passes the length, the remaining ancestors are not checked.
            if (start > descriptions.Length)
            {
                return true;
            }
            if (!Path.IsSameAs(descriptions[descriptions.Length - start])) return false;
            // A parentless node matches only if it consumes the first element exactly.
            if (Parent == null) return descriptions.Length == start;
            return Parent.IncludesPath(descriptions, start + 1);
        }

        public IModelContext CreateChild(IDescription description)
        {
            // Children are created without a model.
            return new ModelContext
                {
                    Path = description,
                    Parent = this
                };
        }

        public IModelContext FindContextWith(Type target)
        {
            // Walks up until a node's aspect class fits target; the chain must contain one, as the
            // root has no parent to ask.
            if (target.IsAssignableFrom(Path.AspectClass)) return this;
            return Parent.FindContextWith(target);
        }

        public IModel FindChildAspect(IModelManager manager, IDescription[] aspectPath)
        {
            IModel currentModel = this.Model;
            for (int i = 0; i < aspectPath.Length; i++)
            {
                // Each step reads the previous aspect's value, so a null along the way reaches
                // GetAspect as a null model.
                currentModel = manager.GetAspect(currentModel.Value, aspectPath[i]);
            }
            return currentModel;
        }

        public bool HasValue()
        {
            return Model.Value != null;
        }

        public bool IsAboutEntity(object entity)
        {
            // Model.Value must be non-null, as Equals is called on it.
            return Model.Value.Equals(entity);
        }
    }
}
