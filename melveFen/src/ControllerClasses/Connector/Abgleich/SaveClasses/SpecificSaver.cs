/*
 * Stores incoming specifics and their values with language texts, and returns an AckData pairing
 * each endpoint id with the host key it got. Save picks the unsaved specifics and asks
 * MerkmalExistiert for a matching Merkmal. Only when none is found does it create one, store its
 * names through SaveSpecificI18ns and its values through SaveSpecificValues, which calls
 * SaveSpecificValueI18ns per value. Value keys come back as ValueACK records and are added after
 * the Merkmal's own ACK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Linq;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.ConnectorClasses.AdditionalClasses;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public class SpecificSaver : EntitySaver
    {
        /// <summary>
        /// Only specifics whose HostId is still 0 are handled; the rest produce no ACK. Each
        /// handled one gets its HostId set, one ACK for itself, one per newly saved value, and one
        /// OnEntitySaved call.
        /// </summary>
        internal AckData Save(List<Specific> specifics)
        {
            AckData ackData = new();
            string error = default;

            foreach (Specific specific in specifics.Where(item => item.Id.HostId == 0))
            {
                // A length failure is only logged; the specific is still saved.
                if (!specific.StringLengthsAreValid(ref error))
                {
                    Warn($"Merkmal {specific.Id.EndpointId} - {error}");
                }

                int kMerkmal;
                List<ValueACK> valueACKs = [];

                // When an existing Merkmal matches, nothing is written and valueACKs stays empty,
                // so only the Merkmal ACK is sent.
                if (!MerkmalExistiert(specific, out kMerkmal))
                {
                    cylatroMerkmal merkmal = new()
                    {
                        nSort = specific.Sort,
                        IstGlobal = specific.IsGlobal,
                        cTyp = specific.Type,
                        nVerwendungszweck = cylatroMerkmalBase.MerkmalVerwendungszweck.SuchspecialIgnorieren
                    };
                    merkmal.Save();
                    kMerkmal = merkmal.kMerkmal;

                    if (specific.I18ns.Any())
                    {
                        // Merkmalsprachen für Merkmal erstellen
                        this.SaveSpecificI18ns(specific.I18ns, merkmal.kMerkmal);
                    }

                    if (specific.Values.Any())
                    {
                        // Merkmalwerte und Merkmalwertsprachen für Merkmal erstellen
                        valueACKs.AddRange(this.SaveSpecificValues(specific.Values, merkmal.kMerkmal));
                    }
                }

                // ACK (ACK für das Merkmal) für jedes Merkmal
                specific.Id.HostId = kMerkmal;
                // HostId was set just above, so a later pass over the same list skips this
                // specific through the HostId filter; the Merkmal ACK goes in before its value
                // ACKs.
                ackData.Add(specific.EntityType, kMerkmal, specific.Id.EndpointId); // ACK für jedes Merkmal hinzufügen

                foreach (var value in valueACKs)
                {
                    ackData.Add(value.EntityType, value.HostID, value.EndpointID); // ACKs für jeden Merkmalwert hinzufügen
                }

                // Called once per handled specific, whether it was created or matched.
                OnEntitySaved(null, null);
            }
            return ackData;
        }

        /// <summary>
        /// Looks for a Merkmal whose standard-language name equals the incoming one and whose
        /// values include every incoming value text. Without a standard-language name it returns
        /// false, so Save creates a new Merkmal.
        /// </summary>
        private bool MerkmalExistiert(Specific specific, out int kMerkmal)
        {
            kMerkmal = 0;

            var standardSpracheISO = cylatroSpracheusedList.Standard.cISO;
            var kStandardSprache = cylatroSpracheusedList.Standard.kSprache;

            // The language code comparison ignores case, while the name comparison below does not.
            var name = specific.I18ns.FirstOrDefault(item => item.LanguageISO.Equals(standardSpracheISO, StringComparison.InvariantCultureIgnoreCase));

            if (name is null)
            {
                return false;
            }

            IEnumerable<string> merkmalwerte = specific.Values.Select(v => v.I18ns.FirstOrEmpty(s => s.LanguageISO.Equals(standardSpracheISO, StringComparison.InvariantCultureIgnoreCase)).Value);

            foreach (cylatroMerkmalsprache merkmalsprache in cylatroMerkmalspracheList.FindBySprache(kStandardSprache).Where(m => m.cName.Equals(name.Name, StringComparison.InvariantCulture)))
            {
                var merkmalwerteSäte = merkmalsprache.Merkmal.MerkmalWerte.Select(mw => mw.MerkmalWertSprachen.FirstOrEmpty(mws => mws.kSprache == kStandardSprache).cWert);
                // Except is empty when every incoming text is among the stored ones, so extra
                // stored values still match: incoming Rot, Blau against stored Rot, Blau, Grün
                // gives true, and a specific with no values matches the first Merkmal of the same
                // name.
                if (merkmalwerte.Except(merkmalwerteSäte).Any() is false)
                {
                    kMerkmal = merkmalsprache.kMerkmal;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each value becomes a new Merkmalwert; its key is captured in a ValueACK right after
        /// Save, before its language texts are stored.
        /// </summary>
        private IEnumerable<ValueACK> SaveSpecificValues(IEnumerable<SpecificValue> values, int kMerkmal)
        {
            List<ValueACK> ackValues = [];
            foreach (var value in values)
            {
                // Merkmalwert speichern
                cylatroMerkmalwert merkmalwert = new()
                {
                    kMerkmal = kMerkmal,
                    nSort = value.Sort
                };
                merkmalwert.Save();

                ackValues.Add(new ValueACK(value.EntityType, merkmalwert.kMerkmalWert, value.Id.EndpointId));

                if (value.I18ns.Any())
                {
                    this.SaveSpecificValueI18ns(value.I18ns, merkmalwert.kMerkmalWert);
                }
            }

            return ackValues;
        }

        private void SaveSpecificValueI18ns(IEnumerable<SpecificValueI18n> i18Ns, int kMerkmalWert)
        {
            var i18NList = i18Ns.ToList();
            foreach (var i18N in i18NList)
            {
                // Language codes that give no key above 0 are skipped without a warning.
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18N.LanguageISO, i18NList);
                if (kSprache > 0)
                {
                    // An existing row for the same value and language is updated instead of adding
                    // another.
                    var merkmalwertsprache = cylatroMerkmalwertspracheList.FindByMerkmalWert(kMerkmalWert)
                        .FirstOrDefault(item => item.kSprache == kSprache) ?? new cylatroMerkmalwertsprache();

                    merkmalwertsprache.kSprache = kSprache;
                    merkmalwertsprache.kMerkmalWert = kMerkmalWert;
                    merkmalwertsprache.cWert = i18N.Value;
                    merkmalwertsprache.cMetaTitle = i18N.TitleTag;
                    merkmalwertsprache.cMetaKeywords = i18N.MetaKeywords;
                    merkmalwertsprache.cMetaDescription = i18N.MetaDescription;
                    merkmalwertsprache.cBeschreibung = i18N.Description;
                    merkmalwertsprache.Save();
                }
            }
        }

        private void SaveSpecificI18ns(IEnumerable<SpecificI18n> i18Ns, int kMerkmal)
        {
            var i18NList = i18Ns.ToList();
            foreach (var i18N in i18NList)
            {
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18N.LanguageISO, i18NList);
                if (kSprache > 0)
                {
                    // As with value texts, a name row for the same Merkmal and language is reused
                    // and overwritten.
                    var merkmalsprache = cylatroMerkmalspracheList.FindByMerkmal(kMerkmal)
                        .FirstOrDefault(item => item.kSprache == kSprache) ?? new cylatroMerkmalsprache();

                    merkmalsprache.kMerkmal = kMerkmal;
                    merkmalsprache.kSprache = kSprache;
                    merkmalsprache.cName = i18N.Name;

                    merkmalsprache.Save();
                }
            }
        }

        /// <summary>
        /// Carries a value's ACK data until Save adds it after the Merkmal's own ACK.
        /// </summary>
        private class ValueACK(
            EntityType entityType, int hostId, string endpointId)
        {
            internal readonly EntityType EntityType = entityType;
            internal readonly int HostID = hostId;
            internal readonly string EndpointID = endpointId;
        }

    }
}
