/*
 * Styles tables, panels, header groups and buttons by copying colours, fonts and border settings
 * from prototype controls held on Program.mainForm, with fixed colours kept in static fields.
 * PaintHeaderGroup ends in the recursive PaintCheckButtons walk, which styles each Krypton button
 * it finds in a control tree. PaintXPTable, FillPanel and PaintHeaderGroup return early when
 * Program.mainForm is null. Paint and the static button helpers read it without that check, so the
 * main form and its prototypes must exist before they run.
 */
using System;
using NMagritte.WForms;
using System.Windows.Forms;
using System.Drawing;
using Normeno.PriroNia.MonitoringClientReds.Dialogs;
using Domain;
using ComponentFactory.Krypton.Toolkit;

namespace Normeno.PriroNia.MonitoringClientReds
{
    public class InterfaceSettingsImpl : IPainter
    {
        #region Конфигурация цветов

        public static Color ColorGradient0 = Color.FromArgb(255, 202, 45);
        public static Color ColorGradient1 = Color.FromArgb(255, 255, 255);
        public static Color ColorCaption0 = Color.FromArgb(0, 0, 0);
        public static Color ColorCaption1 = Color.FromArgb(0, 0, 0);
        public static Color ColorStatus = Color.FromArgb(0x2E, 0x2E, 0x2E);

        /// <summary>
        /// These table colours are public, static and writable, so assigning one changes the result
        /// of later PaintXPTable calls for every table.
        /// </summary>
        public static Color TableAlternatingRowColor = Color.FromArgb(255, 255, 255);
        public static Color TableForeColor = Color.FromArgb(60, 60, 60);
        public static Color TableGridColor = Color.FromArgb(200, 200, 255);
        public static Color TableSelectionBackColor = Color.FromArgb(190, 190, 190);
        public static Color TableSelectionForeColor = Color.FromArgb(80, 80, 80);
        public static Color TableUnfocusedSelectionBackColor = Color.FromArgb(255, 255, 255);
        public static Color TableUnfocusedSelectionForeColor = Color.FromArgb(80, 80, 80);

        public static Font HeaderFont = new Font("Haettenschweiler", 14.25f);

        private Color tableBackColor = Color.FromArgb(255,255,255);
        public Color TableBackColor
        {
            get { return tableBackColor; }
        }

        /// <summary>
        /// Adds delta to each RGB channel and caps each at 255, so (250, 100, 0) with delta 10
        /// gives (255, 110, 10); alpha is not passed on, so the result is opaque. Only the upper
        /// bound is capped, so each channel plus delta must stay at least 0.
        /// </summary>
        public static Color GetLighterColor(Color source, int delta)
        {
            return Color.FromArgb(Math.Min(source.R + delta, 255), Math.Min(source.G + delta, 255), Math.Min(source.B + delta, 255));
        }

        #endregion Конфигурация цветов

        /// <summary>
        /// The header renderer takes its colours from the prototype header group, and the rest of
        /// the table comes from the static fields above. A null table, form or prototype leaves the
        /// table unchanged.
        /// </summary>
        public void PaintXPTable(XPDataTable.XPDataTable dataTable)
        {
            if (dataTable == null) return;

            if (Program.mainForm == null) return;
            KryptonHeaderGroup headerGroup = Program.mainForm.prototypeHeaderGroup;
            if (headerGroup == null) return;

            // The primary header's two background colours become the gradient ends, each lightened
            // by 10, while the caption colour lightened by 20 becomes the header text colour.
            PaletteBack palette = headerGroup.StateCommon.HeaderPrimary.Back;


            Color caption = headerGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1;
            XPTable.Renderers.GradientHeaderRenderer renederer = new XPTable.Renderers.GradientHeaderRenderer()
            {
                ForeColor = GetLighterColor(caption, 20),
                StartColor = GetLighterColor(palette.Color1, 10),
                EndColor = GetLighterColor(palette.Color2, 10)
            };
            dataTable.HeaderRenderer = renederer;

            dataTable.AlternatingRowColor = TableAlternatingRowColor;
            dataTable.BackColor = TableBackColor;
            dataTable.ForeColor = TableForeColor;

            dataTable.GridColor = TableGridColor;
            dataTable.SelectionBackColor = TableSelectionBackColor;
            dataTable.SelectionForeColor = TableSelectionForeColor;
            dataTable.UnfocusedSelectionBackColor = TableUnfocusedSelectionBackColor;
            dataTable.UnfocusedSelectionForeColor = TableUnfocusedSelectionForeColor;

            dataTable.GridLines = XPTable.Models.GridLines.Both;
            dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Solid;

        }

        /// <summary>
        /// Copies the prototype header group's background colour onto the panel, and aPanel must
        /// not be null.
        /// </summary>
        public void FillPanel(Control aPanel)
        {
            if (Program.mainForm == null) return;
            KryptonHeaderGroup headerGroup = Program.mainForm.prototypeHeaderGroup;
            aPanel.BackColor = headerGroup.BackColor;
        }

