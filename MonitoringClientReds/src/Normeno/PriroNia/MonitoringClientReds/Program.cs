/*
 * Starts the client: it loads saved settings, passes the connection details to
 * RemoteServiceProvider, sets up translation, shows a login dialog and runs the main form only if
 * login succeeds. The translation setup registers rules for each control type with the shared
 * MultilingualManager: which controls to skip, how to collect table column headers for export, and
 * how to swap texts for translated ones. Data tables also get event handlers so that columns
 * renamed or replaced later are translated too. A static flag shared with one handler stops it
 * from reacting to its own change.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using MultilingualSupport;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Models;
using XPTable.Events;

using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientReds.Dialogs;

namespace Normeno.PriroNia.MonitoringClientReds
{
	static class Program
	{
		public static MainForm mainForm;
		public static Normeno.PriroNia.MonitoringClientControls.Settings AppSettings;
		
		[STAThread]
		static void Main()
		{
			Normeno.PriroNia.MonitoringClientRemoting.Tools.initialize();
			InterfaceSettings.Default = new InterfaceSettingsImpl();
			
			AppSettings = new Normeno.PriroNia.MonitoringClientControls.Settings();
			AppSettings.Load();
			
			// The connection values are copied from the loaded settings, so Load must run before
			// these assignments.
			RemoteServiceProvider.Settings = AppSettings;
			RemoteServiceProvider.ServerAddress = AppSettings.ServerAddress;
			RemoteServiceProvider.ServerPort = AppSettings.ServerPort;
			RemoteServiceProvider.ChannelType = AppSettings.ChannelType;
			RemoteServiceProvider.UserLogin = AppSettings.LastUser; 

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			try
			{
				// The translation rules are registered before any form is created through
				// MultilingualManager.Create, so both the login form and the main form are built
				// with them in place.
				InitializeMultilangualSupport();
				RemoteServiceProvider.InitWebProxy();

				LoginForm l = MultilingualManager.Create<LoginForm>();
				l.ShowDialog();

				// If the dialog closes without a successful login, Main returns without starting a
				// message loop, and the application exits.
				if (l.LoginSuccessful)
				{
					mainForm = MultilingualManager.Create<MainForm>();
					mainForm.UpdateCaptionInfo();
					// The caption is filled once now and refreshed each time the dealer balance
					// changes.
					UI.WhenDealerBalanceChanged(mainForm.UpdateCaptionInfo);
					Application.Run(mainForm);
				}
			}
			catch (Exception ex)
			{
				// This catches failures from translation setup, from login and from anything
				// thrown out of Application.Run, shows the full exception text, and then lets the
				// application end.
				MessageBox.Show(ex.ToString());
			}
		}
		
		/// <summary>
		/// Setting Column.Text inside t_ColumnPropertyChanged raises that event again. While this
		/// flag is set, the nested call returns instead of translating text that is already
		/// translated.
		/// </summary>
		static bool changingColumnText = false;
		static void InitializeMultilangualSupport()
		{
			MultilingualManager manager = MultilingualManager.Current;
			manager.Location = Application.StartupPath;

			manager.Except<TextBox>();
			manager.Except<MaskedTextBox>();

			manager.SetTranslationBindingFor<ContextMenuStrip>(c => {
				foreach (ToolStripItem each in c.Items)
					if (each.Text != null)
						manager.WithTranslatedDo(each.Text, translated => each.Text = translated);
			});

			manager.SetTranslationBindingFor<ComboBox>(c => {
				// Items cannot be edited while a DataSource is set, so data-bound combos are left
				// untranslated.
				if (c.DataSource != null)
					return;

				ArrayList tmp = new ArrayList();
				int idx = c.SelectedIndex;
				foreach (object o in c.Items)
					tmp.Add(o);
				c.Items.Clear();
				foreach (object o in tmp)
					c.Items.Add(manager.GetTranslationFor(o.ToString()));
				// Clearing the items resets the selection, so the saved index is restored. For
				// example, a combo on item 2 is still on item 2 after its items are replaced by
				// their translations.
				c.SelectedIndex = idx;
			});

			manager.SetExporterFor<XPDataTable.XPDataTable>((t, buffer) => {
				foreach (Column each in ((Table)t).ColumnModel.Columns)
					buffer.Add(each.Text);
			});

			manager.SetExporterFor<Table>((t, buffer) => {
				foreach (Column each in t.ColumnModel.Columns)
					buffer.Add(each.Text);
			});

			manager.SetTranslationBindingFor<XPDataTable.XPDataTable>(t => {
				manager.WithTranslatedDo(((Table)t).NoItemsText, translated => ((Table)t).NoItemsText = translated);

				if (((Table)t).ColumnModel == null)
					return;

				foreach (Column each in ((Table)t).ColumnModel.Columns)
					if (each.Text != null)
						manager.WithTranslatedDo(each.Text, translated => each.Text = translated);
			});

			// Removing each handler before adding it means that hooking the same table twice still
			// leaves only one handler attached.
			manager.AddHookEventsFor<XPDataTable.XPDataTable>(t => {
				((Table)t).ColumnModelChanged -= t_ColumnModelChanged;
				((Table)t).ColumnModelChanged += t_ColumnModelChanged;

				((Table)t).ColumnPropertyChanged -= t_ColumnPropertyChanged;
				((Table)t).ColumnPropertyChanged += t_ColumnPropertyChanged;
			});

			manager.SetTranslationBindingFor<Table>(t => {
				foreach (Column each in t.ColumnModel.Columns)
					if (each.Text != null)
						manager.WithTranslatedDo(each.Text, translated => each.Text = translated);
			});

			manager.SetTranslationBindingFor<KryptonLabel>(c => {
				manager.WithTranslatedDo(c.Text, translated => c.Text = translated);
				manager.WithTranslatedDo(c.Values.ExtraText, translated => c.Values.ExtraText = translated);
			});

			MultilingualManager.Current.Language = AppSettings.Language;
			manager.LoadDictionary();
		}

		private static void t_ColumnPropertyChanged(object sender, ColumnEventArgs e)
		{
			if (e.EventType != ColumnEventType.Text || changingColumnText)
				return;

			changingColumnText = true;
			MultilingualManager.Current.WithTranslatedDo(e.Column.Text, translated => e.Column.Text = translated);
			changingColumnText = false;
		}

		private static void t_ColumnModelChanged(object sender, EventArgs e)
		{
			// A new column model brings columns that have not been translated yet, so the table is
			// handed back to the manager to be hooked again.
			MultilingualManager.Current.Hook(sender as System.Windows.Forms.Control);
		}
	}
}
