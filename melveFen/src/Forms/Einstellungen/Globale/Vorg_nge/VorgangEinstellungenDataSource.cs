/*
 * Exposes process settings as flat bindable properties for a settings form, each of which reads
 * and writes a field on the WawiOptions object supplied to the constructor. Most properties go
 * through the base class helpers GetWrapped and SetWrapped with a selector lambda.
 * LieferzeitenTage is the exception: it uses Get and Set and converts between decimal and int.
 */
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale.Vorgänge;

internal sealed class VorgangEinstellungenDataSource : WrappedDataSourceBase
{
    private readonly EBayOptions _eBayOptions;
    private readonly WawiOptions _wawiOptions;

    /// <summary>
    /// Stores both option objects by reference with no null check. Every property later works
    /// directly on these instances, so the caller sees every change in its own objects.
    /// </summary>
    public VorgangEinstellungenDataSource(WawiOptions wawiOptions, EBayOptions eBayOptions)
    {
        _wawiOptions = wawiOptions;
        _eBayOptions = eBayOptions;
    }

    /// <summary>
    /// Getter and setter name the same member in one selector lambda, so the read and the write
    /// cannot drift apart.
    /// </summary>
    public string AuftragPositionBeschreibung
    {
        get => GetWrapped<WawiOptions, string>(_wawiOptions, options => options.AuftragPositionBeschreibung);
        set => SetWrapped<WawiOptions, string>(_wawiOptions, options => options.AuftragPositionBeschreibung, value);
    }

    /// <summary>
    /// Passed through as decimal, with no rounding or range check here.
    /// </summary>
    public decimal AuftragZusatzgewicht
    {
        get => GetWrapped<WawiOptions, decimal>(_wawiOptions, options => options.AuftragZusatzgewicht);
        set => SetWrapped<WawiOptions, decimal>(_wawiOptions, options => options.AuftragZusatzgewicht, value);
    }

    public bool POSVorgaengeAnzeigen
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.POSVorgaengeAnzeigen);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.POSVorgaengeAnzeigen, value);
    }

    public string VerhaltenAdressAenderung
    {
        get => GetWrapped<WawiOptions, string>(_wawiOptions, options => options.VerhaltenAdressAenderung);
        set => SetWrapped<WawiOptions, string>(_wawiOptions, options => options.VerhaltenAdressAenderung, value);
    }

    public bool VerkaufAuftragsdetailsHinweiseNurBeiFehlernAnzeigen
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.VerkaufAuftragsdetailsHinweiseNurBeiFehlernAnzeigen);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.VerkaufAuftragsdetailsHinweiseNurBeiFehlernAnzeigen, value);
    }

    public bool FIFOReservieren
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.FIFOReservieren);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.FIFOReservieren, value);
    }

    public bool EingangsrechnungenNutzen
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.EingangsrechnungenNutzen);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.EingangsrechnungenNutzen, value);
    }

    public bool PDFsAnRechnungSpeichern
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.PDFsAnRechnungSpeichern);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.PDFsAnRechnungSpeichern, value);
    }

    public bool LieferantenbestellungFreigeben
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.LieferantenbestellungFreigeben);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.LieferantenbestellungFreigeben, value);
    }

    public bool LieferzeitenAutoPflegen
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.LieferzeitenAutoPflegen);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.LieferzeitenAutoPflegen, value);
    }

    /// <summary>
    /// Shown as decimal, presumably for a numeric input control, but stored as an int on
    /// WawiOptions.
    /// </summary>
    public decimal LieferzeitenTage
    {
        get => Get(() => _wawiOptions.LieferzeitenTage);
        // Both the current value, read back through the getter, and the incoming value are cast to
        // int before Set is called, so fractions are truncated toward zero. For example, 3.9
        // becomes 3 and -2.5 becomes -2. A decimal outside the int range makes the cast throw
        // OverflowException.
        set => Set(v => _wawiOptions.LieferzeitenTage = v, (int)LieferzeitenTage, (int)value);
    }

    public bool ShippingLabelsInDruckreihenfolgeEinbeziehen
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.ShippingLabelsInDruckreihenfolgeEinbeziehen);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.ShippingLabelsInDruckreihenfolgeEinbeziehen, value);
    }

    public bool UstIdPruefenMitAdresse
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.UstIdPruefenMitAdresse);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.UstIdPruefenMitAdresse, value);
    }

    /// <summary>
    /// Like the other flags, this has no dependency on any other setting in this class.
    /// </summary>
    public bool VersandPicklistenFehlerhafteLoeschenBeiAuslieferung
    {
        get => GetWrapped<WawiOptions, bool>(_wawiOptions, options => options.VersandPicklistenFehlerhafteLoeschenBeiAuslieferung);
        set => SetWrapped<WawiOptions, bool>(_wawiOptions, options => options.VersandPicklistenFehlerhafteLoeschenBeiAuslieferung, value);
    }
}
