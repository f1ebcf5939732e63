/*
 * Shows a list of gate profiles as a grid: each gate with at least one key gets a grey, read-only
 * header row, followed by one row per key. SetData stores the list and rebuilds the grid. Edits
 * made in the grid, by typing or by loading a key file, are written back into the key objects held
 * in that list. OnEditComplete is raised after each such edit, so a holder can read the changed
 * list through GetData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Domain.Core;
using Domain.Profiles;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
	public partial class GateProfileDataView : UserControl
	{
		/// <summary>
		/// Holds the list passed to SetData, not a copy, so edits in the grid change the caller's
		/// objects.
		/// </summary>
		private List<GateProfileData> data;

		public event EventHandler OnEditComplete;

		public GateProfileDataView()
		{
			InitializeComponent();

			// UpdateDataTable works on TableModel.Rows, so a model has to be set here before
			// SetData is called.
			dataTable.TableModel = new TableModel();
		}

		public void SetData(List<GateProfileData> value)
		{
			data = value;

			UpdateDataTable();
		}

        public List<GateProfileData> GetData()
        {
            return data;
        }

		private void UpdateDataTable()
		{
			// Rows are dropped and rebuilt from data, so calling SetData again replaces the whole
			// grid.
			dataTable.TableModel.Rows.Clear();
            // и стали заполнять заново
            GetData().ForEach(eachGate =>
                                  {
                                      // An exception stops only the current gate, keeping the rows
                                      // already added for it; later gates are still processed.
                                      try
                                      {
                                          // A gate with no keys gets no rows at all, not even a
                                          // header; the return leaves only this lambda call.
                                          if (eachGate.Keys.Count == 0)
                                              return;

                                          // The header has only name and balance cells, e.g. a
                                          // gate named "X" with a null balance gives "\tX" and "".
                                          var row = new Row(new[]
                                                                {
                                                                    "\t" + eachGate.Processing.Name,
                                                                    eachGate.Balance == null
                                                                        ? ""
                                                                        : eachGate.Balance.PrintString()
                                                                },
                                                            Color.Black, Color.LightGray, Font) {Editable = false};
                                          dataTable.TableModel.Rows.Add(row);

                                          eachGate.Keys.ForEach(eachKey =>
                                                                    {
                                                                      bool isFileContent =
                                                                            eachKey.Description.IsFileContent;

                                                                        // A secret key with content "abc" is shown as
                                                                        // "****"; the real content stays in the Tag object.
                                                                        String keyDataText =
                                                                            eachKey.Description.IsSecrete
                                                                                ? "****"
                                                                                : eachKey.Content;

                                                                        // Cells 3 to 5 are not shown as columns but sit at
                                                                        // the ColumnType Id, GateName and Order indices.
                                                                        var row1 = new Row(new[]
                                                                                     {
                                                                                            "     " + eachKey.Description.DisplayName,
                                                                                            keyDataText,
                                                                                            isFileContent ? "..." : "",
                                                                                            eachGate.Processing.Id.ToString(),
                                                                                            eachGate.Processing.Name,
                                                                                            "0"
                                                                                        });
                                                                        row1.Cells[ColumnType.Button].Enabled = isFileContent;
                                                                        // Both event handlers cast this Tag to
                                                                        // ParameterValue to write edits back.
                                                                        row1.Tag = eachKey;
                                                                        dataTable.TableModel.Rows.Add(row1);
                                                                    });
                                      }
                                      catch (Exception)
                                      {
                                          //eat this
                                      }
                                  });
		}

		private void dataTable_CellClick(object sender, CellMouseEventArgs e)
		{
			// The button cell is enabled only for file-content keys, so other rows ignore clicks.
			if (e.Column == ColumnType.Button && e.Cell.Enabled)
			{
				try
				{
					// загружаем файл из файловой системы
					OpenFileDialog ofd = new OpenFileDialog {Filter = "Key file (*.key;*.iks;*.p12;*.pem;*.cer)|*.key;*.iks;*.p12;*.pem;*.cer", Multiselect = false};
					if (ofd.ShowDialog() == DialogResult.OK)
					{
						// The file is read as text with code page 1251, and the text becomes the
						// key content.
						String key = File.ReadAllText(ofd.FileName, Encoding.GetEncoding(1251));
						e.Cell.Row.Cells[ColumnType.Value].Text = key;
						((ParameterValue)e.Cell.Row.Tag).Content = key;
						TriggerEditCompleted();
					}
				}
				catch
				{
					// Any failure in the dialog, the file read or the update ends here.
					MultilingualManager.ShowMessage(@"Ошибка загрузки ключа.");
				}
			}
		}

		private void dataTable_EditingStopped(object sender, CellEditEventArgs e)
		{
			if (e.Editor is TextCellEditor)
			{
				ParameterValue pvalue = (ParameterValue)e.Cell.Row.Tag;
				String typedText = ((TextCellEditor)e.Editor).TextBox.Text;
				// Leaving the mask "****" unchanged on a secret key keeps the stored content; any
				// other text replaces it.
				if (!pvalue.Description.IsSecrete || typedText != @"****")
					pvalue.Content = typedText;

				//прячем пару конечный потребительский ключ
				if (pvalue.Description.IsSecrete)
				{
					((TextCellEditor)e.Editor).TextBox.Text = @"****";
				}
			}

			// This is raised for every finished edit, including edits with editors other than the
			// text editor.
			TriggerEditCompleted();
		}

		private void TriggerEditCompleted()
		{
			if (OnEditComplete != null)
				OnEditComplete(this, new EventArgs());
		}


		/// <summary>
		/// Holds cell indices within a row; 0 to 2 match the visible columns and 3 to 5 the extra
		/// cells of key rows.
		/// </summary>
		private class ColumnType
		{
			public const int Id = 3;
			public const int Value = 1;
			public const int Button = 2;
			public const int ParamName = 0;
            public const int Order = 5;
            public const int GateName = 4;
            public const int Special = 6;
		}


	}
}
