// Stand-in for Krypton Toolkit (ComponentFactory.Krypton.Toolkit): KryptonCheckButton, a button
// that a click toggles; inside a KryptonCheckSet it is one of a group of which one is checked.

using System;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonCheckButton : KryptonButton
    {
        readonly PaletteTriple stateCheckedNormal = new PaletteTriple();
        readonly PaletteTriple stateCheckedPressed = new PaletteTriple();
        readonly PaletteTriple stateCheckedTracking = new PaletteTriple();
        bool isChecked;

        /// <summary>
        /// The check set the button was added to, or null.
        /// </summary>
        internal KryptonCheckSet CheckSet;

        public event EventHandler CheckedChanged;

        public PaletteTriple StateCheckedNormal { get { return stateCheckedNormal; } }
        public PaletteTriple StateCheckedPressed { get { return stateCheckedPressed; } }
        public PaletteTriple StateCheckedTracking { get { return stateCheckedTracking; } }

        /// <summary>
        /// Checking a member of a check set makes it the set's CheckedButton (unchecking the one
        /// before); unchecking the set's checked button leaves the set without one.
        /// </summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (value == isChecked) return;
                if (CheckSet != null)
                    CheckSet.CheckedButton = value ? this : null;
                else
                    SetChecked(value);
            }
        }

        internal void SetChecked(bool value)
        {
            if (value == isChecked) return;
            isChecked = value;
            Invalidate();
            OnCheckedChanged(EventArgs.Empty);
        }

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            EventHandler handler = CheckedChanged;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// The state changes before the Click handlers run. A checked member of a check set stays
        /// checked when clicked again.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (CheckSet == null || !isChecked)
                Checked = !isChecked;
            base.OnClick(e);
        }

        protected override PaletteTriple CurrentState(bool isPressed, bool isTracking)
        {
            if (!isChecked || !Enabled) return base.CurrentState(isPressed, isTracking);
            if (isPressed) return stateCheckedPressed;
            if (isTracking) return stateCheckedTracking;
            return stateCheckedNormal;
        }
    }
}
