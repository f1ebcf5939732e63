/*
 * A base WinForms control that runs a remote transaction on a BackgroundWorker and lays
 * full-docked "gag" panels over a host control to show progress and failures. RunTransaction shows
 * the downloading gag and starts the worker. DoWork calls the overridable DoTransaction and maps
 * each exception type to a matching gag. RunWorkerCompleted removes the downloading gag and passes
 * the success field to CompleteTransaction. Subclasses supply GagParent, DoTransaction and
 * CompleteTransaction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Normeno.PriroNia.MonitoringClientRemoting;
using NMagritte.WForms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	public class AsyncTransactionControl : UserControl
	{
		private ConnectionErrorGag connectionErrorGag;
		private AuthorizationFailedGag authorizationFailedGag;
		protected DownloadingGag downloadingGag;
        protected BackgroundWorker transactionWorker;
        private PermissionDeniedGag permissionDeniedGag;
        private ServerSideErrorGag serverSideErrorGag;
		/// <summary>
		/// Written on the worker thread and read by the completion handler. It is reset to false
		/// before each attempt, so any attempt that throws reports failure.
		/// </summary>
		private bool success;

		public AsyncTransactionControl()
		{
			connectionErrorGag = new ConnectionErrorGag();
			connectionErrorGag.Dock = DockStyle.Fill;
			connectionErrorGag.GoButtonClick += new EventHandler(connectionErrorGag_GoButtonClick);
			
			authorizationFailedGag = new AuthorizationFailedGag();
			authorizationFailedGag.Dock = DockStyle.Fill;
			authorizationFailedGag.GoButtonClick += new EventHandler(authorizationFailedGag_GoButtonClick);
            
            permissionDeniedGag = new PermissionDeniedGag();
            permissionDeniedGag.Dock = DockStyle.Fill;
            permissionDeniedGag.GoButtonClick += new EventHandler(permissionDeniedGag_GoButtonClick);
            
            serverSideErrorGag = new ServerSideErrorGag();
            serverSideErrorGag.Dock = DockStyle.Fill;
            serverSideErrorGag.GoButtonClick += new EventHandler(serverSideErrorGag_GoButtonClick);
			
            downloadingGag = new DownloadingGag();
			downloadingGag.Dock = DockStyle.Fill;
			
			transactionWorker = new BackgroundWorker();
			transactionWorker.DoWork += new DoWorkEventHandler(transactionWorker_DoWork);
			transactionWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(transactionWorker_RunWorkerCompleted);
		}

        /// <summary>
        /// Only removes the gag, while the connection and authorization gags rerun the transaction.
        /// </summary>
        void serverSideErrorGag_GoButtonClick(object sender, EventArgs e)
        {
            GagParent.Controls.Remove(serverSideErrorGag);
        }

        void permissionDeniedGag_GoButtonClick(object sender, EventArgs e)
        {
            GagParent.Controls.Remove(permissionDeniedGag);
        }

        private delegate void BringGagDelegate(UserControl gag);

		/// <summary>
		/// When called from the worker thread, this re-queues itself onto the UI thread with
		/// BeginInvoke and returns before the gag is actually shown.
		/// </summary>
		protected void BringGag(UserControl gag)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new BringGagDelegate(BringGag), gag);
				
				return;
			}

			GagParent.Controls.Add(gag);

			gag.BringToFront();
		}

		/// <summary>
		/// Error gags added during the work stay visible; only the progress gag is cleared here.
		/// </summary>
		void transactionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			GagParent.Controls.Remove(downloadingGag);

			CompleteTransaction(success);
		}

		void transactionWorker_DoWork(object sender, DoWorkEventArgs e)
		{
            int attemptCount = 0;

			// Each caught exception ends the loop after showing a gag. The one exception is the
			// first NotLoggedInException, which gets one more attempt.
			for (;;)
			{
				try
				{
					success = false;

					DoTransaction();

					success = true;

                    break;
				}
				catch (System.Net.Sockets.SocketException)
				{
                    BringGag(connectionErrorGag);
				}
				catch (System.Net.WebException)
				{
					BringGag(connectionErrorGag);
				}
                catch (PermissionDeniedException)
                {
                    BringGag(permissionDeniedGag);
                }
				catch (ServerSideException ex)
				{
                    serverSideErrorGag.ErrorText = ex.Message;

					BringGag(serverSideErrorGag);
				}
                catch (System.Runtime.Remoting.RemotingException)
                {
                    // Assigns ServerAddress its own value, the same step the NotLoggedIn path uses
                    // to re-establish the session.
                    RemoteServiceProvider.ServerAddress = RemoteServiceProvider.ServerAddress;

                    BringGag(connectionErrorGag);
                }
                catch (AuthorizationFailedException)
				{
					BringGag(authorizationFailedGag);
				}
                catch (NotLoggedInException)
                {
                    // no authorization information provided or our session is screwed

                    // let's try to establish the session once again.
                    // if this fails with NotLoggedInException as well - we're out of luck

                    if (attemptCount == 0)
                    {
                        RemoteServiceProvider.ServerAddress = RemoteServiceProvider.ServerAddress;

                        attemptCount++;

                        // Skips the trailing break. A second NotLoggedInException falls through to
                        // it with no gag shown and success left false.
                        continue;
                    }
                }
				catch (Exception ex)
				{
					serverSideErrorGag.ErrorText = ex.Message;

					BringGag(serverSideErrorGag);
				}

                break;
			}
		}

		private void connectionErrorGag_GoButtonClick(object sender, EventArgs e)
		{
			RunTransaction();
		}

		private void authorizationFailedGag_GoButtonClick(object sender, EventArgs e)
		{
			RunTransaction();
		}

		public virtual void RunTransaction()
		{
			// Ignores calls made while a run is in progress, such as a second Go click.
			if (transactionWorker.IsBusy)
			{
				return;
			}
			
			// Clears only these two gags; the permission and server-error gags go away only
			// through their own buttons.
			GagParent.Controls.Remove(connectionErrorGag);
			GagParent.Controls.Remove(authorizationFailedGag);

			BringGag(downloadingGag);
			
			transactionWorker.RunWorkerAsync();
		}

		/// <summary>
		/// The base version returns null, so every gag operation needs a subclass override.
		/// </summary>
		protected virtual Control GagParent
		{
			get { return null; }
		}

		protected virtual void DoTransaction()
		{
		}

		public virtual void CompleteTransaction(bool success)
		{
		}
	}
}
