/*
 * Loads all payment methods and their language-specific names once and answers lookups from these
 * in-memory lists. A name is matched case-insensitively against the main names, then against the
 * language names. If neither matches, a new payment method is saved and added to the list, so
 * later lookups find it. Id lookups fall back to a second id, then to the default entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Sync
{
    public class ZahlungsartProvider
    {
        private readonly List<ixdaZasprache> _zahlungsartsprachen;

        public ZahlungsartProvider(IDbConnection connection)
        {
            // Both tables are read only here, so later database changes are not seen, apart from
            // entries this provider creates itself.
            Zahlungsarten = connection.Query<ixdaZa>("SELECT * FROM dbo.tZahlungsart").ToList();
            _zahlungsartsprachen = connection.Query<ixdaZasprache>("SELECT * FROM dbo.tZahlungsArtSprache").ToList();
        }

        public ixdaZa GetZahlungsart(string name)
        {
            // A null or empty name returns null and never creates an entry.
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            var zahlungsart = Zahlungsarten
                .FirstOrDefault(item => item.cName.Equals(name, StringComparison.InvariantCultureIgnoreCase));

            if (zahlungsart is null)
            {
                var zahlungsartSprache = _zahlungsartsprachen
                    .FirstOrDefault(item => item.cName.Equals(name, StringComparison.InvariantCultureIgnoreCase));

                // Example: "PAYPAL" matches a main name "PayPal"; a language-name match returns
                // that row's payment method instead.
                zahlungsart = zahlungsartSprache != null 
                    ? zahlungsartSprache.Zahlungsart 
                    : CreateNewZahlungsart(name);
            }

            return zahlungsart;
        }

        public ixdaZa GetZahlungsartById(int zahlungsartId)
        {
            return Zahlungsarten.FirstOrDefault(item => item.kZahlungsart == zahlungsartId);
        }

        public ixdaZa GetDefault()
        {
            // The flagged standard entry wins; otherwise the first loaded entry is used, and an
            // empty list gives null.
            var standard = Zahlungsarten.FirstOrDefault(item => item.nIstStandard);
            return standard ?? Zahlungsarten.FirstOrDefault();
        }

        public ixdaZa GetZahlungsartByIdOrFallback(int zahlungsartId, int? fallbackZahlungsartId)
        {
            var zahlungsart = GetZahlungsartById(zahlungsartId);

            if (zahlungsart is null && fallbackZahlungsartId.HasValue)
            {
                zahlungsart = GetZahlungsartById(fallbackZahlungsartId.Value);
            }

            if (zahlungsart is null)
            {
                // Example: id 7 is missing and fallback 3 exists, so 3 is returned; if neither
                // exists, the default is used.
                zahlungsart = GetDefault() ?? Zahlungsarten.FirstOrEmpty();
            }

            return zahlungsart;
        }

        private ixdaZa CreateNewZahlungsart(string name)
        {
            var neueZahungsart = new ixdaZa()
            {
                cName = name,
                nLastschrift = 0,
                nMahnwesenAktiv = 0,
                nAktiv = true
            };

            // The entry is saved before it is added, so the list only gains entries whose save
            // call returned.
            neueZahungsart.Save();
            Zahlungsarten.Add(neueZahungsart);

            return neueZahungsart;
        }

        public List<ixdaZa> Zahlungsarten { get; }
    }
}
