/*
 * Builds a new cylatroAuftrag of type Auftrag with open delivery status. The parameterless
 * overload reads language, user, firm and currency from the standard settings and logged-in user,
 * then passes them to the overload that sets the fields.
 */
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using melveFen.Contracts.Factories.CylatroObjectFactories;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Factories.CylatroObjectFactories;

/// <inheritdoc />
public class BestellungFactory : IBestellungFactory
{
    /// <inheritdoc />
    public cylatroAuftrag CreateUmlagerungWarenausgang()
    {
        // Needs a logged-in user with a firm; these values are read again on every call.
        var kSprache = cylatroSpracheusedList.Standard.kSprache;
        var kBenutzer = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;
        var kFirma = BenutzerManager.Current.AngemeldeterBenutzer.Firma.kFirma;
        var waehrung = cylatroWaehrung.getStdWaehrung();

        return CreateUmlagerungWarenausgang(kSprache, kBenutzer, kFirma, waehrung);
    }

    /// <inheritdoc />
    public cylatroAuftrag CreateUmlagerungWarenausgang(int kSprache, int kBenutzer, int kFirma, cylatroWaehrung waehrung)
    {
        // Currency factor comes from the given currency, the shipping-country factor is fixed at
        // 1, and expected delivery is five days after now.
        var ret = new cylatroAuftrag
        {
            Auftragstyp = Auftragstyp.Auftrag,
            KomplettAusgeliefertStatus = KomplettAusgeliefertStatus.Offen,
            kSprache = kSprache,
            kPlattform = 1,
            kBenutzer = kBenutzer,
            kFirma = kFirma,
            cWaehrung = waehrung.cEAMapping,
            dErstellt = DateTime.Now,
            Artikelbeschreibungstyp = GlobalOptions.AuftragPositionBeschreibung,
            nInet = false,
            fFaktor = (decimal)waehrung.fFaktor,
            fVersandlandWaehrungFaktor = 1,
            dVoraussichtlichesLieferdatum = DateTime.Now.AddDays(5.0)
        };

        return ret;
    }
}
