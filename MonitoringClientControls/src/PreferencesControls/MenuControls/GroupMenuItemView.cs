/*
 * Binds a menu group's properties to the input controls, lets the user pick an image file for the
 * group, and uploads that file to chosen payment points. HookupModel creates one aspect per
 * control; the image name aspect is also kept in a field. RequestFile opens a file dialog, stores
 * the chosen path, writes the image name through that aspect and raises ImageChanged.
 * sendButton_Click gets a path (asking for one if none is stored), shows a terminal selection form
 * filtered by dlg_SkipRow, then runs the upload command. HookupModel must run before RequestFile
 * or sending, since both use imageNameAspect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Points;
using Domain;
using Domain.Menus;
using MenuItem = Domain.Menus.MenuItem;
using Domain.Profiles;
using MVP.Observables;
using MVP.TextConverters;

using MultilingualSupport;
using NMagritte.Views;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls
{
	/// <summary>
	/// Представляет собой вызов настроек для группы меню.
	/// </summary>
	public partial class GroupMenuItemView : MVP.Views.View
	{
		/// <summary>
		/// Raised by RequestFile with the current item and the full path of the chosen file, after
		/// the image name has been written to the model.
		/// </summary>
		public event MenuImageChangedDelegate ImageChanged;

		/// <summary>
		/// Shared by imageInput, RequestFile and the upload so all use the same image name; null
		/// until HookupModel runs.
		/// </summary>
		private MVP.Observables.ModelAspect<MenuItem, string> imageNameAspect;

		private void InvokeImageChanged(MenuItem menuItem, string anImageFilepath)
		{
			MenuImageChangedDelegate dlgt = ImageChanged;
			if (dlgt != null)
				dlgt(menuItem, anImageFilepath);
		}

		public GroupMenuItemView()
		{
			InitializeComponent();
			// The id field's text is converted with IntConverter, so it is edited as a number.
			idInput.TextConverter = new IntConverter();
		}

		/// <summary>
		/// When set, dlg_SkipRow uses its Id to hide terminals that belong to another profile.
		/// </summary>
		public PointProfile Profile { get; set; }


		protected override void HookupModel()
		{
			base.HookupModel();

			WithModel<MenuItem>(m =>
			                    	{
			                    		idInput.Model = m.Aspect("id", 
																	o => o.Id , 
																	(o, v) => { o.Id = v;});
			                    nameInput.Model = m.Aspect("name",
			                                               o => o.Name,
			                                               (o, v) => { o.Name = v; });
			                    nameVisibleInput.Model = m.Aspect("isNameVisible",
                                                                    o => o.IsNameVisible,
                                                                    (o, v) => { o.IsNameVisible = v; });
			                    enableInput.Model = m.Aspect("isEnable",
			                                                 o => o.IsEnabled,
			                                                 (o, v) => o.IsEnabled= v);
			                    nameVisibleAllItemsInput.Model = m.Aspect("isAllItemsWithVisibleNames",
			                                                              o => o.IsAllItemsWithVisibleNames(),
			                                                              (o, v) => o.SetNameVisibilityForAllItems(v));
			                    enableAllItemsInput.Model = m.Aspect("isAllItemsEnabled",
			                                                         o => o.IsAllItemsEnabled(),
			                                                         (o, v) => o.SetEnablementForAllItems(v));
			                    // The model is cast to GroupMenuItem, so these bindings need a
			                    // GroupMenuItem model.
			                    imageNameAspect = m.Aspect("imageName2",
			                                               o => ((GroupMenuItem) o).ImageName,
			                                               (o, v) => ((GroupMenuItem) o).ImageName = v);
			                    imageInput.Model = imageNameAspect;
			                    // Reads and writes the same ImageName as imageInput, so a change
			                    // in either field shows in both.
			                    logoInput.Model = m.Aspect("logoName2",
			                                               o => ((GroupMenuItem) o).ImageName,
			                                               (o, v) => ((GroupMenuItem) o).ImageName = v);
			                    // Inverted binding: ticking "hide" sets IsVisible to false.
			                    hideInput.Model = m.Aspect("visible",
									o => !o.IsVisible, (o, v) => o.IsVisible = !v);
			                    targetInput.Model = m.Aspect("target", o => o.Target, (o,v) => o.Target = v); 
			                    });
		}

		public override void UnhookModel()
		{
			base.UnhookModel();
			nameInput.UnhookModel();
		}

		/// <summary>
		/// Hides the bulk-edit checkboxes and the enable and hide options, leaving the basic
		/// fields.
		/// </summary>
		public void SetSimpleMode()
		{
			nameVisibleAllItemsInput.Visible = false;
			enableAllItemsInput.Visible = false;
			enableInput.Visible = false;
			hideInput.Visible = false;
		}
		

		private void changeImageButton_Click(object sender, EventArgs e)
		{
			RequestFile();
		}

		private string imageFilepath;
		public bool RequestFile()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = Application.StartupPath + "\\Interface\\gallery";
			GroupMenuItem menuItem = model.ValueObject as GroupMenuItem;


			if (dlg.ShowDialog() != DialogResult.OK) return false;

			System.Drawing.Size imageSize = System.Drawing.Image.FromFile(dlg.FileName).Size;

			string imageName;
			// An existing image name is kept and only the file changes; otherwise the file name
			// without its folder is used, e.g. picking "D:\pics\logo.png" gives "logo.png".
			if (menuItem.HasImage()) imageName = menuItem.ImageName; else imageName = dlg.SafeFileName;
            
			imageFilepath = dlg.FileName;
				imageNameAspect.Value = imageName;
			InvokeImageChanged((MenuItem)model.ValueObject, imageFilepath);
			return true;
		}

		private void sendButton_Click(object sender, EventArgs e)
		{
			// Asks for a file only when none was picked earlier; a cancelled dialog ends the send.
			if (imageFilepath == null && !RequestFile())
			{
				return;
			}

			TerminalSelectionForm dlg = MultilingualManager.Create<TerminalSelectionForm>();
			dlg.SkipRow += dlg_SkipRow;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				List<PaymentPoint> selectedPoints = dlg.SelectedPoints;

				// An empty selection uploads nothing.
				if (selectedPoints.Count == 0)
				{
					return;
				}

				UI.DoInProgress(() =>
				                	{

                                          UploadFileCommand cmd = UploadFileCommand.ForMenuImage(imageFilepath, imageNameAspect.Value,
                                                                           selectedPoints,
                                                                           RemoteServiceProvider.UserLogin);
				                		CommandsManager.Default.ExecuteCommand(cmd);
				                	});
			}
		}

		void dlg_SkipRow(object sender, TerminalSelectionControlEventArgs e)
		{
			// Points without a profile, or any point when Profile is null, stay in the list; only
			// points whose profile Id differs are skipped.
			if (!e.Point.HasProfile()) return;
			if (Profile == null) return;
			if (e.Point.Profile.Id != Profile.Id)
				e.Skip = true;
		}
	}
}
