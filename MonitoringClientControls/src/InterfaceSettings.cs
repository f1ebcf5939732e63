/*
 * Static facade that forwards panel, header-group and table painting, and the table back colour,
 * to the IPainter held in Default. Default must be assigned before any member is used.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Models;
using XPDataTable;
using NMagritte.WForms;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public static class InterfaceSettings {

        public static IPainter Default;
        public static void FillPanel(Panel panel)
        {
            Default.FillPanel(panel);
        }
        public static void PaintHeaderGroup(KryptonHeaderGroup groupPanel)
        {
            Default.PaintHeaderGroup(groupPanel);
        }
        public static void PaintXPTable(XPDataTable.XPDataTable table)
        {
            Default.PaintXPTable(table);   
        }
        public static Color TableBackColor
        {
            get { return Default.TableBackColor;}
        }
        public static string DefaultTabName = "Точки";
    }
}
