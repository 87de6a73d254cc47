/*
 * Shows the open items of an OffenePostenListViewModel in a list with fixed columns and hands the
 * selected items back. Setting ViewModel moves the PostenChanged subscription from the old model
 * to the new one and fills the list at once. Every later event refills the rows from the model's
 * filtered Posten, and without a model the list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Mahnwesen.OffenePosten
{
    /// <summary>
    /// The list of open items of the dunning area.
    /// </summary>
    public class OffenePostenListView : UserControl, IOffenePostenListView
    {
        /// <summary>
        /// How dunning letters are put out.
        /// </summary>
        public enum ExportTyp
        {
            /// <summary>
            /// Each value carries its display text in a Description attribute.
            /// </summary>
            [Description("Keine Ausgabe")]
            Keiner,
            [Description("Drucken")]
            Drucken,
            [Description("Mailen")]
            Mailen,
            [Description("Faxen")]
            Faxen,
            [Description("Speichern")]
            Speichern
        }

        private readonly cylatroListViewEx lvOffenePosten = new cylatroListViewEx { Dock = DockStyle.Fill, Name = "lvOffenePosten" };
        private OffenePostenListViewModel? _viewModel;

        public OffenePostenListView()
        {
            Controls.Add(lvOffenePosten);
            // The Mahnstopp column is built separately so that MahnstoppValueMappings.Apply can
            // receive it, with the texts Nein and Ja, before it joins the header list.
            var mahnstopp = Spalte(9, "Mahnstopp", "nMahnstopp");
            MahnstoppValueMappings.Apply(mahnstopp, "Nein", "Ja");
            lvOffenePosten.setListViewHeader(new List<cylatroListViewExHeader>
            {
                Spalte(1, "Rechnungsnr.", "cRechnungsNr"), Spalte(2, "Kundennr.", "cKundenNr"), Spalte(3, "Name", "cName"),
                Spalte(4, "Erstellt", "dErstellt"), Spalte(5, "Zahlungsziel", "dZahlungsziel"), Spalte(6, "Brutto", "fBrutto"),
                Spalte(7, "Offen", "fOffen"), Spalte(8, "Mahnstufe", "nMahnstufe"), mahnstopp
            });
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OffenePostenListViewModel? ViewModel
        {
            get => _viewModel;
            set
            {
                // Unsubscribing first keeps a replaced model from still refilling this list.
                if (_viewModel != null)
                    _viewModel.PostenChanged -= OnPostenChanged;
                _viewModel = value;
                if (_viewModel != null)
                    _viewModel.PostenChanged += OnPostenChanged;
                // Fills the list for the new model without waiting for its next event.
                OnPostenChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The open items selected in the list.
        /// </summary>
        public IReadOnlyList<cylatroLvoffeneposten> AusgewaehltePosten =>
            lvOffenePosten.SelectedCYLATROObjects.OfType<cylatroLvoffeneposten>().ToList();

        public void SelectAll() => lvOffenePosten.SelectAll(false);

        private void OnPostenChanged(object? sender, EventArgs e)
        {
            // Posten builds a new filtered list on each read. The cast lets it and the empty
            // fallback share one type.
            lvOffenePosten.setDataObjectList((IEnumerable<cylatroObject>?)_viewModel?.Posten ?? Enumerable.Empty<cylatroObject>());
            lvOffenePosten.refreshData(false);
        }

        /// <summary>
        /// Fixed column of width 110 that the user cannot remove.
        /// </summary>
        private static cylatroListViewExHeader Spalte(int nHeaderId, string cName, string cSpalte)
        {
            return new cylatroListViewExHeader(nHeaderId, 0, cName, cSpalte) { Removable = false, Size = 110 };
        }
    }
}
