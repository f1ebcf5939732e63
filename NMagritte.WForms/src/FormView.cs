/*
 * Hosts an editor in a white, centered tool-window form that is shown modally. The constructor
 * builds the form, adds a FormViewControl, and wraps that control's main panel, tool tip and
 * status strip in either a single-item panel or an editor panel. BasePanel exposes that panel so
 * callers can fill it. ShowModal then sizes the form from the panel's size and blocks until the
 * dialog closes, and only Submit makes it report success.
 */
using System;
using System.Windows.Forms;
using NMagritte.Views;
using MultilingualSupport;
using NMagritte.BuildStrategies;
using System.Threading;
using System.Drawing;

namespace NMagritte.WForms
{
    public class FormView : IForm
    {
        FormViewControl formControl;
        Form form;

        WFPanel basePanel;
        
        Thread workingThread;

        public FormView(bool forSingleItem)
        {
            #region form
            form = new Form 
            {
                BackColor = Color.White,
                FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterScreen,
            };
            MultilingualManager.Current.Hook(form);
            #endregion
            #region formControl
            formControl = new FormViewControl();
            // CreateControl forces the control and its children to be created before their main
            // panel, tool tip and status strip are handed to the base panel below.
            formControl.CreateControl();
            form.Controls.Add(formControl);
            #endregion
            // The single-item panel is for one item that fills the window; otherwise an editor
            // panel with extra width is used.
            if (forSingleItem)
            {
                basePanel = new WFSingleItemPanel
                    (formControl.mainPanel, formControl.toolTip, formControl.statusStrip);
            }
            else
            {
                basePanel = new WFEditorPanel
                    (formControl.mainPanel, formControl.toolTip, formControl.statusStrip) { NeedExtraWidth = true };
            }
            formControl.basePanel = basePanel;
        }

        public Control MainPanel { get { return formControl.mainPanel; }}
        
        public bool ShowModal()
        {
            #region resize form
            // Adds a 100-pixel margin on each axis: a 400 by 300 panel gives a 500 by 400 form.
            // Docking is set afterwards, so the content then follows the form's size.
            var preferedSize = basePanel.Size;
            form.Width = preferedSize.Width + 100;
            form.Height = preferedSize.Height + 100;
            formControl.Dock = DockStyle.Fill;
            #endregion
            // Returns true only when DialogResult is OK, as Submit sets it; closing the window any
            // other way gives false.
            return form.ShowDialog() == DialogResult.OK;
        }
        private void form_Shown(object sender, EventArgs e)
        {
            #region formControl
            formControl = new FormViewControl();
            form.Controls.Add(formControl);
            #endregion
            #region show async
            workingThread = new Thread(() =>
            {
                #region basePanel
                basePanel = new WFEditorPanel
                    (formControl.mainPanel, formControl.toolTip, null);
                BuildAction (basePanel);
                var preferedSize = basePanel.Size;
                #endregion
                
                form.Invoke(new NMagritte.Views.Action(() =>
                {
                    #region resize form
                    form.Width = preferedSize.Width + 100;
                    form.Height = preferedSize.Height + 100;
                    formControl.Dock = DockStyle.Fill;
                    #endregion
                }));                
			});
			workingThread.Start ();
			#endregion
		}

		/// <summary>
		/// Useful if we need to ShowModal first
		/// </summary>
		public IViewContainer BasePanel
		{
			get { return basePanel; }
		}
		
    	public string Title {
    		get { return form.Text; }
    		set { form.Text = value; }
    	}
    	
        public Views.Builders.IViewBuilder Builder { get; set; }
        public IBuildStrategy BuildStrategy { get; set; }
        public Action<IViewContainer> BuildAction { get; set; }

        public void Submit()
        {
            form.DialogResult = DialogResult.OK;
            form.Close();
        }
    }
}
