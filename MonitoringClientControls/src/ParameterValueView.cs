using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Domain.Core;
using MVP.Observables;
using MVP.Views;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// One parameter value: its display name as the title and its content as text. A secret
	/// parameter is typed as a password; a file parameter also gets a button that reads a file's
	/// text into the content.
	/// </summary>
	public class ParameterValueView : MVP.Views.View
	{
		private System.ComponentModel.IContainer components;
		private Label titleLabel;
		private TextInputView contentInput;
		private Button fileButton;

		public ParameterValueView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Width of the title column; ParamValuesView widens every title to the widest one.
		/// </summary>
		public int TitleWidth
		{
			get { return titleLabel.Width; }
			set
			{
				titleLabel.AutoSize = false;
				titleLabel.Width = value;
				LayoutInputs();
			}
		}

		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<ParameterValue>(m =>
			{
				var description = m.Value.Description;
				titleLabel.Text = string.IsNullOrEmpty(description.DisplayName) ? description.Name : description.DisplayName;
				contentInput.IsPassword = description.IsSecrete;
				fileButton.Visible = description.IsFileContent;
				contentInput.Model = m.Aspect("content", o => o.Content, (o, v) => o.Content = v);
			});
			LayoutInputs();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutInputs();
		}

		/// <summary>
		/// The input takes the width left after the title and, for files, the button.
		/// </summary>
		private void LayoutInputs()
		{
			if (contentInput == null)
				return;
			int right = fileButton.Visible ? Width - fileButton.Width - 3 : Width;
			contentInput.Left = titleLabel.Right + 3;
			contentInput.Width = Math.Max(20, right - contentInput.Left);
			fileButton.Left = Width - fileButton.Width;
		}

		private void fileButton_Click(object sender, EventArgs e)
		{
			var dialog = new OpenFileDialog();
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			contentInput.Model.ValueObject = File.ReadAllText(dialog.FileName);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.titleLabel = new Label();
			this.contentInput = new TextInputView();
			this.fileButton = new Button();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new Point(0, 3);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new Size(60, 13);
			this.titleLabel.TabIndex = 0;
			// 
			// contentInput
			// 
			this.contentInput.BackColor = Color.Transparent;
			this.contentInput.IsPassword = false;
			this.contentInput.IsRequired = false;
			this.contentInput.Location = new Point(66, 0);
			this.contentInput.Margin = new Padding(0);
			this.contentInput.Name = "contentInput";
			this.contentInput.Size = new Size(270, 20);
			this.contentInput.TabIndex = 1;
			// 
			// fileButton
			// 
			this.fileButton.Location = new Point(339, 0);
			this.fileButton.Margin = new Padding(0);
			this.fileButton.Name = "fileButton";
			this.fileButton.Size = new Size(26, 20);
			this.fileButton.TabIndex = 2;
			this.fileButton.Text = "...";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Visible = false;
			this.fileButton.Click += new EventHandler(this.fileButton_Click);
			// 
			// ParameterValueView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.contentInput);
			this.Controls.Add(this.fileButton);
			this.Name = "ParameterValueView";
			this.Size = new Size(365, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
