/*
 * Wraps one purchase-order position entity so a list view can show and edit it. Read-only columns
 * pass entity fields straight through. The four confirmation properties are editable: they write
 * into the same entity object and raise BestellungPositionChanged, but only when the value really
 * changes. The list view calls BeforeRender to colour the delivered-quantity cell by comparing
 * delivered and ordered amounts, and BeforeEdit to pick editors for three of the editable columns.
 * Equality and hashing depend only on the position id, so edits never change an instance's
 * identity in sets or dictionaries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Classes.ListView;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models
{
    /// <summary>
    ///     Stellt eine Bestellposition dar, die in der Bestellübersicht angezeigt wird.
    /// </summary>
    public class BestellungPositionViewModel : IListViewCustomRendering, IEquatable<BestellungPositionViewModel>, IListViewCustomEditing
    {
        /// <summary>
        /// Every property reads from this one entity, and every setter writes back into it, so
        /// whoever else holds the entity sees the edits at once.
        /// </summary>
        private readonly BestellPositionenEntity _bestellPositionenEntity;
        private const string MengeGeliefertColumn = "Bereits geliefert";
        /// <summary>
        ///     Ereignis, das eintritt, wenn sich eine Position ändert.
        /// </summary>
        public event EventHandler BestellungPositionChanged;

        /// <summary>
        ///     Löst das <see cref="BestellungPositionChanged" />-Ereignis aus.
        /// </summary>
        private void RaiseBestellungPositionChanged()
        {
            // With no subscribers the null-conditional call does nothing, so a setter can change
            // the entity without anyone being notified.
            BestellungPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="BestellungPositionViewModel" /> Klasse.
        /// </summary>
        /// <param name="bestellPositionenEntity">Entitätsobjekt mit den Daten einer Bestellposition.</param>
        public BestellungPositionViewModel(BestellPositionenEntity bestellPositionenEntity)
        {
            // The entity is stored as given, with no null check; a null argument fails only when a
            // property is first read.
            _bestellPositionenEntity = bestellPositionenEntity;
        }


        /// <summary>
        ///     Interne Bestellungsnummer
        /// </summary>
        public int BestellungId => _bestellPositionenEntity.kBestellung;

        /// <summary>
        ///     Interne Bestellposten-Nr.
        /// </summary>
        public int BestellungPosId => _bestellPositionenEntity.kBestellungPos;

        /// <summary>
        ///     Interne Artikel-Nr.
        /// </summary>
        public int ArtikelId => _bestellPositionenEntity.kArtikel;

        /// <summary>
        ///     Artikel-Nr.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Artikelnummer")]
        [ListViewColumn("ArtNr.", DisplayIndex = 1, Width = 120, Sortable = true)]
        public string ArtNr => _bestellPositionenEntity.cArtNr;

        /// <summary>
        ///     Artikelnummer beim Lieferanten
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant_Artikelnummer")]
        [ListViewColumn("Lief. ArtNr.", DisplayIndex = 2, Width = 124, Sortable = true)]
        public string LieferantenArtNr => _bestellPositionenEntity.cLieferantenArtNr;

        /// <summary>
        ///     Artikel-Bezeichnung
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Artikelname")]
        [ListViewColumn("Name", DisplayIndex = 3, Width = 241, Sortable = true)]
        public string Name => _bestellPositionenEntity.cName;

        /// <summary>
        ///     Artikel-Bezeichnung beim Lieferanten
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant_Artikelname")]
        [ListViewColumn("Name beim Lieferanten", DisplayIndex = 14, Width = 241, Sortable = true)]
        public string NameLief => _bestellPositionenEntity.cNameLief;

        /// <summary>
        ///     MwSt-Satz
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_MwSt")]
        [ListViewColumn("MwSt", DisplayIndex = 4, Width = 85, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_DECIMAL)]
        public decimal UST => _bestellPositionenEntity.fUST;

        /// <summary>
        ///     Menge
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Menge")]
        [ListViewColumn("Menge", DisplayIndex = 5, Width = 66, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_NUMERIC)]
        public decimal Menge => _bestellPositionenEntity.fMenge;

        /// <summary>
        ///     Bereits Geliefert
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bereits_Geliefert")]
        [ListViewColumn("Bereits geliefert", DisplayIndex = 7, Width = 84, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_NUMERIC)]
        public decimal MengeGeliefert => _bestellPositionenEntity.fMengeGeliefert;

        /// <summary>
        ///     Einkaufspreis Netto
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto")]
        [ListViewColumn("EK Netto", DisplayIndex = 8, Width = 55, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_DECIMAL)]
        public decimal EKNetto => _bestellPositionenEntity.fEKNetto;

        /// <summary>
        ///     Einkaufspreis Netto Durchschnitt
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto_Durchschnitt")]
        [ListViewColumn("EK Netto Ø", DisplayIndex = 10, Width = 66, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_DECIMAL)]
        public decimal EKNettoArtikel => _bestellPositionenEntity.fEKNettoArtikel;

        /// <summary>
        ///     Einkaufspreis Netto Gesamt
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto_Gesamt")]
        [ListViewColumn("EK Netto Gesamt", DisplayIndex = 11, Width = 95, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_DECIMAL)]
        public decimal EkNettoGesamt => _bestellPositionenEntity.fEkNettoGesamt.GetValueOrDefault();

        /// <summary>
        /// DisplayIndex values set the column order across all properties. The editable confirmed
        /// columns sit beside their counterparts: BestaetigteMenge (6) is between Menge (5) and
        /// Bereits geliefert (7), and BestaetigterPreis (9) is between EK Netto (8) and EK Netto Ø
        /// (10).
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Hinweis")]
        [ListViewColumn("Hinweis", DisplayIndex = 16, Width = 300, Sortable = true)]
        public string Hinweis => _bestellPositionenEntity.cHinweis;

        /// <summary>
        ///     Voraussichtliches Lieferdatum
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferdatum")]
        [ListViewColumn("Lieferdatum", DisplayIndex = 12, Width = 57, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_DATETIME)]
        public DateTime? Lieferdatum => _bestellPositionenEntity.dLieferdatum;

        /// <summary>
        ///     Position-Typ
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Typ")]
        [ListViewColumn("Typ", Visibility = ListViewColumnVisibility.NotVisible, Sortable = true)]
        public string PosTyp
        {
            get
            {
                // A position without a type shows as an empty cell rather than failing on .Value.
                if (_bestellPositionenEntity.nPosTyp == null)
                {
                    return string.Empty;
                }

                // Casting any int to the enum succeeds. A stored number with no entry in
                // PosTypeList fails the TryGetValue lookup and also yields an empty string.
                return prireTec.classes.solsaTec.cylatroLieferantenbestellungpos.PosTypeList.TryGetValue(
                    (prireTec.classes.solsaTec.cylatroLieferantenbestellungposBase.Positionstypen)_bestellPositionenEntity.nPosTyp.Value,
                    out string description)
                    ? description
                    : string.Empty;
            }
        }

        /// <summary>
        ///     HerstellerArtikelnummer
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_HAN")]
        [ListViewColumn("HAN", DisplayIndex = 15, Width = 150, Sortable = true)]
        public string HAN => _bestellPositionenEntity.cHAN;

        /// <summary>
        ///     Kommentar
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Kommentar")]
        [ListViewColumn("Kommentar", Visibility = ListViewColumnVisibility.NotVisible, Sortable = true)]
        public string Kommentar => _bestellPositionenEntity.cKommentar;


        /// <summary>
        ///     Bestätigtes voraussichtliches Lieferdatum
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bestaetigtes_Lieferdatum")]
        [ListViewColumn("BestaetigtesLieferdatum", DisplayIndex = 13, Width = 57, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_DATETIME, IsEditable = true)]
        public DateTime? BestaetigtesLieferdatum
        {
            get => _bestellPositionenEntity.dBestaetigtesLieferdatum;
            set
            {
                // Nullable comparison treats two nulls as equal, so clearing an already empty date
                // raises no change event.
                if (_bestellPositionenEntity.dBestaetigtesLieferdatum == value)
                {
                    return;
                }

                // The entity is updated before the event fires, so handlers already read the new
                // value through the getter.
                _bestellPositionenEntity.dBestaetigtesLieferdatum = value;
                RaiseBestellungPositionChanged();
            }
        }

        /// <summary>
        ///     Bestätigte Menge
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bestaetigte_Menge")]
        [ListViewColumn("BestaetigteMenge", DisplayIndex = 6, Width = 66, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_NUMERIC, IsEditable = true)]
        public decimal? BestaetigteMenge
        {
            get => _bestellPositionenEntity.fBestaetigteMenge;
            set
            {
                // The same no-change guard applies here: setting 5 when 5 is stored, or null when
                // null is stored, returns without notifying.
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
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Position_Bestaetigt")]
        [ListViewColumn("PositionBestaetigt", DisplayIndex = 17, Width = 66, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_BOOLEAN, IsEditable = true)]
        public bool? PositionBestaetigt
        {
            get => _bestellPositionenEntity.nPositionBestaetigt;
            set
            {
                // For the nullable bool, null, true and false are three distinct states, and a
                // change between any two of them raises the event.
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
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bestaetigter_Preis")]
        [ListViewColumn("BestaetigterPreis", DisplayIndex = 9, Width = 55, Sortable = true, ValueType = ListViewValueType.SingleCellValueTypeType_DECIMAL, IsEditable = true)]
        public decimal? BestaetigterPreis
        {
            get => _bestellPositionenEntity.fBestaetigterPreis;
            set
            {
                // A confirmed price that matches the stored value exactly is ignored. Only a
                // different value, or a switch to or from null, notifies subscribers.
                if (_bestellPositionenEntity.fBestaetigterPreis == value)
                {
                    return;
                }

                _bestellPositionenEntity.fBestaetigterPreis = value;
                RaiseBestellungPositionChanged();
            }
        }

        /// <summary>
        ///     Wird kurz vor dem Rendern einer Zelle aufgerufen.
        /// </summary>
        /// <param name="args">Infos über die aktuelle Zelle.</param>
        public void BeforeRender(ListViewRenderArgs args)
        {
            // This matches the column by the resource text from EinkaufResources, while BeforeEdit
            // matches columns by property name.
            if (args.ColumnName == EinkaufResources.ListViewColumn_Bereits_Geliefert)
            {
                // With Menge 10: delivered 4 gives light yellow (partial), 10 gives light green
                // (complete), and 12 gives orange (over-delivered). Delivered 0, or any negative
                // value, matches no branch and leaves the background as it was.
                if (MengeGeliefert < Menge && MengeGeliefert > 0)
                {
                    args.BackgroundColor = Color.LightYellow;
                }
                else if (MengeGeliefert == Menge)
                {
                    args.BackgroundColor = Color.LightGreen;
                }
                else if (MengeGeliefert > Menge)
                {
                    args.BackgroundColor = Color.Orange;
                }
            }
        }

        /// <summary>
        ///     Bestimmt, ob das <see cref="BestellungPositionViewModel" />-Objekt gleich einem anderen
        ///     <see cref="BestellungPositionViewModel" />-Objekt ist.
        /// </summary>
        /// <param name="other"><see cref="BestellungPositionViewModel" />-Objekt, mit dem das aktuelle Objekt verglichen werden soll.</param>
        /// <returns>
        ///     true, wenn das aktuelle <see cref="BestellungPositionViewModel" />-Objekt gleich dem Parameter <paramref name="other" /> ist,
        ///     andernfalls false.
        /// </returns>
        public bool Equals(BestellungPositionViewModel other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two view models count as equal when their position ids match, even if they wrap
            // different entity objects with different field values. The two ints are compared by
            // value through the static object.Equals.
            return Equals(BestellungPosId, other.BestellungPosId);
        }


        /// <summary>
        ///     Bestimmt, ob das <see cref="BestellungPositionViewModel" />-Objekt gleich einem anderen Objekt ist.
        /// </summary>
        /// <param name="obj">Objekt, mit dem das aktuelle <see cref="BestellungPositionViewModel" />-Objekt verglichen werden soll.</param>
        /// <returns>
        ///     true, wenn das aktuelle <see cref="BestellungPositionViewModel" />-Objekt gleich dem Parameter <paramref name="obj" /> ist,
        ///     andernfalls false.
        /// </returns>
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

            // The exact runtime type must match, so an instance of a derived type never equals a
            // base instance with the same id.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast is safe after the type check and hands off to the typed Equals, which
            // compares the ids.
            return Equals((BestellungPositionViewModel)obj);
        }

        /// <summary>
        ///     Gibt den Hashcode für dieses <see cref="BestellungPositionViewModel" />-Objekt zurück.
        /// </summary>
        /// <returns>Der Hashcode.</returns>
        public override int GetHashCode()
        {
            // The hash uses the same id as Equals. Because the id has no setter here, edits
            // through the confirmation setters leave the hash unchanged.
            return BestellungPosId.GetHashCode();
        }

        /// <summary>
        ///     Wird kurz vor dem Editieren einer Zelle aufgerufen.
        /// </summary>
        /// <param name="args">Argumente über die aktuelle Zelle.</param>
        public void BeforeEdit(ListViewBeforeEditArgs args)
        {
            // Cases use property names via nameof. Any other column, including PositionBestaetigt,
            // leaves args.EditMode as the caller supplied it.
            switch (args.ColumnName)
            {
                case nameof(BestaetigteMenge):
                    // The confirmed quantity is edited with the integer numeric mode, not the
                    // NUMERIC type its column attribute declares, even though the property itself
                    // is decimal?.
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
