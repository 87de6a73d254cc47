/*
 * Helpers for the customer order saver. They record a payment for an order's open amount, resolve
 * a shipping method by name and create one when none matches, map external order numbers to
 * internal order ids for the current shop, and reduce country codes to two letters. These members
 * share the instance state of the partial class: the cached shipping method lists `_versandarten`
 * and `_versandartSprachen`, the country code map `_laenderISOs`, and `_shop`.
 */
using melveFen.Controls;
using CYLATRO;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools.Linq;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;
using System;
using prireTec.classes.ConnectorClasses.Exceptions;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public partial class CustomerOrderSaver : EntitySaver
    {
        private void CreateZahlung(cylatroAuftrag auftrag, CustomerOrder customerOrder)
        {
            // The payment amount is the order's `OffenerBetrag`, so it settles whatever is still
            // open. The date falls back to the current time when the customer order carries no
            // `PaymentDate`. `auftrag.Zahlungsart` must be loaded, because its `cName` is read.
            var zahlung = new cylatroZahlung
            {
                nZahlungstyp = cylatroZahlung.Zahlungstyp.Regulaer,
                kZahlungsart = auftrag.kZahlungsart,
                kBestellung = auftrag.kAuftrag,
                cName = auftrag.Zahlungsart.cName,
                dDatum = customerOrder.PaymentDate ?? DateTime.Now,
                fBetrag = auftrag.OffenerBetrag,
            };
            // The payment is attributed to the user currently logged in.
            zahlung.kBenutzer = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;

            zahlung.Save();
            // The order is notified as updated only after the payment has been saved.
            cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(auftrag.kAuftrag), 10, NotifyArguments.Update);
        }

        /// <summary>
        /// Ermittelt ein Versandartobjekt anhand eines Versandartnamens.
        /// Ist die Versandart noch nicht existent wird ein neues erstellt
        /// </summary>
        /// <param name="name">Name der Versandart</param>
        /// <returns>Instanz der Versandart</returns>
        private cylatroVersandart GetVersandart(string name)
        {
            cylatroVersandart versandart;
            // Names are compared exactly and case-sensitively, and the first match wins if names
            // repeat. A match whose `kMainVersandart` is above zero is redirected to its main
            // shipping method. If no match is found, language-specific names are searched next,
            // and only then is a new shipping method created.
            var versandartgesamt = _versandarten.FirstOrDefault(item => item.cName == name);

            if (versandartgesamt == null)
            {
                var cylatroVersandartsprache = _versandartSprachen.FirstOrDefault(item => item.cName == name);
                versandart = cylatroVersandartsprache == null ? CreateNewVersandart(name) : cylatroVersandartsprache.Versandart;
            }
            else
            {
                versandart = versandartgesamt.kMainVersandart > 0 ? versandartgesamt.MainVersandart : versandartgesamt;
            }

            return versandart;
        }

        private cylatroVersandart CreateNewVersandart(string name)
        {
            var versandart = new cylatroVersandart
            {
                IstEigeneVersandart = false,
                kMainVersandart = 0,
                cName = name,
                cAktiv = "Y",
                IstExpress = false,
                nPrioritaet = 0
            };

            versandart.Save();
            // Caching the new entry lets later calls with the same name find it instead of
            // creating another record.
            _versandarten.Add(versandart);

            return versandart;
        }

        /// <summary>
        /// Ruft eine Zuordnung vorhandener Bestellnummern (Platform EndpointId) zu ihren wawi-internen IDs ab.
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, int> GetAllOrderNumbers()
        {
            // Grouping by external number with `MIN(kAuftrag)` gives one row per number. When
            // several orders share a number, the lowest internal id is kept, and the dictionary
            // keys are therefore unique.
            var sqlBef = @"SELECT tAuftrag.cExterneAuftragsnummer, MIN(tAuftrag.kAuftrag)
                                        FROM Verkauf.tAuftrag
                                        WHERE tAuftrag.kShop = {0}
                                        GROUP BY tAuftrag.cExterneAuftragsnummer";

            // If the shop has a predecessor shop id, orders from both shops are included. With the
            // first query, `string.Format` simply ignores the surplus `{1}` argument.
            if (_shop.kAlterShop > 0)
            {
                sqlBef = @"SELECT tAuftrag.cExterneAuftragsnummer, MIN(tAuftrag.kAuftrag)
                                        FROM Verkauf.tAuftrag
                                        WHERE tAuftrag.kShop = {0} OR tAuftrag.kShop = {1}
                                        GROUP BY tAuftrag.cExterneAuftragsnummer";
            }

            var sql = string.Format(sqlBef, _shop.kShop, _shop.kAlterShop);

            return DB.GetObjectParts(sql).Item2.ToDictionary(item => item[0].ToString(), item => (int)item[1]);
        }

        /// <summary>
        /// Konvertiert einen 3-stelligen Land-ISO-Code in einen 2-stelligen.
        /// </summary>
        /// <param name="iso">Land-ISO-Code (3-stellig)</param>
        /// <returns>Land-ISO-Code (2-stellig)</returns>
        /// <exception cref="ConnectorException">ISO wurde nicht gefunden oder ist null</exception>
        private string GetCorrectISO(string iso)
        {
            if (iso == null)
            {
                throw new ConnectorException("Kein Land-ISO-Code angegeben.");
            }
            // A value of two characters or fewer is returned unchanged, so "DE" stays "DE".
            if (iso.Length <= 2) // Quickfix - iso ist bereits 2-stellig
            {
                return iso;
            }
            // "GBR" is handled before the map lookup and matched case-insensitively, so "gbr"
            // becomes "GB".
            if (iso.Equals("GBR", StringComparison.OrdinalIgnoreCase)) 
            {
                return "GB";
            }
            if (_laenderISOs.TryGetValue(iso, out var isoISO2))
            {
                return isoISO2;
            }
            throw new ConnectorException("Unbekannter Land-ISO-Code: " + iso);
        }

        /// <summary>
        /// Carries a tax rate together with an optional tax class and tax key. `Deconstruct` allows
        /// tuple-style unpacking, for example `var (satz, klasse, schluessel) = ergebnis;`.
        /// </summary>
        private struct SteuerErgebnis
        {
            public decimal Steuersatz { get; set; }
            public int? Steuerklasse { get; set; }
            public int? Steuerschlüssel { get; set; }

            public void Deconstruct(out decimal steuersatz, out int? steuerklasse, out int? steuerschlüssel)
            {
                steuersatz = Steuersatz;
                steuerklasse = Steuerklasse;
                steuerschlüssel = Steuerschlüssel;
            }
        }
    }
}
