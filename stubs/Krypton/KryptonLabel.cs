// Stand-in for Krypton Toolkit (ComponentFactory.Krypton.Toolkit): KryptonLabel, a standard
// Windows Forms label whose Values.Text is its Text.

using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonLabel : Label, ISupportInitialize
    {
        readonly LabelValues values;

        public KryptonLabel()
        {
            values = new LabelValues(this);
        }

        public LabelValues Values { get { return values; } }

        public LabelStyle LabelStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Values of a label: Text is the owning label's Text; ExtraText is only kept.
    /// </summary>
    public class LabelValues
    {
        readonly Control owner;
        string extraText = "";

        public LabelValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public string ExtraText
        {
            get { return extraText; }
            set { extraText = value; }
        }
    }
}
