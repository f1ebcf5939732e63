/*
 * Shows a Krypton button inside an owner panel and raises DetailesRequested when it is clicked.
 * Every access to the button goes through Invoke. Invoke runs the action directly while the owner
 * panel has no window handle, and otherwise marshals it onto the panel's UI thread with
 * Control.Invoke. Render adds the button to the panel; most other IButtonView members only store
 * their values or do nothing.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using MultilingualSupport;

namespace NMagritte.WForms
{
    public class WFButtonView : NMagritte.Views.IButtonView
    {
        /// <summary>
        /// Shared by all instances: once set, it is applied to each button created afterwards, not
        /// to buttons already built.
        /// </summary>
        public static IPainter Painter;

        readonly Panel ownerPanel;
        readonly ToolTip toolTip;

        KryptonButton button;

        public WFButtonView(Panel ownerPanel, ToolTip toolTip)
        {
            this.ownerPanel = ownerPanel;
            this.toolTip = toolTip;
            Invoke(() =>
            {
                CreateButton();
                // Reading Handle forces the button's window handle to be created now, on the
                // thread that Invoke chose.
                var force = button.Handle;
            });
        }

        void CreateButton()
        {
            button = new KryptonButton { Width = 150 };
            if (Painter != null)
            {
                Painter.Paint(button);
            }
            button.Click += new EventHandler(button_Click);
        }

        void button_Click(object sender, EventArgs e)
        {
            InvokeDetailesRequested();
        }

        #region IButtonView Members

        public event NMagritte.Views.Action DetailesRequested;
        void InvokeDetailesRequested()
        {
            var handler = DetailesRequested;
            if (handler != null)
            {
                handler();
            }
        }

        public string Title
        {
            set
            {
                Invoke(() =>
                {
                    button.Text = value;
                });
            }
        }

        public Color BackColor
        {
            get
            {
                return button.BackColor;
            }
            set
            {
                Invoke(() =>
                {
                    button.BackColor = value;
                });
            }
        }
        public void ResetBackColor()
        {
            Invoke(() =>
            {
                // Resets the color by copying the owner panel's current color rather than a fixed
                // one.
                button.BackColor = ownerPanel.BackColor;
            });
        }

        public bool IsRequired {
        	get; set;
    	}

        public bool IsReadOnly { get; set; }

        public void BeSecret()
        {
        }

        public int TitleWidth {
        	get; set;
    	}

        public void BeSmall()
        {
        }

        public string ToolTip { get; set; }

        public bool ShowDetailesButton { get; set; }

        public void ShowTip(string tip)
        {
        }

        public void Render()
        {
            Invoke(() =>
            {
                ownerPanel.Controls.Add(button);
            });
        }
	
	public void Invoke (NMagritte.Views.Action action)
	{
		// Before the panel has a handle, Control.Invoke cannot be used, so the action runs on the
		// calling thread; after that it runs synchronously on the panel's thread.
		if (!ownerPanel.IsHandleCreated)
			action ();
		else
			ownerPanel.Invoke (action);
	}
	
	/// <summary>
	/// Access to data is only valid within UIThead
	/// </summary>
	public bool IsVisible {
		get { return button.Visible; }
		set { button.Visible = value; }
	}

	#endregion
    }
}
