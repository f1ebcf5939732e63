/*
 * Base for table views. It implements the field-style members of ITable as no-ops or plain
 * storage, and leaves the table's data, selection, progress display and rendering to subclasses.
 * Subclasses raise SelectionChanged and ActionRequested through the protected helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NMagritte.Observables;
using NMagritte.BuildStrategies;

namespace NMagritte.Views
{
    public abstract class TableView : ITable
    {
        public string Title { get; set; }
        public bool IsRequired { get; set; }
        public bool IsReadOnly { get; set; }
        /// <summary>
        /// Accepts the call and does nothing; BeSmall, ShowTip and the ShowDetailesButton setter
        /// behave the same way.
        /// </summary>
        public void BeSecret()
        {
        }

        public int TitleWidth
        {
            // Always reports zero, and assigned widths are discarded.
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public void BeSmall()
        {
        }

        public string ToolTip { get; set; }
        public bool ShowDetailesButton
        {
            set
            {
            }
        }

        public void ShowTip(string tip)
        {
        }

        public abstract IViewContainer Header { get; set; }
        public abstract int ItemsCount { get; set; }
        public abstract List<ITableRow> Selection { get; }
        public abstract int RowsCount { get; }
        public abstract ITableRow Row();
        public abstract void ClearRows();

        #region DetailesRequested handling
        public event Action DetailesRequested;
        #endregion

        #region UserSelectionChanged handling
        public event Action<ITableRow> SelectionChanged;
        protected void InvokeSelectionChanged(ITableRow obj)
        {
            // Copying the delegate first means that a handler removed between the null check and
            // the call cannot turn the call into a null invocation.
            var handler = SelectionChanged;
            if (handler != null)
            {
                handler(obj);
            }
        }
        #endregion

        #region ActionRequested handling
        public event Action<ITableRow> ActionRequested;
        protected void InvokeActionRequested(ITableRow obj)
        {
            var handler = ActionRequested;
            if (handler != null)
            {
                handler(obj);
            }
        }
        #endregion


        public abstract void ShowBuildProgress();
        public abstract void ReportBuildProgress();
        public abstract void HideBuildProgress();
        public abstract Color BackColor { get; set; }
        public abstract void ResetBackColor();
        #region IViewContainer Members

        public abstract void Render();
        #endregion
    }
}
