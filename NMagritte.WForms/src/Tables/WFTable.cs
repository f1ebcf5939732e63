/*
 * Wraps an XPDataTable as a TableView. The constructor styles the grid and stacks a search strip
 * above it in a two-row panel, which Render sizes and adds to the owner panel. Typing in the
 * search box rebuilds the shown rows from rowsCache, a snapshot of all rows. Once filtering has
 * run, RowAdded and RowRemoved handlers keep that snapshot current, and ClearRows drops it.
 * Selection and double clicks become ITableRow objects read from each Row's Tag. The progress
 * methods manage a label, bar and X link on the shared status strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using NMagritte.Views;

using XPDataTable;

using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace NMagritte.WForms.Tables
{
	public class WFTable : TableView
	{
		private readonly Control ownerPanel;
		private readonly XPDataTable.XPDataTable table;
		private readonly ToolTip tooltip;
		private ToolStripProgressBar progress;
		private ToolStripStatusLabel progressLabel;
		private int itemsCount;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel abortButton;
		private TableLayoutPanel tablePanel;
		private TextBox filterInput;
		private TableLayoutPanel searchPanel;
		/// <summary>
		/// Null until the first filter. After that it holds every row, including rows the filter
		/// hides, and RowsCount reads it instead of the table.
		/// </summary>
		private List<Row> rowsCache;

		public WFTable(Control ownerPanel, XPDataTable.XPDataTable aTable, ToolTip aTooltip, StatusStrip aStatusStrip)
		{
			this.ownerPanel = ownerPanel;
			table = aTable;
			table.SortedColumnBackColor = Color.Transparent;
			table.Dock = DockStyle.Fill;
			table.MultiSelect = true;
			tooltip = aTooltip;
			statusStrip = aStatusStrip;
			Header = new TableHeader(table);
			
			InitializeTable();

			table.Dock = DockStyle.Fill;
			
			createTablePanel();

			createSearchPanel();

			tablePanel.Controls.Add(searchPanel, 0, 0);

			tablePanel.Controls.Add(table, 0, 1);
		}

		private void createSearchPanel()
		{
			searchPanel = new TableLayoutPanel()
			{
				Margin = new Padding(0, 0, 0, 1),
				Dock = DockStyle.Fill,
				ColumnCount = 3,
				RowCount = 1
			};
			searchPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			searchPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			searchPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			searchPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

			var image = new PictureBox()
			{
				SizeMode = PictureBoxSizeMode.AutoSize,
				Margin = new Padding(0, 0, 3, 0),
				Size = new Size(16, 16),
				Image = Images.Get("Search.ico")
			};
			var searchLable = new Label()
			{
				Text = "Поиск",
				Margin = new Padding(0, 2, 3, 0),
				AutoSize = true
			};
			filterInput = new TextBox()
			{
				Margin = new Padding(0),
				Dock = DockStyle.Fill
			};
			filterInput.TextChanged += (e, g) => FilterTable();

			searchPanel.Controls.Add(image, 0, 0);
			searchPanel.Controls.Add(searchLable, 1, 0);
			searchPanel.Controls.Add(filterInput, 2, 0);
		}

		/// <summary>
		/// Takes the snapshot on first use, while the table still shows all rows. It then refills
		/// the table with rows that have any cell text containing the pattern, ignoring case; an
		/// empty pattern restores every row.
		/// </summary>
		private void FilterTable()
		{
			if (rowsCache == null)
			{
				CreateRowsCache();
			}

			// Row events are detached during the refill so that the rows this method clears and
			// re-adds are not echoed into the cache it is iterating.
			UnsubscribesForRowEvents();

			var pattern = filterInput.Text.ToLower();

			table.TableModel.Rows.Clear();

			rowsCache.ForEach(each =>
			{
				if (String.IsNullOrEmpty(pattern))
				{
					table.TableModel.Rows.Add(each);
					return;
				}
				// A row is kept as soon as one cell matches, and cells without text are skipped;
				// for example, pattern "ab" keeps a row whose cells are "x" and "CAB".
				foreach (Cell cell in each.Cells)
				{
					if ((cell.Text != null) && (cell.Text.ToLower().Contains(pattern)))
					{
						table.TableModel.Rows.Add(each);
						return;
					}
				}
			});

			SubscribesForRowEvents();
		}

		public Table GetTable()
		{
			return table;
		}

		private void CreateRowsCache()
		{
			rowsCache = new List<Row>();
			foreach (Row row in table.TableModel.Rows)
			{
				rowsCache.Add(row);
			}
		}

		private void SubscribesForRowEvents()
		{
			table.RowAdded += new TableModelEventHandler(table_RowAdded);
			table.RowRemoved += new TableModelEventHandler(table_RowRemoved);
		}

		private void UnsubscribesForRowEvents()
		{
			// Removing a freshly made delegate works because delegates for the same method and
			// target compare equal; removing one that is not attached has no effect.
			table.RowAdded -= new TableModelEventHandler(table_RowAdded);
			table.RowRemoved -= new TableModelEventHandler(table_RowRemoved);
		}

		void table_RowRemoved(object sender, TableModelEventArgs e)
		{
			rowsCache.Remove(e.Row);
		}

		void table_RowAdded(object sender, TableModelEventArgs e)
		{
			rowsCache.Add(e.Row);
		}

		private void createTablePanel()
		{
			tablePanel = new TableLayoutPanel();
			tablePanel.ColumnCount = 1;
			tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			tablePanel.Margin = new Padding(0);
			tablePanel.RowCount = 2;
			tablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22));
			tablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
		}

		private void InitializeTable()
		{
			table.Margin = new Padding(0);
			table.TableModel = new TableModel();
			table.ColumnModel = new ColumnModel();

			table.SelectionStyle = SelectionStyle.ListView;
			table.FullRowSelect = true;

			var renderer = new GradientHeaderRenderer()
			{
				ForeColor = Color.Black,
				StartColor = Color.FromArgb(200, 209, 215),
				EndColor = Color.FromArgb(239, 239, 239)
			};
			table.HeaderRenderer = renderer;

			table.AlternatingRowColor = Color.FromArgb(255, 255, 255);

			table.BackColor = Color.FromArgb(255, 255, 255);
			table.ForeColor = Color.FromArgb(60, 60, 60);
			table.GridColor = Color.FromArgb(200, 200, 255);
			table.SelectionBackColor = Color.FromArgb(190, 190, 190);
			table.SelectionForeColor = Color.FromArgb(80, 80, 80);
			table.UnfocusedSelectionBackColor = Color.FromArgb(190, 190, 190);
			table.UnfocusedSelectionForeColor = Color.FromArgb(80, 80, 80);
			table.GridLines = GridLines.Both;
			table.GridLineStyle = GridLineStyle.Solid;

			HookupToolTips();

			table.SelectionChanged += new SelectionEventHandler(table_SelectionChanged);
			table.MouseDoubleClick += new MouseEventHandler(table_MouseDoubleClick);
		}

		/// <summary>
		/// Only the first selected row is acted on, and a double click with nothing selected is
		/// ignored.
		/// </summary>
		private void table_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			var selection = Selection;
			if (selection.Count == 0)
			{
				return;
			}
			InvokeActionRequested(selection[0]);
		}

		private void table_SelectionChanged(object sender, SelectionEventArgs e)
		{
			if (e.NewSelectedIndicies.Length == 0)
			{
				InvokeSelectionChanged(null);
				return;
			}
			// When the selection grows from empty, the first new index is reported; otherwise the
			// first index missing from the old selection is used.
			var rowNum = -1;
			if (e.OldSelectedIndicies.Length == 0)
			{
				rowNum = e.NewSelectedIndicies[0];
			}
			else
			{
				foreach (var each in e.NewSelectedIndicies)
				{
					if (!new List<int>(e.OldSelectedIndicies).Contains(each))
					{
						rowNum = each;
						break;
					}
				}
				// Growth above the old range reports the topmost new index; growth below it
				// reports the bottommost. If nothing new was added, rowNum stays -1, so the first
				// test reports the first selected index.
				if (rowNum < e.OldSelectedIndicies[0])
				{
					rowNum = e.NewSelectedIndicies[0];
				}
				else if (rowNum > e.OldSelectedIndicies[e.OldSelectedIndicies.Length - 1])
				{
					rowNum = e.NewSelectedIndicies[e.NewSelectedIndicies.Length - 1];
				}
			}
			// For example, going from {3,4} to {2,3,4} reports 2, and going from {3,4} to {3,4,5}
			// reports 5.
			TriggerRowSelected(rowNum);
		}

		/// <summary>
		/// The number indexes the rows currently shown, so after filtering it refers to the
		/// filtered list. The cast requires the row's Tag to be an ITableRow or null.
		/// </summary>
		protected void TriggerRowSelected(int rowNumber)
		{
			var row = (ITableRow)table.TableModel.Rows[rowNumber].Tag;
			InvokeSelectionChanged(row);
		}

		private void HookupToolTips()
		{
			table.CellMouseEnter += new CellMouseEventHandler(table_CellMouseEnter);
		}

		/// <summary>
		/// Shows the hovered cell's tooltip for 5 seconds just below its row, aligned to the
		/// column's left edge, and only while the table is on a form.
		/// </summary>
		private void table_CellMouseEnter(object sender, CellMouseEventArgs e)
		{
			var x = table.ColumnRect(e.Column).Left;
			var y = table.RowRect(e.Row).Bottom;
			if (table.FindForm() != null)
				tooltip.Show(e.Cell.ToolTipText, table, x, y, 5000);
		}

		/// <summary>
		/// Adds delta to each channel and caps it at 255, and the result is opaque. For example,
		/// (250,100,0) with delta 10 gives (255,110,10). A negative delta that takes a channel
		/// below 0 makes FromArgb throw.
		/// </summary>
		public static Color GetLighterColor(Color source, int delta)
		{
			return Color.FromArgb(Math.Min(source.R + delta, 255),
				Math.Min(source.G + delta, 255),
				Math.Min(source.B + delta, 255));
		}

		// ITable

		public override int ItemsCount
		{
			get
			{
				return itemsCount;
			}
			// The count is stored at once and also pushed to the bar's maximum when a bar exists,
			// so it may be set before or after ShowBuildProgress.
			set
			{
				itemsCount = value;
				Invoke(() =>
				{
					if (progress != null) progress.Maximum = itemsCount;
				});
			}
		}

		public override List<ITableRow> Selection
		{
			get
			{
				var list = new List<ITableRow>();
				foreach (Row selectedRow in table.SelectedItems)
				{
					list.Add((ITableRow)selectedRow.Tag);
				}
				return list;
			}
		}

		/// <summary>
		/// Once filtering has run, this counts from the cache, so hidden rows are included. The
		/// result is one less than the row count, so 5 rows give 4.
		/// </summary>
		public override int RowsCount
		{
			get
			{
				if (rowsCache == null)
				{
					return table.TableModel.Rows.Count - 1;
				}
				return rowsCache.Count - 1;
			}
		}

		public override ITableRow Row()
		{
			return new WFTableRow(this, table);
		}

		/// <summary>
		/// Dropping the cache and detaching events means the next filter takes a fresh snapshot of
		/// whatever rows are loaded later.
		/// </summary>
		public override void ClearRows()
		{
			Invoke(() =>
			{
				rowsCache = null;
				UnsubscribesForRowEvents();
				table.TableModel.Rows.Clear();
			});
		}

		public override void ShowBuildProgress()
		{
			Invoke(() =>
			{
				// If the X link from an earlier run is still on the strip, the old items are
				// removed first so that only one set is shown.
				if (statusStrip.Items.Contains(abortButton))
				{
					HideBuildProgress();
				}
				progress = new ToolStripProgressBar()
				{
					Step = 1,
					Style = ProgressBarStyle.Blocks
				};
				progressLabel = new ToolStripStatusLabel();
				abortButton = new ToolStripStatusLabel()
				{
					Text = "X",
					IsLink = true,
					LinkBehavior = LinkBehavior.NeverUnderline,
					LinkColor = Color.Black
				};
				abortButton.Click += new EventHandler(abortButton_Click);
				statusStrip.Items.Add(progressLabel);
				statusStrip.Items.Add(progress);
				statusStrip.Items.Add(abortButton);
				progressLabel.Text = "0";
				progress.Maximum = ItemsCount;
			});
		}

		void abortButton_Click(object sender, EventArgs e)
		{
			HideBuildProgress();
		}

		/// <summary>
		/// Progress equals the number of rows now in the table. ShowBuildProgress must have run
		/// first, and more rows than the bar's Maximum make the Value assignment throw.
		/// </summary>
		public override void ReportBuildProgress()
		{
			Invoke(() =>
			{
				progressLabel.Text = table.TableModel.Rows.Count.ToString();
				progress.Value = table.TableModel.Rows.Count;
			});
		}

		public override void HideBuildProgress()
		{
			Invoke(() =>
			{
				statusStrip.Items.Remove(progress);
				statusStrip.Items.Remove(progressLabel);
				statusStrip.Items.Remove(abortButton);
			});
		}

		public override Color BackColor
		{
			get
			{
				return table.BackColor;
			}
			set
			{
				table.BackColor = value;
			}
		}

		/// <summary>
		/// The parent is tablePanel once the constructor has run.
		/// </summary>
		public override void ResetBackColor()
		{
			table.BackColor = table.Parent.BackColor;
		}

		// ITableView

		public override IViewContainer Header { get; set; }

		/// <summary>
		/// Each column is set to 50 pixels, so fullWidth is 50 per column. If no column is a
		/// TextColumn, the search strip is hidden and its row collapsed to zero height.
		/// </summary>
		public override void Render()
		{
			var fullWidth = 0;
			var isTextColumn = false;
			foreach (Column column in table.ColumnModel.Columns)
			{
				if (column is TextColumn)
				{
					isTextColumn = true;
				}
				Invoke(() =>
				{
					column.Width = 50;
				});
				fullWidth += column.Width;
			}

			if (!isTextColumn)
			{
				Invoke(() =>
				{
					searchPanel.Visible = false;
					tablePanel.RowStyles[0].Height = 0;
				});
			}

			Invoke(() =>
			{
				// For example, 3 columns give 150, which is raised to 200; 4 columns give 210, and
				// 5 give 260.
				tablePanel.Width = (fullWidth < 200) ? 200 : fullWidth + 10;
				ownerPanel.Controls.Add(tablePanel);
			});
		}


		/// <summary>
		/// Runs the action directly on the owning control's thread; from any other thread it goes
		/// through Control.Invoke, which blocks until the action has finished.
		/// </summary>
		private void Invoke(NMagritte.Views.Action action)
		{
			Control owner = HandleOwner.Of(ownerPanel);
			if (!owner.InvokeRequired)
			{
				action();
				return;
			}
			owner.Invoke(action);
		}
	}
}
