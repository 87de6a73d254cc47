/*
 * Adapts a cylatroZahlungsabgleichumsatz record to the IZahlungsabgleichUmsatz interface. Each
 * property reads and writes the matching field of the wrapped object directly and keeps no state
 * of its own. Changes made through the adapter are therefore visible on the wrapped instance at
 * once, and the reverse is also true. Only three kinds of property convert values: the amount is
 * rounded to two decimals in both directions, and the booking type and status are cast between
 * enums and the numeric fields.
 */
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich;

internal sealed class ZahlungsabgleichUmsatzAdapter : IZahlungsabgleichUmsatz
{
    /// <summary>
    /// The only state; several adapters over the same record share all values.
    /// </summary>
    private readonly cylatroZahlungsabgleichumsatz _wrappedObject;

    public ZahlungsabgleichUmsatzAdapter(cylatroZahlungsabgleichumsatz wrappedObject)
    {
        _wrappedObject = wrappedObject;
    }

    public int Id
    {
        get => _wrappedObject.kZahlungsabgleichUmsatz;
        set => _wrappedObject.kZahlungsabgleichUmsatz = value;
    }

    public DateTime Abgleichszeitpunkt
    {
        get => _wrappedObject.dAbgleichszeitpunkt;
        set => _wrappedObject.dAbgleichszeitpunkt = value;
    }

    public DateTime Buchungsdatum
    {
        get => _wrappedObject.dBuchungsdatum;
        set => _wrappedObject.dBuchungsdatum = value;
    }

    public string Name
    {
        get => _wrappedObject.cName;
        set => _wrappedObject.cName = value;
    }

    public string Konto
    {
        get => _wrappedObject.cKonto;
        set => _wrappedObject.cKonto = value;
    }

    public string Kontozusatz
    {
        get => _wrappedObject.cKontozusatz;
        set => _wrappedObject.cKontozusatz = value;
    }

    public decimal Betrag
    {
        // Rounding happens on read as well as on write, so a value stored in the record with more
        // digits still reads as two decimals. With AwayFromZero, 12.345 becomes 12.35 and -12.345
        // becomes -12.35.
        get => Math.Round(_wrappedObject.fBetrag, 2, MidpointRounding.AwayFromZero);
        set => _wrappedObject.fBetrag = Math.Round(value, 2, MidpointRounding.AwayFromZero);
    }

    public string Waehrung
    {
        get => _wrappedObject.cWaehrungISO;
        set => _wrappedObject.cWaehrungISO = value;
    }

    public string TransaktionId
    {
        get => _wrappedObject.cTransaktionID;
        set => _wrappedObject.cTransaktionID = value;
    }

    public string Verwendungszweck
    {
        get => _wrappedObject.cVerwendungszweck;
        set => _wrappedObject.cVerwendungszweck = value;
    }

    public string InternerKommentar
    {
        get => _wrappedObject.cInternerKommentar;
        set => _wrappedObject.cInternerKommentar = value;
    }

    public ZahlungsabgleichUmsatzBuchungstyp Buchungstyp
    {
        // The int is cast without a range check, so an undefined stored number comes back as an
        // unnamed enum value.
        get => (ZahlungsabgleichUmsatzBuchungstyp)_wrappedObject.nBuchungstyp;
        set => _wrappedObject.nBuchungstyp = (int)value;
    }

    public string ReferenzTransaktionId
    {
        get => _wrappedObject.cReferenzTransaktionID;
        set => _wrappedObject.cReferenzTransaktionID = value;
    }

    public ZahlungsabgleichUmsatzstatus Status
    {
        get => (ZahlungsabgleichUmsatzstatus)_wrappedObject.nStatus;
        // The record stores the status as a byte, so the enum value is narrowed to the range 0–255
        // on write.
        set => _wrappedObject.nStatus = (byte)value;
    }

    public string Zusatzinformationen
    {
        get => _wrappedObject.cZusatzinformationen;
        set => _wrappedObject.cZusatzinformationen = value;
    }

    public string Referenz
    {
        get => _wrappedObject.cReferenz;
        set => _wrappedObject.cReferenz = value;
    }

    public string StatusText
    {
        get => _wrappedObject.cStatusText;
        set => _wrappedObject.cStatusText = value;
    }

    public bool Sichtbar
    {
        get => _wrappedObject.nSichtbar;
        set => _wrappedObject.nSichtbar = value;
    }

    public int KontoId
    {
        get => _wrappedObject.kZahlungsabgleichKonto;
        set => _wrappedObject.kZahlungsabgleichKonto = value;
    }

    public int kBenutzer
    {
        get => _wrappedObject.kBenutzer;
        set => _wrappedObject.kBenutzer = value;
    }

    /// <summary>
    /// Fills the resource format with name, rounded amount and currency as arguments 0, 1 and 2.
    /// </summary>
    public override string ToString()
    {
        return string.Format(ZahlungResources.ZahlungsabgleichUmsatzAdapter_ToString_Umsatz__0___1___2_,
            Name, Betrag, Waehrung);
    }
}
