/*
 * Presents one settlement record as an observable row for a list view. The constructor copies the
 * entity's columns into backing fields once and keeps no reference to the entity. Integer flags
 * become bools, and the key columns become plain auto-properties. Each displayed property's setter
 * ignores a write of the value it already holds and otherwise raises a change notification through
 * OnPropertyChanged. Equality and hashing use only kAbrechnung, so two items built from rows with
 * the same key count as the same item in sets and dictionaries, whatever their other values.
 */
using melveFen.Properties;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.DbaLayer.TorveTo.Entity;
using CYLATRO.Shared.Patterns.Observable;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.TorveTo.Models.Abrechnung;
public class AbrechnungItem : ObservableObject, IListViewCustomRendering, IEquatable<AbrechnungItem>
{
    private DateTime? _abrechnungBis;
    private string _abrechnungsNummer;
    private DateTime? _abrechnungVon;
    private bool _aktiveAbrechnung;
    private string _anmerkung;
    private bool _auftragErstellt;
    private DateTime? _auftragErstelltAm;
    private string _bearbeiter;
    private string _händler;
    private string _nachname;
    private string _vorname;
    public AbrechnungItem(AbrechnungEntity entity)
    {
        kAbrechnung = entity.kAbrechnung;
        _händler = entity.cHaendler;
        _vorname = entity.cVorname;
        _nachname = entity.cName;
        _bearbeiter = entity.cBenutzer;
        _abrechnungsNummer = entity.cAbrechnungsNummer;
        _anmerkung = entity.cAnmerkung;
        _abrechnungVon = entity.dAbrechnungVon;
        _abrechnungBis = entity.dAbrechnungBis;
        _auftragErstelltAm = entity.dAuftragErstellt;
        // Only a stored value of exactly 1 gives true; 0, 2 or any other value gives false, and
        // the same holds for the order flag on the next line.
        _aktiveAbrechnung = entity.nAktiveAbrechnung == 1;
        _auftragErstellt = entity.nAuftragErstellt == 1;
        // This key is nullable, unlike kLieferant and kKunde, so callers must handle an item with
        // no value here.
        kBestellung = entity.kBestellung;
        kLieferant = entity.kFulfillmentLieferant;
        kKunde = entity.kKunde;
    }

    [ListViewColumn("Händler", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_Haendler")]
    public string Händler
    {
        get => _händler;
        set
        {
            // An unchanged value returns early, so a no-op write raises no notification; string
            // Equals compares ordinally and is case-sensitive, so "Müller" and "müller" count as a
            // change.
            if (value.Equals(_händler))
                return;
            _händler = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Vorname", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_Vorname")]
    public string Vorname
    {
        get => _vorname;
        set
        {
            if (value.Equals(_vorname))
                return;
            _vorname = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Nachname", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_Nachname")]
    public string Nachname
    {
        get => _nachname;
        set
        {
            if (value.Equals(_nachname))
                return;
            _nachname = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Bearbeiter", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_Bearbeiter")]
    public string Bearbeiter
    {
        get => _bearbeiter;
        set
        {
            if (value.Equals(_bearbeiter))
                return;
            _bearbeiter = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Abrechnungsnummer", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_Abrechnungsnummer")]
    public string AbrechnungsNummer
    {
        get => _abrechnungsNummer;
        set
        {
            if (value.Equals(_abrechnungsNummer))
                return;
            _abrechnungsNummer = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Kommentar", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_Anmerkung")]
    public string Anmerkung
    {
        get => _anmerkung;
        set
        {
            if (value.Equals(_anmerkung))
                return;
            _anmerkung = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Abrechnung von", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_AbrechnungVon")]
    public DateTime? AbrechnungVon
    {
        get => _abrechnungVon;
        set
        {
            // Nullable Equals treats two nulls as equal, so clearing a date that is already empty
            // raises nothing, and equal dates with values also return early.
            if (value.Equals(_abrechnungVon))
                return;
            _abrechnungVon = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Abrechnung bis", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_AbrechnungBis")]
    public DateTime? AbrechnungBis
    {
        get => _abrechnungBis;
        set
        {
            if (value.Equals(_abrechnungBis))
                return;
            _abrechnungBis = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Auftrag erstellt am", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_AuftragErstelltAm")]
    public DateTime? AuftragErstelltAm
    {
        get => _auftragErstelltAm;
        set
        {
            if (value.Equals(_auftragErstelltAm))
                return;
            _auftragErstelltAm = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Laufende Abrechnung", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_LaufendeAbrechnung")]
    public bool AktiveAbrechnung
    {
        get => _aktiveAbrechnung;
        set
        {
            // Bool equality is a plain value check; for example, writing true to an already active
            // settlement sends no notification.
            if (value.Equals(_aktiveAbrechnung))
                return;
            _aktiveAbrechnung = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Auftrag erstellt", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungItem_ColumnName_AuftragErstellt")]
    public bool AuftragErstellt
    {
        get => _auftragErstellt;
        set
        {
            if (value.Equals(_auftragErstellt))
                return;
            _auftragErstellt = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// This key is the item's whole identity for Equals and GetHashCode; changing it while the item
    /// is in a hash-based collection leaves the item under its old hash, where lookups no longer
    /// find it.
    /// </summary>
    public int kAbrechnung { get; set; }

    public int kLieferant { get; set; }

    public int kKunde { get; set; }

    public int? kBestellung { get; set; }

    /// <summary>
    /// Meets the IListViewCustomRendering contract without changing how the row is drawn.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
    }

    /// <summary>
    /// CallerMemberName makes the compiler pass the calling property's name, so each setter can
    /// call this method with no argument.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        RaisePropertiesChanged(propertyName);
    }

    public bool Equals(AbrechnungItem other)
    {
        if (other is null)
        {
            return false;
        }
        // Only the key is compared, so two items with equal kAbrechnung are equal even if names,
        // dates or flags differ.
        return other.kAbrechnung == kAbrechnung;
    }

    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }
        if (obj is AbrechnungItem cObj)
        {
            return this.Equals(cObj);
        }
        // An object of another type falls back to reference identity.
        return ReferenceEquals(this, obj);
    }

    public override int GetHashCode()
    {
        // The key itself is the hash, which matches Equals: equal keys give equal hashes.
        return kAbrechnung;
    }
}
