/*
 * Column view backed by an XPTable ImageColumn; its text, data and format are only held as
 * properties and are not passed to the created column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using NMagritte.Views;

using XPDataTable;

using XPTable.Models;

namespace NMagritte.WForms.Tables.Columns
{
	public class ImageColumn : TableColumn, ITextView
	{
		public ImageColumn(XPDataTable.XPDataTable aTable) : base(aTable)
		{
		}
		
// ITextView
		
		protected override Column CreateColumn()
		{
			// The full namespace is needed because this class has the same name.
			return new XPTable.Models.ImageColumn();
		}
		
		public event TextChangedDelegate TextChanged;
		
		public String Text { get; set; }
		
		public System.Object Data { get; set; }
		
		public List<Image> Images
		{
			set
			{
				throw new NotImplementedException();
			}
		}
		
		public String Format { get; set; }
	}
}
