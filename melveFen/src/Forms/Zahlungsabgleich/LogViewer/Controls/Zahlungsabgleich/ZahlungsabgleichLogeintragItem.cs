/*
 * Wraps one ZahlungsabgleichLogeintrag as a row of the list view. The attributed properties become
 * its columns, and each one reads the wrapped entry again whenever it is accessed. BeforeRender
 * colors the severity cell only, using the color chosen by GetColor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsabgleich
{
    public class ZahlungsabgleichLogeintragItem(ZahlungsabgleichLogeintrag eintrag) : IListViewCustomRendering
    {
        /// <summary>
        /// Unlike the other three columns, Id has no Display attribute.
        /// </summary>
        [ListViewColumn("ID", Width = -1)]
        public int Id => eintrag.Id;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Zeitpunkt")]
        [ListViewColumn("Zeitpunkt", Width = 110, ValueType = ListViewValueType.Date)]
        public DateTime Zeitpunkt => eintrag.Zeitpunkt.ToLocalTime();

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Schweregrad")]
        [ListViewColumn("Schweregrad", Width = 100)]
        public LogeintragSchweregrad Schweregrad => eintrag.Schweregrad;

        [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Meldung")]
        [ListViewColumn("Meldung", FillsFreeSpace = true)]
        public string Meldung => eintrag.Meldung;

        /// <summary>
        /// Warning and Error share the same color, and so do Trace and Debug; Info and unknown
        /// values keep the default background.
        /// </summary>
        private static Color GetColor(LogeintragSchweregrad severity)
        {
            // Critical is the only severity that gets LightCoral.
            return severity switch
            {
                LogeintragSchweregrad.Verbose => Color.LightGray,
                LogeintragSchweregrad.Debug => Color.LightGray,
                LogeintragSchweregrad.Info => Color.Empty,
                LogeintragSchweregrad.Warning => Color.Gold,
                LogeintragSchweregrad.Error => Color.Gold,
                LogeintragSchweregrad.Critical => Color.LightCoral,
                _ => Color.Empty
            };
        }
        
        /// <summary>
        /// For every other column, args.BackgroundColor is left as it was passed in.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
            // Only the severity cell is colored; the string must match the column name given in
            // the ListViewColumn attribute.
            if (args.ColumnName == "Schweregrad")
                args.BackgroundColor = GetColor(Schweregrad);
        }
    }
}
