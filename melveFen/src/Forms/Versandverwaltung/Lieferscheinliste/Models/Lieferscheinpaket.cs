using System;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
    /// <summary>
    /// Read-only row of the delivery note's package list; every value reads through to the wrapped package (dbo.tVersand).
    /// Its key is the package's kVersand, which the window's package actions use both as <see cref="Id"/> and as
    /// <see cref="kInternePaketnummer"/>.
    /// </summary>
    public class Lieferscheinpaket
    {
        private readonly LieferscheinpaketBase _paket;

        public Lieferscheinpaket(LieferscheinpaketBase paket)
        {
            _paket = paket;
        }

        public int kInternePaketnummer => _paket.kVersand;

        [ListViewColumn("Versandart", DisplayIndex = 0, Width = -1)]
        public string cVersandartName => _paket.cVersandartName;

        [ListViewColumn("Gewicht", DisplayIndex = 1, Width = -1)]
        public decimal fGewicht => _paket.fGewicht;

        [ListViewColumn("Tracking ID", DisplayIndex = 2, Width = -1)]
        public string cTrackingId => _paket.cIdentCode;

        [ListViewColumn("Versendet am", DisplayIndex = 3, Width = -1)]
        public DateTime? dVersendet => _paket.dVersendet;

        [ListViewColumn("Interne Nummer", DisplayIndex = 4, Width = -1)]
        public int Id => _paket.kVersand;
    }
}
