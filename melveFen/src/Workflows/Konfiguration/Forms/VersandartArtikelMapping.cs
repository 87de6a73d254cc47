/*
 * One editable grid row that maps a shipping method and an optional weight limit to an article,
 * used by the mapping dialog's controller. Versandart, Gewicht and Artikelnummer raise change
 * notifications through SetField, while kArtikel is a plain property. The SelectArtikel column is
 * a list-view action that calls back into the controller, which then fills the article number and
 * key. BeforeEdit and BeforeRender control how the Versandart column can be edited.
 */
namespace melveFen.Workflows.Konfiguration.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using prireTec.classes.solsaTec;

    using static melveFen.Workflows.Aktionen.DraderioAktionVersandkostenAbrechnungsPosition;

    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Common.Forms.ListView.Common.EditModes;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;
    using CYLATRO.Shared.Patterns.Observable;

    public class VersandartArtikelMapping : ObservableObject,
        IListViewCustomEditing,
        IListViewCustomRendering
    {
        /// <summary>
        /// Array copy of the choices taken at construction, so later changes to the passed list do
        /// not reach the row.
        /// </summary>
        private readonly Versandart[] _versandArten;

        private Versandart _versandart;

        private string _artikelnummer;

        private double? _gewicht;

        private readonly Action<VersandartArtikelMapping> _selectArtikel;

        public VersandartArtikelMapping(List<Versandart> versandArten, Action<VersandartArtikelMapping> selectArtikel)
        {
            if (versandArten == null)
            {
                throw new ArgumentNullException("versandArten");
            }

            if (selectArtikel == null)
            {
                throw new ArgumentNullException("selectArtikel");
            }

            this._selectArtikel = selectArtikel;
            this._versandArten = versandArten.ToArray();
            // Defaults to the first choice. An empty list throws IndexOutOfRangeException here.
            this.Versandart = this._versandArten[0];
            this.SelectArtikel = ListViewActionFactory.FromAction("Artikel auswählen", this.SelectArtikelAction);
        }

        [ListViewColumn("Versandart", DisplayIndex = 0)]
        public Versandart Versandart
        {
            get
            {
                return this._versandart;
            }

            set
            {
                // The property name is passed as a string, so renaming the property needs this
                // text changed too.
                SetField(ref this._versandart, value, "Versandart");
            }
        }

        /// <summary>
        /// Null marks the default row for its shipping method; the controller allows one such row
        /// per method.
        /// </summary>
        [ListViewColumn("Versandgewicht bis [kg]", DisplayIndex = 1, IsEditable = true)]
        public double? Gewicht
        {
            get
            {
                return this._gewicht;
            }

            set
            {
                SetField(ref this._gewicht, value, "Gewicht");
            }
        }

        [ListViewColumn("Artikelnummer", DisplayIndex = 2, IsEditable = false, FillsFreeSpace = true)]
        public string Artikelnummer
        {
            get
            {
                return this._artikelnummer;
            }

            set
            {
                SetField(ref this._artikelnummer, value, "Artikelnummer");
            }
        }

        /// <summary>
        /// Column with an empty header that shows the action opening the article picker.
        /// </summary>
        [ListViewColumn("", DisplayIndex = 3, IsEditable = false, FillsFreeSpace = true)]
        public IListViewAction SelectArtikel { get; private set; }

        /// <summary>
        /// Derived from the current shipping method's Id, so it changes whenever Versandart
        /// changes.
        /// </summary>
        public int kVersandArt
        {
            get
            {
                return this._versandart.Id;
            }
        }

        /// <summary>
        /// Zero means no article chosen, which the controller checks. Setting it raises no change
        /// notification.
        /// </summary>
        public int kArtikel { get; set; }

        /// <summary>
        /// A row still at Empty may pick any choice including Empty. Once a method is set, Empty is
        /// no longer offered, so the method can be changed but not cleared.
        /// </summary>
        public void BeforeEdit(ListViewBeforeEditArgs args)
        {
            if (args.ColumnName == "Versandart")
            {
                var availible = this.Versandart == melveFen.Workflows.Konfiguration.Forms.Versandart.Empty ? this._versandArten : this._versandArten.Where(v => v != melveFen.Workflows.Konfiguration.Forms.Versandart.Empty);
                args.EditMode = new RestrictedValuesEditMode(availible);
            }
        }

        public void BeforeRender(ListViewRenderArgs args)
        {
            if (args.ColumnName == "Versandart")
            {
                // Makes the Versandart column editable at render time; its column attribute does
                // not set IsEditable.
                args.IsEditable = true;
            }
        }

        /// <summary>
        /// Hands this row to the controller's callback, which writes the chosen article into it.
        /// </summary>
        private void SelectArtikelAction()
        {
            this._selectArtikel(this);
        }
    }
}
