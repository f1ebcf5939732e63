/*
 * Builds a list as a table: a text header column, and for input a restricted table controller when
 * the description is an IRestrictedRelationDescription, else a plain one.
 */
using NMagritte.Descriptions;
using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// List shown as a table, one row per item.
    /// </summary>
    public class TableBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new TextHeaderController();
        }

        public override IViewController CreateInputController()
        {
            // The cast gives both branches of the conditional a common type.
            return Description is IRestrictedRelationDescription
                       ? new RestrictedTableController()
                       : (IViewController)new TableController();
        }
    }
}
