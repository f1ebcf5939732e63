/*
 * Binds a primitive aspect to a text view. The model value is printed into the view, each text
 * change is validated, and only valid text is parsed back into the model. Long descriptions get a
 * rich text view instead of a plain one.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using NMagritte.Descriptions;
using NMagritte.Validation;
using NMagritte.Views;

namespace NMagritte.InputControllers
{
    public class TextInputController : ViewInputController<IPrimitiveDescription, ITextView>
    {
        public override ArrayList Selection
        {
            get
            {
                return new ArrayList();
            }
        }

        public override ITextView CreateViewOn(IViewContainer container)
        {
            if (!Description.IsLong)
            {
                return container.TextView();
            }
            return container.RichTextView();
        }

        public override void SubscribeViewEvents()
        {
            View.TextChanged += HandleTextChanges;
        }

        public override void UnsubscribeViewEvents()
        {
            View.TextChanged -= HandleTextChanges;
        }

        public override void UpdateViewStateByModel()
        {
            var printedValue = Description.PrintValue(Model.Value);
            var indent = "";
            // Indentation applies only when this aspect is the one that shows tree levels. Each
            // level adds four spaces, and then a bar marker follows; for example, NodeLevel 2
            // gives eight spaces plus " |  ". Level 0 adds nothing.
            if (ViewContainer.NodesLevelAspect != null && ViewContainer.NodesLevelAspect.IsSameAs(Description))
            {
                for (var level = 0; level < ViewContainer.NodeLevel; level++)
                {
                    indent += "    ";
                }
                if (indent != "")
                {
                    indent += " |  ";
                }
            }
            View.Text = indent + printedValue;
            // The tooltip and Data keep the unindented value.
            View.ToolTip = printedValue;
            View.Data = Model.Value;
            if (Description.IsModelHasImage())
            {
                View.Images = new List<Image> { Model.Image };
            }
        }

        public override void UpdateModel()
        {
            var text = View.Text;
            // Reads the view text back, indentation included, and stores the parsed result.
            Model.Value = Description.ParseValueFrom(text);
        }

        public void HandleTextChanges(string value, out bool valid)
        {
            var state = Description.ValidateStringValue(value);
            // Invalid text shows the failure as a tip and leaves the model untouched. The out
            // parameter reports validity back to the view.
            valid = state.IsSuccessful();
            if (!valid)
            {
                View.ShowTip(((ValidationFailure)state).DisplayString());
                return;
            }
            HandleViewStateChange();
        }
    }
}
