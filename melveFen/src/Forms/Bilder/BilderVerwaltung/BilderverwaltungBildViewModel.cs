/*
 * Wraps one picture as a checkable list row, showing its creation and change dates, resolution and
 * size in KB as list columns read straight from the wrapped picture. The reference list passed in
 * decides whether the picture counts as unassigned and which categories it belongs to, and
 * HatKategorie uses that to filter rows by category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Mvvm.ViewModel;
using prireTec.classes.Models.Bilder;

namespace melveFen.Forms.Bilder.BilderVerwaltung
{
    public sealed class BilderverwaltungBildViewModel : ViewModelBase, IListViewCheckableRow
    {
        private bool _checked;

        public BilderverwaltungBildViewModel(IBild bild, List<BilderverwaltungVerweiseViewModel> verweise)
        {
            Bild = bild;
            Verweise = verweise;
        }
        public List<BilderverwaltungVerweiseViewModel> Verweise { get; private set; }
        /// <summary>
        /// Unassigned exactly when the reference list is empty; a null list would throw here.
        /// </summary>
        public bool IstNichtZugewiesen { get { return Verweise.Count <= 0; } }

        [ListViewColumn("Anlagedatum")]
        public DateTime Anlagedatum
        {
            get { return Bild.Anlagedatum; }
        }

        [ListViewColumn("Änderungsdatum")]
        public DateTime Aenderungsdatum
        {
            get { return Bild.Aenderungsdatum; }
        }

        [ListViewColumn("Auflösung")]
        public string Aufloesung
        {
            get { return Bild.Aufloesung; }
        }

        [ListViewColumn("Größe in KB", FillsFreeSpace = true)]
        public int Groesse
        {
            get { return Bild.DateigroesseInKb; }
        }

        public IBild Bild { get; private set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                SetField(ref _checked, value);
            }
        }

        /// <summary>
        /// Alle matches every picture and NichtZugeordnet only pictures without references; any
        /// other category matches when at least one reference carries it, so a picture referenced
        /// under two categories passes for both.
        /// </summary>
        public bool HatKategorie(BilderverwaltungKategorie kategorie)
        {
            if (kategorie == BilderverwaltungKategorie.Alle)
            {
                return true;
            }
            else if (kategorie == BilderverwaltungKategorie.NichtZugeordnet)
            {
                return IstNichtZugewiesen;
            }

            return Verweise.Any(v => v.Kategorie == kategorie);
        }
    }
}
