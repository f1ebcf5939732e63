/*
 * Follows a chain of descriptions from a root model to a target aspect and exposes that aspect's
 * value as an observable model. The chain is built lazily and dropped whenever any link changes,
 * so the next read follows the new objects.
 */
using System;
using System.Collections.Generic;
using NMagritte.Descriptions;

namespace NMagritte.Observables
{
    public class AspectPath : IModel
    {
        public event Action ValueChanged;

        public void TriggerValueChanged()
        {
            if (ValueChanged != null) ValueChanged();
        }

        public IModelManager Manager { get; set; }

        public IModel AspectRoot { get; set; }
        public IDescription[] Path { get; set; }

        public List<IModel> Aspects { get; set; }

        public IModelAspect TargetAspect
        {
            get
            {
                if (Aspects == null)
                    HookupAspects();
                // An incomplete chain yields an empty, unconnected list holder, so reads give an
                // empty list and writes do not reach any model.
                if (Aspects.Count < Path.Length)
                    return new ListHolder(new System.Collections.ArrayList());
                return (IModelAspect)Aspects[Path.Length - 1];
            }
        }

        /// <summary>
        /// Stops at the first null value, leaving Aspects shorter than Path; a two-step path whose
        /// first step's value is null ends with one aspect. Changes of AspectRoot itself are not
        /// watched, only the aspects along the path.
        /// </summary>
        public void HookupAspects()
        {
            Aspects = new List<IModel>();
            IModel current = AspectRoot;
            for (int i = 0; i < Path.Length; i++)
            {
                if (current.Value == null)
                    return;
                current = Manager.GetAspect(current.Value, Path[i]);
                current.ValueChanged += PathChanged;
                Aspects.Add(current);
            }
        }

        public object Value
        {
            get
            {
                return TargetAspect.Value;
            }
            set
            {
                TargetAspect.Value = value;
            }
        }

        public void PathChanged()
        {
            // Detaches every link and forgets the chain before notifying, so listeners that read
            // Value cause a rebuild over the new objects.
            Aspects.ForEach(each => each.ValueChanged -= PathChanged);
            Aspects = null;
            TriggerValueChanged();
        }
    }
}
