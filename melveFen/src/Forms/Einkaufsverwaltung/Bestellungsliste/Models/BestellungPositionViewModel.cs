/*
 * Wraps one order-position entity as a row for the list view, reading and writing the entity
 * directly and keeping no values of its own. Read-only columns pass entity fields through. The
 * four confirmation properties write into the entity and raise BestellungPositionChanged only when
 * the new value differs from the stored one. BeforeRender colours the delivered-quantity cell by
 * comparing it with the ordered quantity. BeforeEdit picks the cell editor for three of the
 * editable columns. Equality and hashing look only at BestellungPosId, so two wrappers around the
 * same position id count as the same row in sets and dictionaries.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Einkaufsverwaltung.Resources;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models
{
    public class BestellungPositionViewModel : IListViewCustomRendering, IEquatable<BestellungPositionViewModel>, IListViewCustomEditing
    {
        /// <summary>
        /// Every getter reads this entity and every setter writes into it, so changes made through
        /// the grid show up in whatever else holds the same entity instance.
        /// </summary>
        private readonly BestellPositionenEntity _bestellPositionenEntity;

        /// <summary>
        ///     Ereignis, das eintritt, wenn sich eine Position ändert.
        /// </summary>
        public event EventHandler BestellungPositionChanged;

        /// <summary>
        ///     Löst das <see cref="BestellungPositionChanged" />-Ereignis aus.
        /// </summary>
        private void RaiseBestellungPositionChanged()
        {
            // The null-conditional call makes raising with no subscribers do nothing; the sender
            // is this view model, not the entity.
            BestellungPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The entity is stored without a null check, so a null argument only fails later, with a
        /// NullReferenceException on the first property access.
        /// </summary>
        public BestellungPositionViewModel(BestellPositionenEntity bestellPositionenEntity)
        {
            _bestellPositionenEntity = bestellPositionenEntity;
        }

        public int BestellungId => _bestellPositionenEntity.kBestellung;

        public int BestellungPosId => _bestellPositionenEntity.kBestellungPos;

        public int ArtikelId => _bestellPositionenEntity.kArtikel;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Artikelnummer")]
        [ListViewColumn("ArtNr.", DisplayIndex = 1, Width = 120, Sortable = true)]
        public string ArtNr => _bestellPositionenEntity.cArtNr;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant_Artikelnummer")]
        [ListViewColumn("Lief. ArtNr.", DisplayIndex = 2, Width = 124, Sortable = true)]
        public string LieferantenArtNr => _bestellPositionenEntity.cLieferantenArtNr;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Artikelname")]
        [ListViewColumn("Name", DisplayIndex = 3, Width = 241, Sortable = true)]
        public string Name => _bestellPositionenEntity.cName;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant_Artikelname")]
        [ListViewColumn("Name beim Lieferanten", DisplayIndex = 11, Width = 241, Sortable = true)]
        public string NameLief => _bestellPositionenEntity.cNameLief;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_MwSt")]
        [ListViewColumn("MwSt", DisplayIndex = 4, Width = 85, Sortable = true, ValueType = ListViewValueType.Decimal)]
        public decimal UST => _bestellPositionenEntity.fUST;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Menge")]
        [ListViewColumn("Menge", DisplayIndex = 5, Width = 66, Sortable = true, ValueType = ListViewValueType.Number)]
        public decimal Menge => _bestellPositionenEntity.fMenge;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bereits_Geliefert")]
        [ListViewColumn("Bereits geliefert", DisplayIndex = 6, Width = 84, Sortable = true, ValueType = ListViewValueType.Number)]
        public decimal MengeGeliefert => _bestellPositionenEntity.fMengeGeliefert;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto")]
        [ListViewColumn("EK Netto", DisplayIndex = 7, Width = 55, Sortable = true, ValueType = ListViewValueType.Decimal)]
        public decimal EKNetto => _bestellPositionenEntity.fEKNetto;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto_Durchschnitt")]
        [ListViewColumn("EK Netto Ø", DisplayIndex = 8, Width = 66, Sortable = true, ValueType = ListViewValueType.Decimal)]
        public decimal EKNettoArtikel => _bestellPositionenEntity.fEKNettoArtikel;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto_Gesamt")]
        [ListViewColumn("EK Netto Gesamt", DisplayIndex = 9, Width = 95, Sortable = true, ValueType = ListViewValueType.Decimal)]
        public decimal EkNettoGesamt => _bestellPositionenEntity.fEkNettoGesamt ?? 0;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Hinweis")]
        [ListViewColumn("Hinweis", DisplayIndex = 13, Width = 300, Sortable = true)]
        public string Hinweis => _bestellPositionenEntity.cHinweis;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferdatum")]
        [ListViewColumn("Lieferdatum", DisplayIndex = 10, Width = 57, Sortable = true, ValueType = ListViewValueType.Date)]
        public DateTime? Lieferdatum => _bestellPositionenEntity.dLieferdatum;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Typ")]
        [ListViewColumn("Typ", Sortable = true, Visibility = ListViewColumnVisibility.Hide)]
        public string PosTyp => _bestellPositionenEntity.nPosTyp != null && cylatroLieferantenbestellungpos.PosTypeList.TryGetValue((cylatroLieferantenbestellungposBase.Positionstypen)_bestellPositionenEntity.nPosTyp, out string posTyp) ? posTyp : string.Empty;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_HAN")]
        [ListViewColumn("HAN", DisplayIndex = 12, Width = 150, Sortable = true)]
        public string HAN => _bestellPositionenEntity.cHAN;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Kommentar")]
        [ListViewColumn("Kommentar", Visibility = ListViewColumnVisibility.Hide, Sortable = true)]
        public string Kommentar => _bestellPositionenEntity.cKommentar;


        /// <summary>
        ///     Bestätigtes voraussichtliches Lieferdatum
        /// </summary>
        [Display(ResourceType = typeof(Beschaffungsverwaltung.Resources.EinkaufResources), Name = "ListViewColumn_Bestaetigtes_Lieferdatum")]
        [ListViewColumn("BestaetigtesLieferdatum", DisplayIndex = 13, Width = 57, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_DATETIME, IsEditable = true)]
        public DateTime? BestaetigtesLieferdatum
        {
            get => _bestellPositionenEntity.dBestaetigtesLieferdatum;
            set
            {
                // Comparing first keeps the event quiet when the grid writes back an unchanged
                // value. The lifted == on DateTime? treats null and null as equal, and null and
                // any date as different.
                if (_bestellPositionenEntity.dBestaetigtesLieferdatum == value)
                {
                    return;
                }

                _bestellPositionenEntity.dBestaetigtesLieferdatum = value;
                // The event is raised only after the entity has been updated, so handlers already
                // read the new value.
                RaiseBestellungPositionChanged();
            }
        }

        /// <summary>
        ///     Bestätigte Menge
        /// </summary>
        [Display(ResourceType = typeof(Beschaffungsverwaltung.Resources.EinkaufResources), Name = "ListViewColumn_Bestaetigte_Menge")]
        [ListViewColumn("BestaetigteMenge", DisplayIndex = 6, Width = 66, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_NUMERIC, IsEditable = true)]
        public decimal? BestaetigteMenge
        {
            get => _bestellPositionenEntity.fBestaetigteMenge;
            set
            {
                // Decimal equality is numeric, so entering 5.00 over a stored 5.0 counts as no
                // change and raises nothing, while clearing a value to null does count as a
                // change.
                if (_bestellPositionenEntity.fBestaetigteMenge == value)
                {
                    return;
                }

                _bestellPositionenEntity.fBestaetigteMenge = value;
                RaiseBestellungPositionChanged();
            }
        }

        /// <summary>
        ///     Gibt an, ob die Position bestätigt wurde.
        /// </summary>
        [Display(ResourceType = typeof(Beschaffungsverwaltung.Resources.EinkaufResources), Name = "ListViewColumn_Position_Bestaetigt")]
        [ListViewColumn("PositionBestaetigt", DisplayIndex = 17, Width = 66, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_BOOLEAN, IsEditable = true)]
        public bool? PositionBestaetigt
        {
            get => _bestellPositionenEntity.nPositionBestaetigt;
            set
            {
                // The value has three states. A move from null to false is a change and raises the
                // event, even though both may look unchecked to a user.
                if (_bestellPositionenEntity.nPositionBestaetigt == value)
                {
                    return;
                }

                _bestellPositionenEntity.nPositionBestaetigt = value;
                RaiseBestellungPositionChanged();
            }
        }

        /// <summary>
        ///     Bestätigter Preis
        /// </summary>
        [Display(ResourceType = typeof(Beschaffungsverwaltung.Resources.EinkaufResources), Name = "ListViewColumn_Bestaetigter_Preis")]
        [ListViewColumn("BestaetigterPreis", DisplayIndex = 9, Width = 55, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_DECIMAL, IsEditable = true)]
        public decimal? BestaetigterPreis
        {
            get => _bestellPositionenEntity.fBestaetigterPreis;
            set
            {
                if (_bestellPositionenEntity.fBestaetigterPreis == value)
                {
                    return;
                }

                _bestellPositionenEntity.fBestaetigterPreis = value;
                RaiseBestellungPositionChanged();
            }
        }
        
        /// <summary>
        /// Only the MengeGeliefert cell is coloured. For every other column, and for delivered
        /// amounts that match no branch, args.BackgroundColor is left as it arrived.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
            if (args.ColumnName == nameof(MengeGeliefert))
            {
                // With Menge 10: a delivered amount of 4 gives LightYellow, 10 gives LightGreen,
                // and 12 gives Orange. A delivered amount of 0 matches no branch and gets no
                // colour. If Menge is also 0, the amounts are equal and the cell turns LightGreen.
                if (MengeGeliefert < Menge && MengeGeliefert > 0)
                {
                    args.BackgroundColor = System.Drawing.Color.LightYellow;
                }
                else if (MengeGeliefert == Menge)
                {
                    args.BackgroundColor = System.Drawing.Color.LightGreen;
                }
                else if (MengeGeliefert > Menge)
                {
                    args.BackgroundColor = System.Drawing.Color.Orange;
                }
            }
        }

        public bool Equals(BestellungPositionViewModel other)
        {
            if (other is null)
            {
                return false;
            }

            // After the null check, the reference test is a shortcut. The id comparison below
            // gives the same result for the same instance.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two wrappers are equal when their entities carry the same kBestellungPos, even if
            // every other field differs. Each int is boxed and compared through the static
            // object.Equals.
            return Equals(BestellungPosId, other.BestellungPosId);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact runtime type must match, so an instance of a derived class never equals a
            // base instance. This keeps the comparison symmetric.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((BestellungPositionViewModel)obj);
        }

        public override int GetHashCode()
        {
            // The hash uses the same id as Equals, so equal wrappers always produce equal hashes.
            return BestellungPosId.GetHashCode();
        }

        /// <summary>
        ///     Wird kurz vor dem Editieren einer Zelle aufgerufen.
        /// </summary>
        /// <param name="args">Argumente über die aktuelle Zelle.</param>
        public void BeforeEdit(ListViewBeforeEditArgs args)
        {
            // Columns not listed here, including PositionBestaetigt and all read-only columns,
            // keep whatever EditMode the args already hold.
            switch (args.ColumnName)
            {
                case nameof(BestaetigteMenge):
                    // The confirmed quantity uses the integer editor rather than the NUMERIC value
                    // type declared in its column attribute, although the property itself is
                    // decimal?.
                    args.EditMode = ListViewEditModeFactory.GetEditMode(ListViewValueType.SingleCellValueTypeType_NUMERIC_INTEGER);
                    break;
                case nameof(BestaetigterPreis):
                    args.EditMode = ListViewEditModeFactory.GetEditMode(ListViewValueType.SingleCellValueTypeType_DECIMAL);
                    break;
                case nameof(BestaetigtesLieferdatum):
                    args.EditMode = ListViewEditModeFactory.GetEditMode(ListViewValueType.SingleCellValueTypeType_DATETIME);
                    break;
            }
        }
    }
}
