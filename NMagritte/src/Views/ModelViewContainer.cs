/*
 * Container that remembers the models it was built from and rebuilds itself when any of them
 * changes. Each added model's ValueChanged calls Rebuild, which clears the container and asks its
 * Builder to build it again. Unhooking removes those handlers and fully unhooks every item view.
 */
using System.Collections.Generic;
using NMagritte.Observables;

namespace NMagritte.Views
{
    public abstract class ModelViewContainer : ViewContainer
    {
        protected ModelViewContainer()
        {
            BuiltItems = new List<IModel>();
        }

        public List<IModel> BuiltItems { get; set; }

        public override void AddBuiltItem(IModel aspect)
        {
            BuiltItems.Add(aspect);
            aspect.ValueChanged += Rebuild;
        }

        public virtual void Rebuild()
        {
            Reset();
            Builder.BuildViewOn(this);
        }

        public void Reset()
        {
            // Change handlers and item views are released first; then group panels are forgotten
            // and the subclass clears its controls.
            UnhookBuiltItems();
            Groups.Clear();
            Clear();
        }

        public override void UnhookModel()
        {
            UnhookBuiltItems();
            // Recurses into group panels but leaves Groups itself in place, unlike Reset.
            foreach (var container in Groups.Values)
            {
                container.UnhookModel();
            }
        }

        private void UnhookBuiltItems()
        {
            ResetBuiltItems();
            ResetViews();
        }

        private void ResetViews()
        {
            Items.ForEach((each) =>
            {
                each.UnhookModelFull();
            });
            Items.Clear();
        }

        private void ResetBuiltItems()
        {
            BuiltItems.ForEach((each) =>
            {
                each.ValueChanged -= Rebuild;
            });
            BuiltItems.Clear();
        }

        public abstract void Clear();

    }
}
