/*
 * Loads, holds and stores the CSV format characters (comment, delimiter, escape, quote) for each
 * CsvType. Reading Instance builds a new collection filled from stored rows looked up by the enum
 * name, and types with no stored row get CsvSettings.GetDefaultSettings. SaveInDb writes every
 * entry, updating when a row with that key exists and inserting otherwise, then reloads.
 * Characters are stored as strings and read back by their first character.
 */
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Classes.CsvImport
{
    public class CsvSettingsCollection
    {
        public IList<CsvSettings> Data { get; set; }

        public CsvSettings GetSettings(CsvType type)
        {
            // A new dictionary is built on each call, and an absent type throws
            // KeyNotFoundException.
            return Dictionary()[type];
        }

        public IDictionary<CsvType, CsvSettings> Dictionary()
        {
            // ToDictionary throws if two entries share a CsvType.
            return Data.ToDictionary(e => e.CsvType);
        }

        private void FillFromDb()
        {
            // Data is replaced only after ToList finishes, so the lookup inside the query still
            // sees the previous Data. That is null on a first load and the saved entries on a
            // reload.
            Data = Enum.GetNames(typeof(CsvType))
                .Select(e =>
                {
                    if (!Enum.TryParse(e, out CsvType type))
                    {
                        return null;
                    }
                    var res = cylatroCsvsettingsList.FindByKey(e);
                    if (res.Count <= 0)
                    {
                        return CsvSettings.GetDefaultSettings(type);
                    }

                    // Reusing an existing entry keeps its object and its Encoding, and only the
                    // four characters below are refreshed.
                    var resCsv = Data?.FirstOrDefault(e1 => e1.CsvType == (CsvType)Enum.Parse(typeof(CsvType), e));
                    if (resCsv == null)
                    {
                        var typee = (CsvType)Enum.Parse(typeof(CsvType), e);
                        var csvTypeInfoAttributeExtended = CsvTypeInfoAttribute.GetByCsvType(typee);
                        // A newly built entry always gets UTF-8, because stored rows carry no
                        // encoding. An empty stored column would make the [0] index throw.
                        resCsv = new CsvSettings(typee, csvTypeInfoAttributeExtended)
                        {
                            Comment = res.FirstObject.cComment[0],
                            Delmiter = res.FirstObject.cDelmiter[0],
                            Escape = res.FirstObject.cEscape[0],
                            Encoding = System.Text.Encoding.UTF8,
                            Quote = res.FirstObject.cQuote[0]
                        };
                    }
                    else
                    {
                        resCsv.Comment = res.FirstObject.cComment[0];
                        resCsv.Delmiter = res.FirstObject.cDelmiter[0];
                        resCsv.Escape = res.FirstObject.cEscape[0];
                        resCsv.Quote = res.FirstObject.cQuote[0];
                    }
                    return resCsv;
                })
                .Where(e => e != null)
                .ToList();
        }

        /// <summary>
        /// Not a cached singleton: each read queries the store again. A caller who edits Data must
        /// keep this reference and call SaveInDb on it.
        /// </summary>
        public static CsvSettingsCollection Instance
        {
            get
            {
                var res = new CsvSettingsCollection();
                res.FillFromDb();
                return res;
            }
        }

        public void SaveInDb()
        {
            foreach (var d in Data)
            {
                // Whether a row with this key exists decides between updating it and saving a new
                // one.
                var lst = cylatroCsvsettingsList.FindByKey(d.CsvType.ToString());
                if (lst.Count > 0)
                {
                    var dbSettings = new cylatroCsvsettings
                    {
                        cKey = d.CsvType.ToString(),
                        cComment = d.Comment.ToString(),
                        cDelmiter = d.Delmiter.ToString(),
                        cEscape = d.Escape.ToString(),
                        cQuote = d.Quote.ToString()
                    };
                    dbSettings.updateInDB();
                    continue;
                }
                var dSettings = new cylatroCsvsettings
                {
                    cKey = d.CsvType.ToString(),
                    cComment = d.Comment.ToString(),
                    cDelmiter = d.Delmiter.ToString(),
                    cEscape = d.Escape.ToString(),
                    cQuote = d.Quote.ToString()
                };
                dSettings.Save();
            }
            // Reloading after the writes keeps the same CsvSettings objects in Data, since
            // FillFromDb reuses entries matched by type.
            FillFromDb();
        }
    }
}
