using System.ComponentModel;
using System.Windows.Forms;

namespace MVP.Views
{
    /// <summary>
    /// Hosts the view that ModelViewFactory makes for the current model; each change of the model
    /// replaces that view with a new one, bound to the same model.
    /// </summary>
    public class SimpleModelPreview : View
    {
        private View preview;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PlugViewFactoryDelegate ModelViewFactory { get; set; }

        public override void UpdateInterface()
        {
            base.UpdateInterface();
            if (preview != null)
            {
                preview.UnhookModel();
                Controls.Remove(preview);
                preview.Dispose();
            }

            preview = ModelViewFactory(model);
            preview.Dock = DockStyle.Fill;
            Controls.Add(preview);
            preview.Model = model;
        }
    }
}
