// Stand-in for Krypton Toolkit (ComponentFactory.Krypton.Toolkit): KryptonCheckSet, a group of
// check buttons of which at most one is checked.

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonCheckSet : Component
    {
        readonly CheckButtonCollection checkButtons;
        KryptonCheckButton checkedButton;

        public KryptonCheckSet(IContainer container)
        {
            checkButtons = new CheckButtonCollection(this);
            container.Add(this);
        }

        /// <summary>
        /// Raised when CheckedButton changes, whether by a click, by setting a button's Checked or
        /// by setting CheckedButton, also when it is cleared to null. Not raised when CheckedButton
        /// is set to the button already checked.
        /// </summary>
        public event EventHandler CheckedButtonChanged;

        public CheckButtonCollection CheckButtons { get { return checkButtons; } }

        public KryptonCheckButton CheckedButton
        {
            get { return checkedButton; }
            set
            {
                if (value == checkedButton) return;
                KryptonCheckButton previous = checkedButton;
                checkedButton = value;
                if (previous != null) previous.SetChecked(false);
                if (value != null) value.SetChecked(true);
                EventHandler handler = CheckedButtonChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        public class CheckButtonCollection : Collection<KryptonCheckButton>
        {
            readonly KryptonCheckSet owner;

            internal CheckButtonCollection(KryptonCheckSet owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// A button added checked becomes the checked button if the set has none yet;
            /// otherwise it is unchecked.
            /// </summary>
            protected override void InsertItem(int index, KryptonCheckButton item)
            {
                base.InsertItem(index, item);
                item.CheckSet = owner;
                if (!item.Checked) return;
                if (owner.checkedButton == null)
                    owner.checkedButton = item;
                else
                    item.SetChecked(false);
            }
        }
    }
}
