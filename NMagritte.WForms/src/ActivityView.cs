/*
 * Shows a small modal window with a looping progress bar while a caller-supplied Activity delegate
 * runs on its own thread. Run or RunAgain starts that thread, then a BackgroundWorker that polls
 * it and pulses the bar, then blocks in ShowDialog. Polling stops when the abort button sets
 * ActivityAborted, the thread finishes, or Timeout milliseconds pass; an unfinished thread is then
 * aborted and ActivityAborted is set. Exceptions thrown by Activity are stored in ActivityFailure
 * instead of propagating, and the form closes when the worker completes, which returns from
 * ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NMagritte.Views;
using MultilingualSupport;

namespace NMagritte.WForms
{
	public class ActivityView : Form, IActivityView
	{
		private Thread activityThread;
		private IContainer components;
		private ProgressBar progressBar;
		private BackgroundWorker controllingWorker;
		private Button abortButton;
    
    /// <summary>
    /// Two minutes in milliseconds, the unit that DoWork counts timePassed in.
    /// </summary>
    private int DefaultTimeout { get { return 120000; } }
    
    public ActivityView()
		{
			InitializeComponent();
			ActivityAborted = false;
			Timeout = DefaultTimeout;
			activityThread = new Thread(ActivityBody);
			MultilingualManager.Current.Hook(this);
		}
    #region -IActivityView
    
    public bool ActivityAborted {get; set;}
    public NMagritte.Views.Action Activity {
      get; set;
    }
    public int Timeout {
      get; set;
    }
    public Exception ActivityFailure {
      get; set;
    }
    public bool ActivityFailed
    {
      get {return ActivityFailure != null;}
    }

    private void ActivityBody()
    {
      try
      {
        Activity();
      }
      catch(ThreadAbortException)
      {
        throw;
      }
      catch(Exception e)
      {
        ActivityFailure = e;
      }
    }
    
    /// <summary>
    /// Starts the thread built in the constructor, so later runs go through RunAgain, which builds
    /// a fresh thread and clears ActivityAborted.
    /// </summary>
    public void Run() {
      ActivityFailure = null;
      RunActivity();
      controllingWorker.RunWorkerAsync();
      ShowDialog();
    }
    
    public void RunAgain() {
      ActivityFailure = null;
      ActivityAborted = false;
      activityThread = new Thread(ActivityBody);
      activityThread.Start();
      controllingWorker.RunWorkerAsync();
      ShowDialog();
    }
    #endregion
		
		private void RunActivity()
		{
			activityThread.Name = this.Text;
			activityThread.Start();
		}

		private bool IsActivityComplete()
		{
			return activityThread.ThreadState == ThreadState.Stopped ||
			activityThread.ThreadState == ThreadState.AbortRequested ||
			activityThread.ThreadState == ThreadState.Aborted;
		}

		private void controllingWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			int timePassed = 0;
      int sleepTime = 200;
      // Polls every 200 ms; with the default Timeout of 120000 the loop runs at most 600 times.
      while ( !ActivityAborted && !IsActivityComplete() && timePassed < Timeout)
			{
				Thread.Sleep(sleepTime);
				controllingWorker.ReportProgress(1);
        timePassed += sleepTime;
			}
			// Also reached when the abort button ends the loop early; the thread is aborted and
			// awaited before ActivityAborted is set.
			if (!IsActivityComplete())
			{
				activityThread.Abort();
				while (!IsActivityComplete())
				{
					controllingWorker.ReportProgress(1);
					Thread.Sleep(sleepTime);
          timePassed += sleepTime;
				}
        ActivityAborted = true;
			}
		}

		private void controllingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Resetting a full bar to its minimum keeps it cycling for as long as the activity
			// runs.
			if (progressBar.Value >= progressBar.Maximum)
				progressBar.Value = progressBar.Minimum;
			else
				progressBar.PerformStep();
		}

		private void controllingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Close();
		}

		private void abortButton_Click(object sender, EventArgs e)
		{
			ActivityAborted = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			progressBar = new ProgressBar();
			controllingWorker = new BackgroundWorker();
			abortButton = new Button();
			SuspendLayout();
			// 
			// progressBar
			// 
			progressBar.Location = new Point(12, 12);
			progressBar.Name = "progressBar";
			progressBar.Size = new Size(104, 19);
			progressBar.TabIndex = 0;
			progressBar.UseWaitCursor = true;
			// 
			// controllingWorker
			// 
			controllingWorker.WorkerReportsProgress = true;
			controllingWorker.DoWork += controllingWorker_DoWork;
			controllingWorker.RunWorkerCompleted += controllingWorker_RunWorkerCompleted;
			controllingWorker.ProgressChanged += controllingWorker_ProgressChanged;
			// 
			// abortButton
			// 
			abortButton.Location = new Point(27, 37);
			abortButton.Name = "abortButton";
			abortButton.Size = new Size(75, 23);
			abortButton.TabIndex = 1;
			abortButton.Text = "Отменить";
			abortButton.UseVisualStyleBackColor = true;
			abortButton.Click += abortButton_Click;
			// 
			// ActivityView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(131, 67);
			ControlBox = false;
			Controls.Add(abortButton);
			Controls.Add(progressBar);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "ActivityView";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Loading...";
			ResumeLayout(false);
		}
	}
}
