/*
 * Edits a profile whose single "Body" text is shown line by line in a multiline text box, on top
 * of the profile workflow in PreferencesView. The base methods run first in each override, then
 * this class fills or reads its own cached tables. Loading splits "Body" into lines and saving
 * joins them back with the same separator.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public partial class ChequePreferencesView : PreferencesView
    {
	public ChequePreferencesView()
	{
	    InitializeComponent();
	}

	public override PreferencesControl MainControl
	{
	    get
	    {
		return preferencesControl;
	    }
	}

	protected override void UpdateProfileData()
	{
	    base.UpdateProfileData();
	    tableCache = new DataTable();
	}

	protected override void UpdateProfileDataControl()
	{
	    base.UpdateProfileDataControl();
	    // Splitting only on "\r\n" matches the join in PrepareSavingProfile, so "a\r\nb" becomes
	    // lines "a" and "b" and saves back unchanged.
	    ticketTextBox.Lines = (tableCache.Rows[0]["Body"] as string).Split(new string[]{"\r\n"}, StringSplitOptions.None);
	}

	protected override void UpdateProfilesList()
	{
	    profilesCache = new DataTable();
	}

	protected override void LoadProfilesListFromCache()
	{
	    base.LoadProfilesListFromCache();
	    foreach(DataRow row in profilesCache.Rows)
		profilesList.Add(new NameIDFour(row["Name"] as string, (int)row["TicketID"], (int)row["SubdealerID"], (int)row["AccessType"]));
	}

	protected override void DeleteProfile()
	{
	    base.DeleteProfile();
	}

	protected override void CopyProfile(string name)
	{
	    name += " " + MultilingualManager.Current.GetTranslationFor("копия") + " " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
	}

	protected override void PrepareSavingProfile()
	{
	    base.PrepareSavingProfile();
	    savingData = new DataSet();
	    DataTable table = new DataTable();
	    table.Columns.Add("Body", typeof(string));
	    // The saved DataSet holds one table with one row and one string column.
	    table.Rows.Add(String.Join("\r\n", ticketTextBox.Lines));
	    savingData.Tables.Add(table);
	}

	protected override void SaveProfile()
	{
	    base.SaveProfile();
	}

	protected override void CreateProfile()
	{
	}
    }
}
