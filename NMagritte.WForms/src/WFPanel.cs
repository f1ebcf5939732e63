/*
 * Base container that builds WinForms views for model fields into a top-down FlowLayoutPanel,
 * which Render places in an owner control. Factory methods create one view per field kind, each
 * given the layout panel and the shared tooltip. Group and dynamic panels nest a WFEditorPanel
 * inside a GroupBox added to the layout. HasValidValue walks the items and any dynamic panels
 * under them. Control work goes through Invoke on the owner panel's handle thread.
 */
using System.Drawing;
using System.Windows.Forms;
using MultilingualSupport;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Validation;
using NMagritte.Views;
using NMagritte.WForms.Tables;
using XPDataTable;

namespace NMagritte.WForms
{
  public abstract class WFPanel : ModelViewContainer
  {
    protected Panel layoutPanel;
    protected ToolTip toolTip;
    protected Control ownerPanel;
    private StatusStrip statusStrip;

    public WFPanel(Control aPanel, ToolTip aToolTip, StatusStrip aStatusStrip)
    {
      ownerPanel = aPanel;
      toolTip = aToolTip;
      statusStrip = aStatusStrip;

      Invoke(() => {
        layoutPanel =
          new FlowLayoutPanel
          {
            FlowDirection = FlowDirection.TopDown,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            AutoSize = true,
            WrapContents = false,
            Margin = Padding.Empty
          };

        // Creates the panel's control and handle on the thread running this Invoke, before the
        // panel is parented.
        layoutPanel.CreateControl();
      }
      );
    }

    public Size Size
    {
      get { return this.ownerPanel.Size; }
    }

    public Control OwnerPanel
    {
      get { return ownerPanel; }
    }

    public override bool IsVisible
    {
      set
      {
        ownerPanel.Visible = value;
      }
    }

    public override void Render()
    {
      base.Render();
      // Title widths are equalised after the base render and before the layout panel is added and
      // sized.
      AlignItems();

      Invoke(
        () => ownerPanel.Controls.Add(layoutPanel)
        );
      // AlignPanel runs after the layout panel is added, so the sizes it reads include every item.
      Invoke(() => AlignPanel());
    }

    /// <summary>
    /// Align all items' Label and Combobox parts left-to-right.
    /// </summary>
    private void AlignItems()
    {
      // An empty list returns here, because Items[0] would otherwise throw.
      if (Items.Count == 0)
        return;

      // For example, titles 40, 75 and 60 wide all become 75.
      int maxLabelWidth = Items[0].TitleWidth;
      foreach (var i in Items)
        if (i.TitleWidth > maxLabelWidth)
          maxLabelWidth = i.TitleWidth;

      Items.ForEach(
        each =>
        {
          each.TitleWidth = maxLabelWidth;
        }
        );
    }

    public override void Clear()
    {
      Invoke(() =>
      {
        ownerPanel.Controls.Clear();
        layoutPanel.Controls.Clear();
      });
    }

    public override void Delete()
    {
      Invoke(() =>
      {
        ownerPanel.Controls.Remove(layoutPanel);
      });
    }

    protected abstract void AlignPanel();

    /// <summary>
    /// Checks each editable field, and those of its dynamic panel, against what its description
    /// asks (the required mark, the conditions); the first field that fails shows why as its tip.
    /// </summary>
    public bool HasValidValue()
    {
      foreach (var each in Items)
      {
        var description = each.Context.Path;
        var primitive = description as IPrimitiveDescription;
        // A read-only reference (a file chosen by its button) still has to be chosen when required.
        if (description.IsReadOnly && (primitive != null || !description.IsRequired))
          continue;
        ValidationState state = new ValidationSuccess();
        // Primitives apply their own ValidateValue. Other fields are checked only for a null value
        // when required.
        if (primitive != null)
          state = primitive.ValidateValue(each.Context.Model.Value);
        else if (description.IsRequired && each.Context.Model.Value == null)
          state = new ValidationFailure(new ValueRequired());
        if (!state.IsSuccessful())
        {
          each.GetView().ShowTip(((ValidationFailure)state).DisplayString());
          return false;
        }
        var dynamicController = each as IDynamicViewController;
        // A dynamic panel's fields are checked only after the item itself passes. The first
        // failure inside one stops the whole walk.
        if (dynamicController != null && !((WFPanel)dynamicController.DynamicContainer).HasValidValue())
          return false;
      }
      return true;
    }

