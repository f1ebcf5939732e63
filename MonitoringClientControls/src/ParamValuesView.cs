/*
 * Lists parameter values as one ParameterValueView per ParameterValue, stacked top-down without
 * wrapping in a scrolling panel. The child views are built when a model is hooked and unhooked and
 * removed when it is unhooked.
 */
using System.Collections.Generic;
using System.Drawing;
using Domain.Core;
using MVP.Observables;
using MVP.Views;
using System.ComponentModel;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public class ParamValuesView : MVP.Views.View
    {
        private IContainer components;
        private FlowLayoutPanel mainPanel;

        public ParamValuesView()
        {
            InitializeComponent();
        }
        protected override void HookupModel()
        {
            base.HookupModel();
            // Each value gets its own child view wrapped in a ValueHolder model.
            WithModel<List<ParameterValue>>(m =>
            {
                m.Value.ForEach(p => AddParamView(p));
            });
            // This runs after every child view exists, so the title columns line up. If titles are
            // 60 and 85 wide, both become 85.
            AlignViews();
        }
        public override void UnhookModel()
        {
            base.UnhookModel();
            // Each child is unhooked before the panel is cleared, so no child view stays attached
            // to its model.
            foreach (ParameterValueView pv in mainPanel.Controls)
            {
                pv.UnhookModel();
            }
            mainPanel.Controls.Clear();
        }

        private void AddParamView(ParameterValue param)
        {
            ParameterValueView pv = new ParameterValueView();
            pv.Width = mainPanel.Width - 25;
            pv.Model = new ValueHolder<ParameterValue>(param);
            mainPanel.Controls.Add(pv);
        }

        /// <summary>
        /// The first pass finds the widest title, and the second pass applies that width to every
        /// child. With no children, nothing changes.
        /// </summary>
        private void AlignViews()
        {
            int titleWidth = 0;
            foreach (ParameterValueView pv in mainPanel.Controls)
            {
                titleWidth = titleWidth < pv.TitleWidth ? pv.TitleWidth : titleWidth;
            }
            foreach (ParameterValueView pv in mainPanel.Controls)
            {
                pv.TitleWidth = titleWidth;
            }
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
            this.mainPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.FlowDirection = FlowDirection.TopDown;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(406, 205);
            this.mainPanel.TabIndex = 0;
            this.mainPanel.WrapContents = false;
            // 
            // ParamValuesView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.mainPanel);
            this.Name = "ParamValuesView";
            this.Size = new Size(406, 205);
            this.ResumeLayout(false);
        }
    }
}
