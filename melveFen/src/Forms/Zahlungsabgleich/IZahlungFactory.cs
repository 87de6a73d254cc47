/*
 * Internal factory for payment objects built from an Umsatz. Each Create method pairs one kind of
 * open item (plain, Rechnung or Eingangsrechnung) and one direction (Zahlungseingang or
 * Zahlungsausgang) with an amount. WeiseZahlungZu assigns an existing open payment item to an
 * Umsatz.
 */
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

namespace melveFen.Forms.Zahlungsabgleich
{
    internal interface IZahlungFactory
    {
        /// <summary>
        /// Returns an IList of cylatroZahlung for one Umsatzzuordnung and amount, while the
        /// Ueberzahlungen variant below is typed only as IEnumerable.
        /// </summary>
        IList<cylatroZahlung> CreateZahlungenManuell(IUmsatzzuordnung umsatzzuordnung, IZahlungsabgleichUmsatz zahlungsabgleichUmsatz, decimal betrag);

        /// <summary>
        /// Erstellt alle Überzahlungen manuell und fügt sie der Datenbank hinzu. Das Benutzerkonto wird automatisch zugeordnet.
        /// </summary>
        /// <param name="umsatzzuordnung">Datenklasse mit Kontonummer und id</param>
        IEnumerable<cylatroZahlung> CreateUeberzahlungenManuell(IUmsatzzuordnung umsatzzuordnung,
            IZahlungsabgleichUmsatz zahlungsabgleichUmsatz, decimal betrag);

        /// <summary>
        /// The two WeiseZahlungZu overloads differ in their second parameter: an IOffenerUmsatz
        /// yields IVorgangsZahlungModel items, while an IZahlungsabgleichUmsatz yields
        /// cylatroZahlung items.
        /// </summary>
        IEnumerable<IVorgangsZahlungModel> WeiseZahlungZu(IOffenerPostenZahlung posten, IOffenerUmsatz umsatz);

        /// <summary>
        /// Only the Zahlungseingang methods take the manuell flag, and it defaults to false, so
        /// callers that omit it pass false.
        /// </summary>
        IVorgangsZahlungModel CreateZahlungenZahlungseingang(IOffenerPosten posten, IZahlungsabgleichUmsatz umsatz, decimal betrag, bool manuell = false);

        IVorgangsZahlungModel CreateZahlungenZahlungsausgang(IOffenerPosten posten, IZahlungsabgleichUmsatz umsatz, decimal betrag);

        IVorgangsZahlungModel CreateZahlungenZahlungseingangRechnung(IOffenerPostenRechnung posten,
            IZahlungsabgleichUmsatz umsatz, decimal betrag, bool manuell = false);

        IVorgangsZahlungModel CreateZahlungenZahlungsausgangRechnung(IOffenerPostenRechnung posten,
            IZahlungsabgleichUmsatz umsatz, decimal betrag);

        IVorgangsZahlungModel CreateZahlungenZahlungsausgangEingangsrechnung(IOffenerPostenEingangsrechnung posten,
            IZahlungsabgleichUmsatz umsatz, decimal betrag);

        IEnumerable<cylatroZahlung> WeiseZahlungZu(IOffenerPostenZahlung offenerPostenZahlung, IZahlungsabgleichUmsatz umsatz);


    }


}
