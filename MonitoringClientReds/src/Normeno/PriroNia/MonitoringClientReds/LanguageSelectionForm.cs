/*
 * Lists the languages MultilingualManager reports as large icons, with the current one
 * preselected, and hands the choice back through SelectedLanguage. OK is enabled only while an
 * item is selected. OK or a double-click on an item closes the form with DialogResult.OK; Cancel
 * or Esc closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientReds.Dialogs
{
    /// <summary>
    /// Offers the languages MultilingualManager finds beside the program, each with its image
    /// when there is one; the current language is selected at the start.
    /// </summary>
    public class LanguageSelectionForm : Form
    {
        private ListView languagesList;
        private ImageList languageImages;
        private Button okButton;
        private Button cancelButton;

        public LanguageSelectionForm()
        {
            InitializeComponent();

            MultilingualManager manager = MultilingualManager.Current;
            foreach (string each in manager.GetLanguagesList())
            {
                Image image = manager.GetImageForLanguage(each);
                // A language without an image is listed with its name only.
                if (image != null)
                    languageImages.Images.Add(each, image);
                // The name serves as key, text and image key; a name with no image in
                // languageImages shows no icon.
                ListViewItem item = languagesList.Items.Add(each, each, each);
                item.Selected = each == manager.Language;
            }
            // If no name equals manager.Language, or the list is empty, nothing is selected and OK
            // starts disabled.
            okButton.Enabled = languagesList.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Null while no language is selected.
        /// </summary>
        public string SelectedLanguage
        {
            get
            {
                // MultiSelect is false, so at most one item is selected and the first one is the
                // answer.
                if (languagesList.SelectedItems.Count == 0)
                    return null;
                return languagesList.SelectedItems[0].Text;
            }
        }

        private void languagesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            okButton.Enabled = languagesList.SelectedItems.Count > 0;
        }

        private void languagesList_DoubleClick(object sender, EventArgs e)
        {
            // Without a selection the double-click is ignored and the form stays open.
            if (SelectedLanguage == null)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.languagesList = new System.Windows.Forms.ListView();
            this.languageImages = new System.Windows.Forms.ImageList();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // languageImages
            // 
            this.languageImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.languageImages.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // languagesList
            // 
            this.languagesList.HideSelection = false;
            this.languagesList.LargeImageList = this.languageImages;
            this.languagesList.Location = new System.Drawing.Point(12, 12);
            this.languagesList.MultiSelect = false;
            this.languagesList.Name = "languagesList";
            this.languagesList.Size = new System.Drawing.Size(296, 150);
            this.languagesList.TabIndex = 0;
            this.languagesList.View = System.Windows.Forms.View.LargeIcon;
            this.languagesList.SelectedIndexChanged += new System.EventHandler(this.languagesList_SelectedIndexChanged);
            this.languagesList.DoubleClick += new System.EventHandler(this.languagesList_DoubleClick);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(152, 172);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(233, 172);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            // 
            // LanguageSelectionForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(320, 209);
            this.Controls.Add(this.languagesList);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageSelectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Язык интерфейса";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
