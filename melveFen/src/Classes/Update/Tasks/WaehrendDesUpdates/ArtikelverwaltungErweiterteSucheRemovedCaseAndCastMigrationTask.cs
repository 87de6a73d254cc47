/*
 * Rewrites the stored article search filters. Each user filter of type Artikel is deserialized,
 * and the criteria string in its general part is put through a fixed list of literal text
 * replacements. The result is then serialized back into the filter's cValue. The nested
 * PropertyCaseModifierAndCastRemover holds the replacement table and applies its entries in list
 * order to the whole string. All changes stay in the loaded list until a single Save call after
 * the loop.
 */
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using System.Collections.Generic;
using System;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.ErweiterteSuche;
using CYLATRO.Data.DataGateway.Serialization;

namespace melveFen.Classes.Update.Tasks.WaehrendDesUpdates
{
    public class ArtikelverwaltungErweiterteSucheRemovedCaseAndCastMigrationTask : IInlineUpdateTask
    {
        public int Sort => Int32.MaxValue;
        public Version Version => new(1, 6, 20, 1);

        public void Run()
        {
            // Loads every stored user search filter whose type is Artikel; later steps change the
            // cValue of these same list items in place.
            var artikelFilters = cylatroBenutzersuchfilterList.FindByFilterTyp(cylatroBenutzersuchfilterBase.FilterTyp.Artikel);
            var migrator = new PropertyCaseModifierAndCastRemover();

            foreach (var artikelFilter in artikelFilters)
            {
                var filterDto = ErweiterteSucheFilterSerializer
                    .Deserialize<ArtikelErweiterteSucheFilterDto>(artikelFilter.cValue);
                var allgemeinFilterDto = filterDto.AllgemeinFilterDto;
                // Filters without a general part or without a criteria string keep their cValue
                // unchanged, but they are still part of the list that is saved.
                if (allgemeinFilterDto?.FilterCriteriaString != null)
                {
                    // Runs the same text through every replacement rule in turn, so the string
                    // written back has had all rules applied.
                    var valueDto = migrator
                        .Update(allgemeinFilterDto.FilterCriteriaString);
                    filterDto.AllgemeinFilterDto.FilterCriteriaString = valueDto;
                    var serializedFilterDto = ErweiterteSucheFilterSerializer.Serialize(filterDto);
                    artikelFilter.cValue = serializedFilterDto;
                }
            }
            // Saves once for the whole list. An exception thrown by any filter in the loop leaves
            // the method before this line, so none of the changes are written.
            artikelFilters.Save();
        }
        
