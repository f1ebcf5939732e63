/*
 * Base for one labelled input row. The constructor builds, through Invoke, a horizontal bar
 * holding a name label, the control from the subclass's BuildControl, and a 10-pixel tip label.
 * Render later adds that bar to the owner panel. BuildControl is called from this constructor, so
 * it runs before any subclass constructor body. A details button is added to the bar only when it
 * is first shown.
 */
using System.Drawing;
using System.Windows.Forms;
using MultilingualSupport;
using NMagritte.Views;

namespace NMagritte.WForms
{
  public abstract class InputView : IView
  {
    private readonly Panel ownerPanel;

    public event Action DetailesRequested;
    private void InvokeDetailesRequested()
    {
      Action e = DetailesRequested;
      if (e != null)
        e();
    }

    private readonly ToolTip toolTip;
    public InputView(Panel aPanel, ToolTip aToolTip)
    {
      toolTip = aToolTip;
      ownerPanel = aPanel;
      // Every control is created inside Invoke, so the bar and its children are made on the thread
      // that owns the owner panel's handle.
      Invoke(() =>
      {
        nameLabel =
          new Label
          {
            Margin = new Padding(3, 0, 3, 0),
            AutoSize = true,
            TextAlign = ContentAlignment.MiddleLeft
          };
        tipLabel =
          new Label
          {
            AutoSize = false,
            Margin = new Padding(3, 0, 3, 0),
            Width = 10,
            TextAlign = ContentAlignment.MiddleLeft
          };

        bar = new FlowLayoutPanel
        {
          AutoSize = true,
          WrapContents = false,
          Margin = new Padding(3, 0, 3, 0),
        };

        bar.Controls.Add(nameLabel);
        bar.Controls.Add(BuildControl());
        bar.Controls.Add(tipLabel);
      });
    }

    public int TitleWidth
    {
      get { return nameLabel.Width; }
      set
      {
        Invoke(() =>
        {
          // Width only sticks once AutoSize is off. Setting this makes all rows in a panel share
          // one title width.
          nameLabel.AutoSize = false;
          nameLabel.Width = value;
          // Mono draws no text in a label lower than its font plus padding; the height it auto-sized
          // to off the UI thread can be the bare font height.
          nameLabel.Height = nameLabel.PreferredHeight;
        });
      }
    }

    public void BeSmall()
    {
    }
    public string ToolTip { get; set; }
    public string Title
    {
      set { nameLabel.Text = value; }
    }

    public Color BackColor { get; set; }

    public void ResetBackColor()
    {
      throw new System.NotImplementedException();
    }

    private Label tipLabel;
    public bool IsRequired
    {
      set
      {
        // Only true writes the "*" mark; false leaves the label text unchanged.
        if (value)
          tipLabel.Text = "*";
      }
    }

    public void ShowTip(string tip)
    {
      // The tip appears 10 pixels right of the tip label for 5000 ms.
      toolTip.Show(tip, tipLabel, 10, 0, 5000);
    }

    private Label nameLabel;
    public abstract void BeSecret();
    public abstract bool IsReadOnly { set; }

    private Button detailesButton;
    public bool ShowDetailesButton
    {
      set
      {
        // The button is built lazily. Hiding it before it exists does nothing, and the first
        // request to show it builds it.
        if (detailesButton == null && value == false)
          return;
        if (detailesButton == null)
          BuildDetailesButton();
        Invoke(() => { detailesButton.Visible = value; });
      }
    }

    public void Invoke(Action action)
    {
      // When another thread calls, Control.Invoke runs the action synchronously on the thread
      // owning the returned control's handle. On that thread, the action runs directly.
      Control owner = HandleOwner.Of(ownerPanel);
      if (owner.InvokeRequired)
        owner.Invoke(action);
      else
        action();
    }
    public void Render()
    {
      Invoke(() => { ownerPanel.Controls.Add(bar); });
    }

    private Control bar;

    public abstract Control BuildControl();

    private void BuildDetailesButton()
    {
      Invoke(() =>
      {
        // Mono draws no text in a button 20 high; 22 is the least that shows the dots.
        detailesButton = new Button { Text = "...", Height = 22, Width = 30 };
        detailesButton.Click += detailesButton_Click;
        bar.Controls.Add(detailesButton);
      });
    }
    void detailesButton_Click(object sender, System.EventArgs e)
    {
      InvokeDetailesRequested();
    }
  }
}