    public void Invoke(Action action)
    {
      InvokeBy(ownerPanel, action);
    }

    /// <summary>
    /// Control.Invoke is synchronous, so values assigned inside the action can be read right after
    /// it. Table and CreateForm rely on this.
    /// </summary>
    public void InvokeBy(Control control, Action action)
    {
      Control owner = HandleOwner.Of(control);
      if (owner.InvokeRequired)
        owner.Invoke(action);
      else
        action();
    }

    public override Color BackColor
    {
      get { return layoutPanel.BackColor; }
      set
      {
      }
    }

    public override void ResetBackColor()
    {
    }

    public override ITextView TextView()
    {
      return new TextInputView(layoutPanel, toolTip);
    }

    public override ITextView ImageView()
    {
      return new TextInputView(layoutPanel, toolTip);
    }

    public override ITextView NumberView()
    {
      throw new System.NotImplementedException();
    }

    public override ITextView RichTextView()
    {
      return new RichTextInputView(layoutPanel, toolTip);
    }

    public override IDateView DateView()
    {
      return new DateInputView(layoutPanel, toolTip);
    }

    public override ICheckBoxView CheckBoxView()
    {
      return new CheckBoxInputView(layoutPanel, toolTip);
    }

    public override IComboBoxView ComboBoxView()
    {
      return new ComboBoxInputView(layoutPanel, toolTip);
    }

    public override ITable Table()
    {
      WFTable tableView = null;
      Invoke(() =>
      {
        XPDataTable.XPDataTable newTable = new XPDataTable.XPDataTable();
        // Reading Handle makes the table create its window handle on the thread running this
        // Invoke.
        var intHandle = newTable.Handle;
        tableView = new WFTable(layoutPanel, newTable, toolTip, statusStrip);
      });

      return tableView;
    }

    public override IForm CreateForm()
    {
      IForm form = null;
      Invoke(() => form = new FormView(false));
      return form;
    }

    public override IForm CreateForm(bool forSingleItem)
    {
      IForm form = null;
      Invoke(() => form = new FormView(forSingleItem));
      return form;
    }

    public override IDynamicView DynamicView()
    {
      // This returns an untitled group box that is already in the layout. WFDynamicPanel's Show
      // later moves it into its own flow panel.
      var panel = (WFEditorPanel)GroupPanelWithTitle(null);
      return new WFDynamicPanel(layoutPanel, panel);
    }

    public override IViewContainer GroupPanelWithTitle(string title)
    {
      // The GroupBox is created on the calling thread; only adding it to the layout is marshalled.
      GroupBox groupBox = new GroupBox { Text = title };

      Invoke(() =>
      {
        layoutPanel.Controls.Add(groupBox);
      });

      return new WFEditorPanel(groupBox, toolTip, statusStrip);
    }

    public override IButtonView CommandView()
    {
      return new WFButtonView(layoutPanel, toolTip);
    }

    public override bool ShowUserMessageWithSubmit(string message)
    {
      // The dialog gets an empty title.
      return ShowUserMessageWithSubmit("", message);
    }

    public bool ShowUserMessageWithSubmit(string title, string message)
    {
      // Only OK counts as a submit. Every other result returns false.
      return
        MultilingualManager.ShowMessage(
        message, title, MessageBoxButtons.OKCancel
        ) == DialogResult.OK;
    }

    public void ShowUserMessage(string message)
    {
      MultilingualManager.ShowMessage(message, "");
    }

    public override string RequestFile()
    {
      var dlg = new OpenFileDialog();

      // Cancel gives null. Any other result returns the chosen file name.
      if (dlg.ShowDialog() == DialogResult.Cancel)
        return null;

      else
        return dlg.FileName;
    }

    public override IActivityView CreateActivityViewOn(Action action)
    {
      // Shows its own activity view with the "Loading..." text. The silent variant reports on the
      // status strip instead.
      return new ActivityView()
      {
        Activity = action,
        Text = "Loading..."
      };
    }

    public override IActivityView CreateSilentActivityViewOn(Action action)
    {
      return new StatusActivityView(statusStrip)
      {
        Activity = action
      };
    }
  }
}
