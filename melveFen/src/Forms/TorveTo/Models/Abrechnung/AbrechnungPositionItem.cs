/*
 * Presents one settlement position as an observable list row that also carries a note through
 * IHinweisItem. Unlike AbrechnungItem, it keeps the entity it was built from. Init copies that
 * entity's columns into backing fields and builds an AbrechnungPositionKey from kAbrechnungPos.
 * Reset later reruns Init on the same entity and raises one notification for all properties, which
 * discards edits made through the setters. Setters skip unchanged values and otherwise notify
 * through OnPropertyChanged. Equality and hashing follow the key's kAbrechnungPosition, with 0
 * used when the key is null.
 */
using melveFen.Forms.TorveTo.Models.Hinweis;
using melveFen.Properties;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.DbaLayer.TorveTo.Entity;
using CYLATRO.Shared.Patterns.Observable;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.TorveTo.Models.Abrechnung;
public class AbrechnungPositionItem : ObservableObject, IHinweisItem, IEquatable<AbrechnungPositionItem>
{
    /// <summary>
    /// The source entity is held so that Reset can reload from it; Reset reads whatever the entity
    /// holds at the time of the call.
    /// </summary>
    private readonly AbrechnungPositionenEntity _entity;
    private int _abrechnungPos;
    private decimal _anzahl;
    private string _artikelnummer;
    private string _beschreibung;
    private string _einheit;
    private string _hinweis;
    private decimal _mwst;
    private decimal _rabatt;
    /// <summary>
    /// The three totals are nullable and are only read from the entity, never computed from count,
    /// price or discount in this class.
    /// </summary>
    private decimal? _vkBruttoGesamt;
    private decimal? _vkBruttoGesamtNachRabatt;
    private decimal _vkButto;
    private decimal _vkNetto;
    private decimal? _vkNettoGesamt;
    public AbrechnungPositionItem(AbrechnungPositionenEntity entity)
    {
        _entity = entity;
        // Init assigns the backing fields directly, so building an item raises no change
        // notifications.
        Init(entity);
    }

    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }
        if (obj is AbrechnungPositionItem cObj)
        {
            return this.Equals(cObj);
        }
        return ReferenceEquals(this, obj);
    }

    public override int GetHashCode()
    {
        // Items whose key is null all hash to 0, and Equals also treats them as equal to each
        // other.
        return AbrechnungsPostionId;
    }

    private void Init(AbrechnungPositionenEntity entity)
    {
        _anzahl = entity.fAnzahl;
        _einheit = entity.cEinheit;
        _artikelnummer = entity.cArtikelnummer;
        _beschreibung = entity.cBezeichnung;
        _vkNetto = entity.fVkNetto;
        _mwst = entity.fMwSt;
        _vkButto = entity.fVkBrutto;
        _rabatt = entity.fRabatt;
        _vkBruttoGesamt = entity.fVkBruttoGesamt;
        _vkNettoGesamt = entity.fVkNettoGesamt;
        _vkBruttoGesamtNachRabatt = entity.fVkBruttoGesamtNachRabatt;
        // AbrechnungPos and the key both start from kAbrechnungPos, but they are separate from
        // then on: setting AbrechnungPos does not update the key, and equality follows only the
        // key.
        _abrechnungPos = entity.kAbrechnungPos;
        _hinweis = entity.cHinweis;

        // Each Init call, including each Reset, replaces the key with a new object built from the
        // entity's kAbrechnungPos.
        AbrechnungPositionKey = new AbrechnungPositionKey(entity.kAbrechnungPos);
    }

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        RaisePropertiesChanged(propertyName);
    }

    [ListViewColumn("Artikelnummer", IsEditable = false, DisplayIndex = 1)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_Artikelnummer")]
    public string Artikelnummer
    {
        get => _artikelnummer;
        set
        {
            // An unchanged value returns early with no notification; the string comparison is
            // ordinal and case-sensitive.
            if (value.Equals(_artikelnummer))
                return;
            _artikelnummer = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Beschreibung", IsEditable = false, DisplayIndex = 2)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_Beschreibung")]
    public string Beschreibung
    {
        get => _beschreibung;
        set
        {
            if (value.Equals(_beschreibung))
                return;
            _beschreibung = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Anzahl", IsEditable = false, DisplayIndex = 3)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_Anzahl")]
    public decimal Anzahl
    {
        get => _anzahl;
        set
        {
            // Decimal equality ignores scale, so assigning 2.50 when 2.5 is stored counts as
            // unchanged and raises nothing; the same applies to the price, tax and discount
            // setters.
            if (value.Equals(_anzahl))
                return;
            _anzahl = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Einheit", IsEditable = false, DisplayIndex = 4)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_Einheit")]
    public string Einheit
    {
        get => _einheit;
        set
        {
            if (value.Equals(_einheit))
                return;
            _einheit = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Netto-VK", IsEditable = false, DisplayIndex = 5)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_NettoVk")]
    public decimal VkNetto
    {
        get => _vkNetto;
        set
        {
            if (value.Equals(_vkNetto))
                return;
            _vkNetto = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Steuersatz in %", IsEditable = false, DisplayIndex = 6)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_SteuersatzInProzent")]
    public decimal Mwst
    {
        get => _mwst;
        set
        {
            if (value.Equals(_mwst))
                return;
            _mwst = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Brutto-VK", IsEditable = false, DisplayIndex = 7)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_ButtoVk")]
    public decimal VkButto
    {
        get => _vkButto;
        set
        {
            if (value.Equals(_vkButto))
                return;
            _vkButto = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Rabatt", IsEditable = false, DisplayIndex = 8)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_Rabatt")]
    public decimal Rabatt
    {
        get => _rabatt;
        set
        {
            if (value.Equals(_rabatt))
                return;
            _rabatt = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Netto-VK gesamt", IsEditable = false, DisplayIndex = 9)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_NettoVkGesamt")]
    public decimal? VkNettoGesamt
    {
        get => _vkNettoGesamt;
        set
        {
            // Nullable decimal Equals treats null and null as equal, and compares the numbers when
            // both have values; for example, 10.0 against a stored 10 returns early.
            if (value.Equals(_vkNettoGesamt))
                return;
            _vkNettoGesamt = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Brutto-VK gesamt", IsEditable = false, DisplayIndex = 10)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_BruttoVKGesamt")]
    public decimal? VkBruttoGesamt
    {
        get => _vkBruttoGesamt;
        set
        {
            if (value.Equals(_vkBruttoGesamt))
                return;
            _vkBruttoGesamt = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Brutto-VK gesamt nach Rabatt", IsEditable = false, DisplayIndex = 11)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_BruttoVKGesamtNachRabatt")]
    public decimal? VkBruttoGesamtMitRabatt
    {
        get => _vkBruttoGesamtNachRabatt;
        set
        {
            if (value.Equals(_vkBruttoGesamtNachRabatt))
                return;
            _vkBruttoGesamtNachRabatt = value;
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Hinweis", IsEditable = false, DisplayIndex = 12, FillsFreeSpace = true)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungPositionItem_ColumnName_Hinweis")]
    public string Hinweis
    {
        get => _hinweis;
        set
        {
            // Edits to the note only change this item and raise a notification; nothing in this
            // class writes them back to the entity.
            if (value.Equals(_hinweis))
                return;
            _hinweis = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// This class never invokes the action; it stays null unless something assigns it.
    /// </summary>
    public Action SaveHinweisAction { get; set; }

    /// <summary>
    /// Because the setter is public, replacing the key changes the item's identity and hash;
    /// setting it to null makes the item equal to every other keyless item.
    /// </summary>
    public AbrechnungPositionKey AbrechnungPositionKey { get; set; }

    public int AbrechnungPos
    {
        get => _abrechnungPos;
        set
        {
            // The int comparison skips notification when the position number does not change.
            if (value == _abrechnungPos)
                return;
            _abrechnungPos = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The 0 fallback keeps Equals and GetHashCode from throwing when no key is set.
    /// </summary>
    private int AbrechnungsPostionId => AbrechnungPositionKey != null ? AbrechnungPositionKey.kAbrechnungPosition : 0;

    public bool Equals(AbrechnungPositionItem other)
    {
        if (other is null)
        {
            return false;
        }
        // Only position ids are compared; the displayed values play no part.
        return AbrechnungsPostionId == other.AbrechnungsPostionId;
    }

    /// <summary>
    /// Overwrites every field with the stored entity's values and creates a fresh key, which undoes
    /// setter changes; because Init assigns fields directly, no per-property notifications fire
    /// before the single one below.
    /// </summary>
    public void Reset()
    {
        Init(_entity);
        // An empty property name tells listeners that all properties changed, so a single
        // notification refreshes every field.
        OnPropertyChanged(string.Empty);
    }
}
