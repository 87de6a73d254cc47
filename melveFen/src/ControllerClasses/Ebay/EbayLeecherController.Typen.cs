/*
 * Nested helper types for the eBay leecher controller. ArtikelUndBeschreibung writes an article
 * and its description to the database and notifies the Amazon mapping service about the new
 * article. VarkombiMappingResult pairs a VarkombiMappingResultType with the variation combinations
 * reported missing, and it offers two ready-made instances with empty lists. The remaining types
 * are a value/language pair and two option enums.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Ausgabe;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Database;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui;
using Microsoft.Data.SqlClient;
using talteNor;
using melveFen.Classes.Amazon;
using melveFen.Classes.Ebay;
using CYLATRO.Framework;
using System.Linq.Expressions;
using System.Windows.Threading;
using CYLATRO.Shared;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.Ebay;
using prireTec.Tools;
using CYLATRO;

#nullable enable

namespace melveFen.ControllerClasses.Ebay
{
    public partial class EbayLeecherController : IDisposable
    {
        private partial class ArtikelUndBeschreibung
        {
            public void InsertInDb()
            {
                Artikel.SetDefinitionNull();
                Artikel.insertInDB();
                // This runs after Artikel.insertInDB, because both this call and the description
                // below use Artikel.kArtikel as it stands after the insert.
                AmazonMappingService.ProcessArtikelInsertion(Artikel.kArtikel, Artikel.cArtNr,
                    Artikel.IstVaterartikel, Artikel.IstAktiv);
                Artikelbeschreibung.kArtikel = Artikel.kArtikel;
                Artikelbeschreibung.insertInDB();

                if (Artikelbeschreibung.kSprache != cylatroSpracheusedList.Standard.kSprache)
                {
                    // auch in der Standardsprache anlegen wegen Artikel', die nur in einer nicht-Standardsprache verfügbar sind.
                    var standardArtikelbeschreibung = Artikelbeschreibung.getCopy<jallaZabeschreibung>();
                    // Only the copy gets the standard language key. For example, a description in
                    // language 2, with 1 as the standard, ends up as two rows under the same
                    // kArtikel: one for language 2 and one for language 1.
                    standardArtikelbeschreibung.kSprache = cylatroSpracheusedList.Standard.kSprache;
                    standardArtikelbeschreibung.insertInDB();
                }
            }
        }

        private class VarkombiMappingResult
        {
            /// <summary>
            /// The list reference passed in is stored as given.
            /// </summary>
            internal VarkombiMappingResult(VarkombiMappingResultType varkombiMappingResultType, List<VariationsWertKonstellation> missingVarkombis)
            {
                VarkombiMappingResultType = varkombiMappingResultType;
                MissingVarkombis = missingVarkombis;
            }
            
            internal VarkombiMappingResultType VarkombiMappingResultType { get; private set; }
            internal List<VariationsWertKonstellation> MissingVarkombis { get; private set; }


            /// <summary>
            /// These two instances are shared static objects. Adding to the MissingVarkombis of
            /// either one changes it for every place that uses it.
            /// </summary>
            internal static readonly VarkombiMappingResult FailureEmpty = new VarkombiMappingResult(VarkombiMappingResultType.FailureEmpty, new List<VariationsWertKonstellation>());
            internal static readonly VarkombiMappingResult Success = new VarkombiMappingResult(VarkombiMappingResultType.Success, new List<VariationsWertKonstellation>());
        }

        private readonly struct WertUndSprache(string wert, int sprache)
        {
            private readonly string _wert = wert;
            private readonly int kSprache = sprache;
        }

        private enum MapVarsAndKombisOptions
        {
            Manually,
            Automatically
        }

        private enum VarkombiMappingResultType
        {
            Success,
            FailureDiffVarCount,
            FailureNotEmpty,
            FailureEmpty
        }
    }
}
