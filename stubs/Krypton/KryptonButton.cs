// Stand-in for Krypton Toolkit (ComponentFactory.Krypton.Toolkit): KryptonButton, a standard
// Windows Forms button (click, Enabled, Visible, DialogResult closing its dialog) that paints
// itself with the colours of its palette states.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// In this stub the button derives from the Windows Forms Button and paints itself, while the
    /// Krypton KryptonButton derives from Krypton's own control base and draws through its palette
    /// renderers.
    /// </summary>
    public class KryptonButton : Button, ISupportInitialize
    {
        readonly ButtonValues values;
        readonly PaletteTriple stateCommon = new PaletteTriple();
        readonly PaletteTriple stateNormal = new PaletteTriple();
        readonly PaletteTriple statePressed = new PaletteTriple();
        readonly PaletteTriple stateTracking = new PaletteTriple();
        readonly PaletteTriple stateDisabled = new PaletteTriple();
        readonly PaletteTriple overrideFocus = new PaletteTriple();
        bool tracking;
        bool pressed;

        public KryptonButton()
        {
            values = new ButtonValues(this);
        }

        /// <summary>
        /// Text and image shown on the button; Values.Text is the button's Text.
        /// </summary>
        public ButtonValues Values { get { return values; } }

        public ButtonStyle ButtonStyle { get; set; }

        public PaletteTriple StateCommon { get { return stateCommon; } }
        public PaletteTriple StateNormal { get { return stateNormal; } }
        public PaletteTriple StatePressed { get { return statePressed; } }
        public PaletteTriple StateTracking { get { return stateTracking; } }
        public PaletteTriple StateDisabled { get { return stateDisabled; } }
        public PaletteTriple OverrideFocus { get { return overrideFocus; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The palette state that matches the button's current look.
        /// </summary>
        protected virtual PaletteTriple CurrentState(bool isPressed, bool isTracking)
        {
            if (!Enabled) return stateDisabled;
            if (isPressed) return statePressed;
            if (isTracking) return stateTracking;
            return stateNormal;
        }

        static Color Pick(Color first, Color second, Color fallback)
        {
            if (!first.IsEmpty) return first;
            if (!second.IsEmpty) return second;
            return fallback;
        }

        Font TextFont
        {
            get { return stateCommon.Content.ShortText.Font ?? Font; }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(Text ?? "", TextFont);
            int width = text.Width + 12;
            int height = text.Height + 8;
            if (values.Image != null)
            {
                width += values.Image.Width + 4;
                height = Math.Max(height, values.Image.Height + 6);
            }
            return new Size(width, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = ClientRectangle;
            if (bounds.Width <= 0 || bounds.Height <= 0) return;

            // OverrideFocus is never read when painting in this stub, unlike Krypton, which
            // applies it while the button has focus.
            PaletteTriple state = CurrentState(pressed && tracking, tracking);
            Color back1 = Pick(state.Back.Color1, stateCommon.Back.Color1, BackColor);
            Color back2 = Pick(state.Back.Color2, stateCommon.Back.Color2, back1);
            using (Brush brush = new LinearGradientBrush(bounds, back1, back2, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
            // Only LowProfile changes the drawing here, by showing the border just while the mouse
            // is over the button; every other ButtonStyle paints alike, unlike Krypton, where each
            // style picks its own palette look.
            if (ButtonStyle != ButtonStyle.LowProfile || tracking)
            {
                Color border = Pick(state.Border.Color1, stateCommon.Border.Color1, SystemColors.ControlDark);
                using (Pen pen = new Pen(border))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, bounds.Width - 1, bounds.Height - 1);
                }
            }

            Rectangle textBounds = Rectangle.Inflate(bounds, -3, -2);
            if (values.Image != null)
            {
                Image image = values.Image;
                e.Graphics.DrawImage(image, textBounds.Left, bounds.Top + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                textBounds.X += image.Width + 2;
                textBounds.Width -= image.Width + 2;
            }
            Color fore = Enabled
                ? Pick(state.Content.ShortText.Color1, stateCommon.Content.ShortText.Color1, ForeColor)
                : Pick(state.Content.ShortText.Color1, SystemColors.GrayText, SystemColors.GrayText);
            TextRenderer.DrawText(e.Graphics, Text, TextFont, textBounds, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            tracking = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            tracking = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }
    }

    /// <summary>
    /// Values of a button: Text is the owning control's Text, so designers (which set Values.Text)
    /// and code or translation (which use Text) share one text.
    /// </summary>
    public class ButtonValues
    {
        readonly Control owner;
        Image image;

        public ButtonValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                owner.Invalidate();
            }
        }
    }
}
