/*
 * Supporting types for the EazyShipping dialog: the mode and pack-column enums, an error reporter
 * and a reload context. The reporter attaches the debug list and one entry per picklist position
 * to the exception ex, then shows it. The reload context holds a picklist key, an order key and
 * the owning dialog, so the reload can run later.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.db;
using WMS.Controls;
using WMS.Core;
using mellaRel;
using WMS.Views;
using cylatroListView;

using prireTec.db.DBTableCrud;
using lormeDor.Extensions;
namespace WMS.Views.WA
{
    /// <summary>
    /// Interaction logic for EazyShipping.xaml
    /// </summary>
    public partial class EazyShipping : ModalUserControl
    {
        public enum Mode { Standard, AufrufDurchWE }

        private enum PackColumn
        {
            Artikel,
            Gewicht,
            Versandart,
        }

        private sealed partial class ap
        {
            public void ShowPackError()
            {
                ExceptionDebugOutput.AddDebugInformation(ex, "DebugListe", fb.lDebugListe);
                try
                {
                    // Each debug entry is labelled with the order text plus the position key, so
                    // every position stays distinguishable in the report.
                    foreach (cylatroPicklistepos pos in fb.fa.NdPKb5CK79)
                    {
                        ExceptionDebugOutput.AddDebugInformation(ex, global::Resources.Strings.strBestellung + pos.kPicklistePos, pos.kPicklistePos);
                    }
                }
                catch(Exception exc)
                {
                   lormeDor.cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(202000088), GlobalWMS.Instance.getFehlertext(203000214), exc); 
                }
                lormeDor.cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(202000088), GlobalWMS.Instance.getFehlertext(203000214), ex);
            }
        }

        private sealed class ReloadPicklistContext
        {
            public int kBestellung;
            public int kPickliste;
            public EazyShipping Owner;

            /// <summary>
            /// Passes the picklist key first and the order key second to the owner's T6qKXIndFD.
            /// </summary>
            public void Reload()
            {
                Owner.T6qKXIndFD(kPickliste, kBestellung);
            }
        }
    }
}
