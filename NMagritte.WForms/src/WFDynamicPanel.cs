/*
 * A slot in a parent layout that shows or hides one WFEditorPanel. The constructor makes an
 * auto-sizing flow panel, and Render adds it to the owner control. Show moves the editor's owner
 * control into that flow panel, and Hide takes it out again. Read-only maps to that control's
 * Enabled flag.
 */
using System.Drawing;
using System.Windows.Forms;
using NMagritte.Views;

namespace NMagritte.WForms
{
  public class WFDynamicPanel : IDynamicView
  {
    readonly Control ownerPanel;
    readonly WFEditorPanel container;
    private FlowLayoutPanel dynamicPanel;

    public event Action DetailesRequested;

    public WFDynamicPanel(Control ownerPanel, WFEditorPanel container)
    {
      this.ownerPanel = ownerPanel;
      this.container = container;

      Invoke(() =>
      {
        dynamicPanel = new FlowLayoutPanel
        {
          AutoSize = true,
          AutoSizeMode = AutoSizeMode.GrowAndShrink,
          Margin = new Padding(0),
        };
      });
    }
    public IViewContainer Container
    {
      get { return container; }
    }
    public void Hide()
    {
      Invoke(() =>
        {
          dynamicPanel.Controls.Remove(container.OwnerPanel);
        });
    }

    public void Show()
    {
      // The check skips the add when the panel is already shown, so repeated Show calls are
      // harmless.
      if (!dynamicPanel.Controls.Contains(container.OwnerPanel))
      {
        Invoke(() =>
          {
            dynamicPanel.Controls.Add(container.OwnerPanel);
          });
      }
    }


    public void BeSmall()
    {
    }

    public string ToolTip { get; set; }

    public bool ShowDetailesButton
    {
      set
      {
      }
    }

    public void ShowTip(string tip)
    {
    }


    public void Render()
    {
      Invoke(() =>
      {
        ownerPanel.Controls.Add(dynamicPanel);
      });
    }


    public string Title { get; set; }

    public Color BackColor
    {
      get
      {
        throw new System.NotImplementedException();
      }
      set
      {
        throw new System.NotImplementedException();
      }
    }

    public void ResetBackColor()
    {
      throw new System.NotImplementedException();
    }

    public bool IsRequired { get; set; }

    public bool IsReadOnly
    {
      get { return !container.OwnerPanel.Enabled; }
      // This is inverted: read-only disables the editor's whole owner control, and its children
      // with it.
      set { Invoke(() => { container.OwnerPanel.Enabled = !value; }); }
    }

    public void BeSecret()
    {
    }

    public int TitleWidth
    {
      get { return 0; }
      set { }
    }
    public void Invoke(Action action)
    {
      // Before the owner control has a handle, the action runs directly. After that, every call
      // goes through Control.Invoke, which runs synchronously even on the UI thread.
      if (!ownerPanel.IsHandleCreated)
        action();
      else ownerPanel.Invoke(action);
    }
  }
}