        private class PropertyCaseModifierAndCastRemover
        {
            /// <summary>
            /// Each entry is (old name, new name, old value, new value). Every old name has one
            /// entry for the value True and one for False, so any other value after that name is
            /// left alone. For example, "a.Gewicht":False becomes "a.kArtikel":r.Steuersatz.
            /// </summary>
            private static readonly List<PropertyModification> PropertyModifications = new()
            {
                new PropertyModification("r.vKat", "kArtikel", "True", "r.Artikelnummer"),
                new PropertyModification("r.vKat", "kArtikel", "False", "r.Namen"),
                new PropertyModification("r.Kategorie", "kArtikel", "True", "r.Lager"),
                new PropertyModification("r.Kategorie", "kArtikel", "False", "r.Lagerbestand"),
                new PropertyModification("r.Hersteller", "kArtikel", "True", "r.Artikelnummer"),
                new PropertyModification("r.Hersteller", "kArtikel", "False", "r.Namen"),
                new PropertyModification("a.Barcode", "a.kArtikel", "True", "r.Artikelnummer"),
                new PropertyModification("a.Barcode", "a.kArtikel", "False", "r.Namen"),
                new PropertyModification("a.cBarcode", "a.kArtikel", "True", "r.Artikelnummer"),
                new PropertyModification("a.cBarcode", "a.kArtikel", "False", "r.Namen"),
                new PropertyModification("a.fMwSt", "a.kArtikel", "True", "r.Artikelnummer"),
                new PropertyModification("a.fMwSt", "a.kArtikel", "False", "r.Namen"),
                new PropertyModification("a.Gewicht", "a.kArtikel", "True", "r.Steuer"),
                new PropertyModification("a.Gewicht", "a.kArtikel", "False", "r.Steuersatz"),
                new PropertyModification("a.cHAN", "a.kArtikel", "True", "r.Lager"),
                new PropertyModification("a.cHAN", "a.kArtikel", "False", "r.Lagerbestand"),
                new PropertyModification("a.cISBN", "a.kArtikel", "True", "r.Lager"),
                new PropertyModification("a.cISBN", "a.kArtikel", "False", "r.Lagerbestand"),
                new PropertyModification("a.cLagerKleinerNull", "a.Lagerbestand", "True", "r.Artikelnummer"),
                new PropertyModification("a.cLagerKleinerNull", "a.Lagerbestand", "False", "r.Namen"),
                new PropertyModification("a.fVKNetto", "a.kArtikel", "True", "r.Artikelnummer"),
                new PropertyModification("a.fVKNetto", "a.kArtikel", "False", "r.Namen"),
                new PropertyModification("a.fEKNetto", "a.kArtikel", "True", "r.Artikelnummer"),
                new PropertyModification("a.fEKNetto", "a.kArtikel", "False", "r.Namen"),
                new PropertyModification("a.fLAEL", "a.kArtikel", "True", "r.Steuer"),
                new PropertyModification("a.fLAEL", "a.kArtikel", "False", "r.Steuersatz"),
                new PropertyModification("a.fPackeinheit", "a.kArtikel", "True", "r.Lager"),
                new PropertyModification("a.fPackeinheit", "a.kArtikel", "False", "r.Lagerbestand"),
                new PropertyModification("a.nLiveshopAktiv", "a.kArtikel", "True", "r.Steuer"),
                new PropertyModification("a.nLiveshopAktiv", "a.kArtikel", "False", "r.Steuersatz"),
                new PropertyModification('"' + "r.Bestand", '"' + "r.Verkaufte me", "True", "r.Lager"),
                new PropertyModification('"' + "r.Bestand", '"' + "r.Verkaufte me", "False", "r.Lagerbestand"),
                new PropertyModification("r.Minbestellmenge", "r.Mindestbestellmenge", "True", "r.Lager"),
                new PropertyModification("r.Minbestellmenge", "r.Mindestbestellmenge", "False", "r.Lagerbestand"),
                new PropertyModification("r.Lagerort", "a.Lagerort", "True", "r.Lager"),
                new PropertyModification("r.Lagerort", "a.Lagerort", "False", "r.Lagerbestand"),
                new PropertyModification("r.Steuersatz", "a.Steuersatz", "True", "r.Lager"),
                new PropertyModification("r.Steuersatz", "a.Steuersatz", "False", "r.Lagerbestand"),
            };

            /// <summary>
            /// Applies the rules in the order of the table, each to the output of the one before. A
            /// rule whose replacement text matched a later pattern would be replaced again.
            /// </summary>
            public string Update(string filterCriteriaString)
            {
                var result = filterCriteriaString;
                foreach (var migration in PropertyModifications)
                {
                    result = MigrateProperty(migration, result);
                }

                return result;
            }

            /// <summary>
            /// Builds the literal "name":value text with no space after the colon. string.Replace
            /// is ordinal and case-sensitive and replaces every occurrence, so "a.cHAN":True
            /// becomes "a.kArtikel":r.Lager wherever it appears. A spaced form such as "a.cHAN":
            /// True does not match.
            /// </summary>
            private string MigrateProperty(PropertyModification propertyMigration, string filterCriteriaString)
            {
                var oldProperty = '"' + propertyMigration.OldPropertyName + '"' + ":" + propertyMigration.OldPropertyValue;
                var replacementProperty = '"' + propertyMigration.NewPropertyName + '"' + ":" + propertyMigration.NewPropertyValue;
                return filterCriteriaString.Replace(oldProperty, replacementProperty);
            }

            /// <summary>
            /// Immutable rule record. The constructor takes both names first and both values
            /// second, which differs from the name/value pairing used in MigrateProperty.
            /// </summary>
            private class PropertyModification
            {
                public PropertyModification(string oldPropertyName, string newPropertyName, string oldPropertyValue,
                    string newPropertyValue)
                {
                    OldPropertyName = oldPropertyName;
                    NewPropertyName = newPropertyName;
                    OldPropertyValue = oldPropertyValue;
                    NewPropertyValue = newPropertyValue;
                }

                public string OldPropertyName { get; }
                public string NewPropertyName { get; }
                public string OldPropertyValue { get; }
                public string NewPropertyValue { get; }
            }
        }
        
    }
}
