/*
 * Runs a long activity on its own thread while a status strip shows a marquee bar and an X link to
 * abort it, and a BackgroundWorker watches that thread. Run starts the activity thread, adds the
 * progress items, then starts the worker. The worker polls until the activity ends, is aborted or
 * times out, forces an abort if needed, and removes the progress items when it finishes. A details
 * panel here can also show text as labels instead of input fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using NMagritte.InputControllers;

namespace NMagritte.WForms
{
	public class StatusActivityView : NMagritte.Views.IActivityView
	{
		StatusStrip statusStrip;
		
		System.Threading.Thread activityThread;
		System.ComponentModel.BackgroundWorker controllingWorker;

	    private ToolStripProgressBar progressBar;
	    private ToolStripStatusLabel abortButton;

		public StatusActivityView (StatusStrip statusStrip)
		{
			this.statusStrip = statusStrip;
			controllingWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true };
			controllingWorker.DoWork += controllingWorker_DoWork;
			controllingWorker.RunWorkerCompleted += controllingWorker_RunWorkerCompleted;
			controllingWorker.ProgressChanged += controllingWorker_ProgressChanged;

			ActivityAborted = false;
			Timeout = DefaultTimeout;
			// The thread is created once here, so Run can be called only once per instance;
			// starting a thread a second time throws ThreadStateException.
			activityThread = new System.Threading.Thread (ActivityBody);
		}

		/// <summary>
		/// The default timeout is 60,000 ms, which is one minute.
		/// </summary>
		int DefaultTimeout { get { return 60 * 1000; } }
		public bool ActivityAborted { get; set; }
		public NMagritte.Views.Action Activity { get; set; }
		public int Timeout { get; set; }

	    public Exception ActivityFailure { get; set; }
	    public bool ActivityFailed { get { return ActivityFailure != null; } }

	    private void ActivityBody ()
	    {
	        try
	        {
                Activity();
	        }
            catch (System.Threading.ThreadAbortException) { throw; }
            catch (Exception e) { ActivityFailure = e; }
	    }

		public void Run ()
		{
            RunActivity ();
			ShowProgress ();
			controllingWorker.RunWorkerAsync ();
		}

		void ShowProgress ()
		{
			progressBar = new ToolStripProgressBar { Style = ProgressBarStyle.Marquee };
			abortButton = new ToolStripStatusLabel 
			{ 
				Text = "X", 
				IsLink = true, 
				LinkBehavior = LinkBehavior.NeverUnderline,
				LinkColor = Color.Black,
			};
			abortButton.Click += abortButton_Click;

			statusStrip.Items.Add (progressBar);
			statusStrip.Items.Add (abortButton);
		}

		void RunActivity ()
		{
			activityThread.Start ();    
		}

		bool IsActivityComplete ()
		{
			return
				activityThread.ThreadState == System.Threading.ThreadState.Stopped ||
				activityThread.ThreadState == System.Threading.ThreadState.AbortRequested ||
				activityThread.ThreadState == System.Threading.ThreadState.Aborted;
		}

		void controllingWorker_DoWork (object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			int msecsPassed = 0;
			int interval = 200;
			// Polls every 200 ms; with the default timeout that is at most 300 waits before the
			// forced abort.
			while (!ActivityAborted && !IsActivityComplete () && msecsPassed < Timeout)
			{
				System.Threading.Thread.Sleep (interval);
				msecsPassed += interval;
			}
			// If the thread is still running, it is aborted. The worker then keeps waiting in 200
			// ms steps until the thread reaches a stopped or aborted state, and finally marks the
			// activity as aborted.
			if (!IsActivityComplete ())
			{
				activityThread.Abort ();
				
				while (!IsActivityComplete ())
				{
					controllingWorker.ReportProgress (1);
					System.Threading.Thread.Sleep (interval);
					msecsPassed += interval;
				}
				
				ActivityAborted = true;
			}
		}

		void controllingWorker_ProgressChanged (object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
		}

		void controllingWorker_RunWorkerCompleted (object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			HideBuildProgress ();
		}

		public void HideBuildProgress ()
		{
			statusStrip.Items.Remove (progressBar);
			statusStrip.Items.Remove (abortButton);
		}

		void abortButton_Click (object sender, EventArgs e)
		{
			// The first click only sets the flag, which the polling loop notices within 200 ms. A
			// click after that aborts the thread and removes the progress items directly.
			if (ActivityAborted)
			{
				activityThread.Abort ();
				HideBuildProgress ();
			}
			ActivityAborted = true;
		}
	}
    
    public class WFDetailsPanel : WFPanel
    {
        public WFDetailsPanel(Control aPanel, ToolTip aToolTip, StatusStrip aStatusStrip) : base(aPanel, aToolTip, aStatusStrip)
        {
        }

        public bool UseLabels { get; set; }

        protected override void AlignPanel()
        {
            ownerPanel.AutoSize = true;
        }
        
        public override NMagritte.Views.ITextView TextView()
        {
            if (UseLabels)
            {
                // With UseLabels set, each text field becomes a read-only LabelView in the layout
                // panel.
                return new LabelView(layoutPanel, toolTip);
            }
            return base.TextView();
        }
    }
}