        /// <summary>
        /// Copies the group background style and colours, the primary header gradient, the caption
        /// font and the text colours from the prototype, then styles the buttons nested inside.
        /// </summary>
        public void PaintHeaderGroup(KryptonHeaderGroup headerGroup)
        {
            if (Program.mainForm == null) return;
            KryptonHeaderGroup prototypeHeaderGroup = Program.mainForm.prototypeHeaderGroup;

            headerGroup.GroupBackStyle = prototypeHeaderGroup.GroupBackStyle;
            headerGroup.StateCommon.Back.Color1 = prototypeHeaderGroup.StateCommon.Back.Color1;
            headerGroup.StateCommon.Back.Color2 = prototypeHeaderGroup.StateCommon.Back.Color2;

            headerGroup.StateCommon.HeaderPrimary.Back.Color1 = prototypeHeaderGroup.StateCommon.HeaderPrimary.Back.Color1;
            headerGroup.StateCommon.HeaderPrimary.Back.Color2 = prototypeHeaderGroup.StateCommon.HeaderPrimary.Back.Color2;
            headerGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = prototypeHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font;

            headerGroup.StateCommon.Back.Color1 = prototypeHeaderGroup.StateCommon.Back.Color1;
            headerGroup.StateCommon.Back.Color2 = prototypeHeaderGroup.StateCommon.Back.Color2;

            headerGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = prototypeHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1;
            headerGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = prototypeHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2;

            PaintCheckButtons(headerGroup);
        }

        public static void PaintCheckButtons(Control aControl)
        {
            // A control with this name is skipped along with all of its children.
            if (aControl.Name == "viewModeHeaderGroup") return;
            foreach (Control control in aControl.Controls)
            {
                if (control is KryptonCheckButton)
                {
                    PaintCheckButton(control as KryptonCheckButton);
                }
                // This test runs even after the check-button branch above, so a control that
                // matches both types gets both calls. Any control that is not a KryptonButton is
                // searched recursively, which reaches buttons inside nested containers.
                if (control is KryptonButton)
                {
                    PaintButton(control as KryptonButton);
                }
                else
                    PaintCheckButtons(control);
            }
        }

        /// <summary>
        /// Low-profile buttons keep their own look. Others take the prototype check button's border
        /// rounding, width and colours for the normal, pressed, tracking and disabled states.
        /// </summary>
        public static void PaintButton(KryptonButton button)
        {
            if (button.ButtonStyle == ButtonStyle.LowProfile) return;
            KryptonCheckButton pButton = Program.mainForm.prototypeCheckButton;

            button.StateCommon.Border.Rounding = pButton.StateCommon.Border.Rounding;
            button.StateCommon.Border.Width = pButton.StateCommon.Border.Width;

            button.StateCommon.Border.GraphicsHint = PaletteGraphicsHint.AntiAlias;

            CopyPalitte(pButton.StateNormal, button.StateNormal);
            CopyPalitte(pButton.StatePressed, button.StatePressed);
            CopyPalitte(pButton.StateTracking, button.StateTracking);
            CopyPalitte(pButton.StateDisabled, button.StateDisabled);
            SetTooltip(button);
        }

        private static void SetTooltip(Control button)
        {
        }

        /// <summary>
        /// The common states come from PaintButton. The three checked states are copied here
        /// afterwards, so they are applied even when PaintButton returned early for a low-profile
        /// button.
        /// </summary>
        private static void PaintCheckButton(KryptonCheckButton button)
        {
            PaintButton(button);
            KryptonCheckButton pButton = Program.mainForm.prototypeCheckButton;

            CopyPalitte(pButton.StateCheckedNormal, button.StateCheckedNormal);
            CopyPalitte(pButton.StateCheckedPressed, button.StateCheckedPressed);
            CopyPalitte(pButton.StateCheckedTracking, button.StateCheckedTracking);
            
                SetTooltip(button);
        }

        /// <summary>
        /// Only the two-colour pairs for background, short text and border are copied. Fonts,
        /// border widths and other palette settings on the destination stay as they were.
        /// </summary>
        private static void CopyPalitte(PaletteTriple source, PaletteTriple destination)
        {
            destination.Back.Color1 = source.Back.Color1;
            destination.Back.Color2 = source.Back.Color2;

            destination.Content.ShortText.Color1 = source.Content.ShortText.Color1;
            destination.Content.ShortText.Color2 = source.Content.ShortText.Color2;

            destination.Border.Color1 = source.Border.Color1;
            destination.Border.Color2 = source.Border.Color2;
        }

        /// <summary>
        /// Styles one button as PaintButton does; PaintButton reads Program.mainForm without a null
        /// check.
        /// </summary>
        public void Paint(KryptonButton button)
        {
            PaintButton(button);
        }
    }
}
