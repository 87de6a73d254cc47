/*
 * Reads every row of the shipping method table and its language table once, when the provider is
 * constructed, and answers all later lookups from those in-memory lists. Name lookups try main
 * names first, then language names, and otherwise create, save and cache a new shipping method.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Linq;

namespace melveFen.Classes.Sync
{
    /// <summary>
    /// An instance is a snapshot: rows added or changed in the database after construction are not
    /// seen, except those it creates itself.
    /// </summary>
    internal class VersandartProvider
    {
        private readonly List<cylatroVersandart> _versandarten;
        private readonly List<cylatroVersandartsprache> _versandartSprachen;

        public VersandartProvider(IDbConnection connection)
        {
            _versandarten = connection.Query<cylatroVersandart>("SELECT * FROM dbo.tversandart").ToList();
            _versandartSprachen = connection.Query<cylatroVersandartsprache>("SELECT * FROM dbo.tVersandartSprache").ToList();
        }

        /// <summary>
        /// Ruft die Standard-Versandart ab oder gibt die erste verfügbare zurück.
        /// </summary>
        /// <param name="defaultVersandartId">die Standard-Versandart-ID</param>
        /// <returns>das Versandart-Objekt</returns>
        public cylatroVersandart GetDefaultOrFirst(int? defaultVersandartId)
        {
            // The pattern is false for null, zero and negative ids, so these go straight to the
            // fallback. An id missing from the list also falls back.
            if (defaultVersandartId is > 0)
            {
                var result = _versandarten.FirstOrDefault(item => item.kVersandArt == defaultVersandartId);
                if (result != null)
                {
                    return result;
                }
            }

            return Versandarten.FirstOrEmpty();
        }

        /// <summary>
        /// Ruft eine Versandart anhand des Namens ab oder erstellt sie falls nicht gefunden.
        /// </summary>
        /// <param name="name">der Name der Versandart</param>
        /// <param name="defaultVersandartId">die Standard-Versandart-ID als Fallback</param>
        /// <returns>das Versandart-Objekt</returns>
        public cylatroVersandart GetVersandart(string name, int? defaultVersandartId = null)
        {
            if (string.IsNullOrEmpty(name))
            {
                // Unlike GetDefaultOrFirst, an empty name whose default id is absent or unknown
                // yields null, not the first entry.
                if (defaultVersandartId is > 0)
                {
                    var result = _versandarten.FirstOrDefault(item => item.kVersandArt == defaultVersandartId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                return null;
            }

            // Names are compared case-insensitively, so "DHL" and "dhl" resolve to the same entry.
            var mainVersandarten = _versandarten.FirstOrDefault(item => item.cName.Equals(name, System.StringComparison.InvariantCultureIgnoreCase));
            cylatroVersandart save;

            if (mainVersandarten == null)
            {
                var lang = _versandartSprachen.FirstOrDefault(item => item.cName.Equals(name, System.StringComparison.InvariantCultureIgnoreCase));
                // A language-name match returns the shipping method that the language row belongs
                // to.
                save = lang == null ? CreateNewVersandart(name) : lang.Versandart;
            }
            else
            {
                // An entry with kMainVersandart above zero is redirected to its MainVersandart.
                // Callers therefore get the main entry, not the variant whose name matched.
                save = mainVersandarten.kMainVersandart > 0 ? mainVersandarten.MainVersandart : mainVersandarten;
            }

            return save;
        }

        /// <summary>
        /// Ruft alle Versandarten ab.
        /// </summary>
        public List<cylatroVersandart> Versandarten => _versandarten;

        /// <summary>
        /// Erstellt eine neue Versandart in der Datenbank.
        /// </summary>
        /// <param name="name">der Name der Versandart</param>
        /// <returns>das neue Versandart-Objekt</returns>
        private cylatroVersandart CreateNewVersandart(string name)
        {
            var save = new cylatroVersandart
            {
                IstEigeneVersandart = false, kMainVersandart = 0, cName = name, cAktiv = "Y", IstExpress = false, nPrioritaet = 0,
            };

            // Adding the saved object to the cached list lets a second call with the same name
            // match at the main-name search instead of creating a duplicate row.
            save.Save();
            _versandarten.Add(save);

            return save;
        }
    }
}
