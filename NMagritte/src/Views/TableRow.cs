/*
 * Table row container whose model is the value of the first built item, and whose cells are
 * ordered by the table header's columns.
 */
using System.Collections.Generic;
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.BuildStrategies;
using NMagritte.InputControllers;

namespace NMagritte.Views
{
    public abstract class TableRow : ModelViewContainer, ITableRow
    {
        protected ITable table;

        protected TableRow(ITable table)
        {
            this.table = table;
        }

        public override bool NeedsInlining()
        {
            return true;
        }

        public object GetModel()
        {
            return BuiltItems[0].Value;
        }

        public override List<IViewController> OrderedItems()
        {
            var result = new List<IViewController>();
            var sorted = new List<IViewController>(Items);
            table.Header.OrderedItems().ForEach((eachColumn) =>
            {
                // Each header column takes the first remaining controller it heads, or an empty
                // cell if there is none. Matched controllers are removed, and controllers that no
                // column heads are left out. For columns X and Y and a row with only a Y
                // controller, the result is an empty cell, then Y.
                IViewController eachView = sorted.Find((each) => eachColumn.Context.IsHeaderOf(each.Context));
                if (eachView == null)
                {
                    eachView = new EmptyViewController(EmptyCell());
                }
                else
                {
                    sorted.Remove(eachView);
                }
                result.Add(eachView);
            });
            return result;
        }

        public abstract IView EmptyCell();


    }
}
