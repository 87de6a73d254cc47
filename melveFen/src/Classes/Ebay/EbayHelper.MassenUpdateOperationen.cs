/*
 * Builds the list of choices offered in a mass-update list view, as OperationEintrag entries. In
 * mass-update mode it returns fixed comparison operations grouped by field type. Otherwise it
 * returns one entry per DatenbankFeldArt so that a field type can be picked instead of an
 * operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using cylatro_e_bay_sync;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using eBay.Service.Util;
using lormeDor;
using System.Speech.Synthesis;
using viReportsShared.DataSets;
using System.Windows;
using System.Windows.Controls;
using melveFen.Helper;
using melveFen.Classes.Ebay;
using System.Net.Mail;

namespace melveFen.Classes.Ebay
{
    public partial class EbayHelper
    {

        public partial class ListViewHelperMassenUpdate
        {
            /// <summary>
            /// Both branches return a new list whose first element is the shared placeholder entry,
            /// so index 0 always means "nothing selected".
            /// </summary>
            private List<OperationEintrag> GetOperationen()
            {
                // The placeholder has an empty format string, so there is no value to insert for
                // it; it is reused unchanged in both branches.
                OperationEintrag nichtZugeordnet = new OperationEintrag(Operation.NichtZugeordnet, "[Bitte ausw√§hlen]", DatenbankFeldArt.NichtZugeordnet, "");
                // The mode flag decides whether entries describe operations (Operation set) or
                // only field types (Operation.NichtZugeordnet).
                if (iMode.bMassenUpdate)
                {
                    List<OperationEintrag> operationen = new List<OperationEintrag>();
                    operationen.Add(nichtZugeordnet);
                    // The last argument is a format text in which {0} takes the entered value,
                    // e.g. "Enthält {0}" with "abc" gives "Enthält abc".
                    operationen.Add(new OperationEintrag(Operation.Enthaelt, "Enth√§lt (Text)", DatenbankFeldArt.String, "Enth√§lt {0}"));
                    operationen.Add(new OperationEintrag(Operation.EnthaeltNicht, "Enth√§lt nicht (Text)", DatenbankFeldArt.String, "Enth√§lt nicht {0}"));
                    operationen.Add(new OperationEintrag(Operation.IstGenauString, "Ist genau (Text)", DatenbankFeldArt.String, "Ist genau {0}"));
                    operationen.Add(new OperationEintrag(Operation.IstNichtGenau, "Ist nicht genau (Text)", DatenbankFeldArt.String, "Ist nicht genau {0}"));
                    operationen.Add(new OperationEintrag(Operation.BeginntMit, "Beginnt mit (Text)", DatenbankFeldArt.String, "Beginnt mit {0}"));
                    operationen.Add(new OperationEintrag(Operation.BeginntNichtMit, "Beginnt nicht mit (Text)", DatenbankFeldArt.String, "Beginnt nicht mit {0}"));
                    operationen.Add(new OperationEintrag(Operation.EndetMit, "Endet mit (Text)", DatenbankFeldArt.String, "Endet mit {0}"));
                    operationen.Add(new OperationEintrag(Operation.EndetNichtMit, "Endet nicht mit (Text)", DatenbankFeldArt.String, "Endet nicht mit {0}"));
                    // The empty and not-empty checks need no operand, so their format texts have
                    // no {0}.
                    operationen.Add(new OperationEintrag(Operation.IstLeer, "Ist leer (Text)", DatenbankFeldArt.String, "Ist leer"));
                    operationen.Add(new OperationEintrag(Operation.IstNichtLeer, "Ist nicht leer (Text)", DatenbankFeldArt.String, "Ist nicht leer"));
                    // The numeric and date entries reuse phrases like "Ist genau {0}"; only the
                    // DatenbankFeldArt tells them apart from the text variant.
                    operationen.Add(new OperationEintrag(Operation.Gleich, "Ist genau (n√ºmerisch)", DatenbankFeldArt.Numeric, "Ist genau {0}"));
                    operationen.Add(new OperationEintrag(Operation.KleinerAls, "Ist kleiner als (n√ºmerisch)", DatenbankFeldArt.Numeric, "Ist kleiner als {0}"));
                    operationen.Add(new OperationEintrag(Operation.GroesserAls, "Ist grˆﬂer als (n√ºmerisch)", DatenbankFeldArt.Numeric, "Ist grˆﬂer als {0}"));
                    operationen.Add(new OperationEintrag(Operation.IstGenauDateTime, "Ist genau (Datum)", DatenbankFeldArt.DateTime, "Ist genau {0}"));
                    operationen.Add(new OperationEintrag(Operation.VorDem, "Vor dem (Datum)", DatenbankFeldArt.DateTime, "Vor dem {0}"));
                    operationen.Add(new OperationEintrag(Operation.NachDem, "Nach dem (Datum)", DatenbankFeldArt.DateTime, "Nach dem {0}"));
                    // Here the value comes before the phrase, unlike the other format texts.
                    operationen.Add(new OperationEintrag(Operation.IstEnumerable, "Ist enthalten in (Mehrfach)", DatenbankFeldArt.Enumerable, "Wert {0} ist enthalten in"));
                    return operationen;
                }
                else
                {
                    List<OperationEintrag> feldArten = new List<OperationEintrag>();
                    feldArten.Add(nichtZugeordnet);
                    // NichtZugeordnet is filtered out so the placeholder is not listed twice. Each
                    // remaining enum value becomes an entry named by its ToString() with an empty
                    // format. Enum.GetValues returns them ordered by underlying value.
                    feldArten.AddRange(Enum.GetValues(typeof(DatenbankFeldArt)).Cast<DatenbankFeldArt>().Where(c => c != DatenbankFeldArt.NichtZugeordnet).Select(c => new OperationEintrag(Operation.NichtZugeordnet, c.ToString(), c, "")));
                    return feldArten;
                }
            }
        }
    }
}
