/*
 * Holds the data for one quick-slot button: a picklist template key, a print-mode flag, a caption,
 * a time value and a picklist key. Clone returns a new instance with all five properties copied
 * one by one.
 */
using System;

namespace WMS.Views.WA
{
    /// <summary>
    /// Klasse für QuickSlot Knöpfe
    /// </summary>
    public class ButtonInfo  : ICloneable
    {
        public Int32 kPicklisteVorlage { get; set; }
        public bool bIsDruckModus { get; set; }
        public String Text { get; set; }
        public Int32 Zeit { get; set; }
        public Int32 kPickliste { get; set; }

        public object Clone()
        {
            var o = new ButtonInfo
            {
                kPicklisteVorlage = this.kPicklisteVorlage,
                bIsDruckModus = this.bIsDruckModus,
                Text = this.Text,
                Zeit = this.Zeit,
                kPickliste = this.kPickliste
        };
            return o;
        }
    }
}
