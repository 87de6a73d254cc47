/*
 * Holds helper types for the EazyShipping2 packing window and the routine that turns a scanned
 * value into an order to pack. berechneAuftraege first reads the scan as an order or invoice
 * number, then as an article. It needs this warehouse's delivery-info row before calling
 * initPackfensterForBestellung with the row's nLieferbarEigen. With several matching orders it
 * only narrows the order list and opens nothing. The enums and PaketeInfo describe modes, error
 * codes and per-package data.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using prireTec.classes.solsaTec;
using cyteVo;
using lormeDor;
using JetBrains.Annotations;
using WMS.Controls;
using WMS.Core;
using lormeDor.Extensions;
namespace WMS.Views.WA
{
    /// <summary>
    /// Interaktionslogik für EazyShipping2.xaml
    /// </summary>
    using prireTec.classes.solsaTec.Shipping;

    /// <summary>
    /// Exposes one bindable Data value of any type; being a Freezable, it must supply its own
    /// instance factory below.
    /// </summary>
    public class BindingProxy : Freezable
    {
        /// <summary>
        /// Registered as type object with a null default, so Data accepts any value and reads null
        /// until set.
        /// </summary>
        public static readonly DependencyProperty DataProperty =
        DependencyProperty.Register(
            "Data",
            typeof(object),
            typeof(BindingProxy),
            new UIPropertyMetadata(null));

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        /// <summary>
        /// Freezable builds copies and clones through this factory, so it must return the concrete
        /// BindingProxy type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }
    }

    public partial class EazyShipping2
    {
        public enum Mode
        {
            Standard,
            AufrufDurchWE,
            Auftrag
        }

        /// <summary>
        /// Members carry explicit numbers, so casting to int gives 5131001 to 5131006, or 5131099
        /// for Unknown_Error, rather than 0 to 6.
        /// </summary>
        public enum AuftragsPacktischPicklistenFehler
        {
            Kunde_gesperrt = 5131001,
            Bestellung_Zurueckgehalten = 5131002,
            Bestellung_WMSGesperrt = 5131003,
            Gutschriften_Vorhanden = 5131004,
            FifoAktiv_NichtlLieferbar = 5131005,
            FifoAktiv_NurTeilLieferbar = 5131006,
            Unknown_Error = 5131099
        }

        /// <summary>
        /// Informationen zu den jeweiligen Paketen
        /// </summary>
        public class PaketeInfo
        {
            /// <summary>
            /// Angezeigter Typ
            /// </summary>
            public string cName { get; set; }

            /// <summary>
            /// Anzahl an Artikeln im jeweiligen Paket
            /// </summary>
            public int cCounter { get; set; }

            /// <summary>
            /// Gewicht vom gescannten Paket
            /// </summary>
            public string cGewicht { get; set; }

            /// <summary>
            /// Angezeigte Versandart
            /// </summary>
            public string cVersandart { get; set; }

            /// <summary>
            /// Eigentlichen Versand-Informationen
            /// </summary>
            public cylatroVersandart oVersandart { get; set; }

            /// <summary>
            /// Eigentlichen Versand-Informationen
            /// </summary>
            public cylatroVersand oVersand { get; set; }
        }

        private enum FocusedAfterScan
        {
            Artikel,
            Gewicht,
            Versandart
        }

        /// <summary>
        /// Resolves a scanned order number, invoice number or article into the order to pack; every
        /// outcome is reported through showMessageAndHistory.
        /// </summary>
        private void berechneAuftraege(string cBestellNr)
        {
            //Wenn der Scan die Auftrags- oder Rechnungsnummer ist, dann kommt der Auftrag passend raus
            int kAuftrage = cylatroBestellungList.GetFirstBestellungFromBestellNrOrRechnung(cBestellNr, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            // A key above zero means the scan matched an order or invoice number, and the article
            // lookup below is skipped; zero or less falls through to it.
            if (kAuftrage > 0)
            {
                // Takes the first lieferinfo row for this warehouse; with no such row, the order
                // is reported as not packable and nothing opens.
                var oLieferinfo = cylatroVbestellunglieferinfoprolagerList.FindByBestellung(kAuftrage).FirstOrDefault(o => o.kWarenlager == GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                // The order may exist but have no delivery-info row for the current warehouse; it
                // is then treated as not packable.
                if (oLieferinfo == null)
                {
                    showMessageAndHistory("Auftrag wurde nicht gefunden oder kann nicht verpackt werden.", "Auftrag wurde nicht gefunden oder kann nicht verpackt werden.", true, MessageType.Error, true);
                    return;
                }
                int nLieferbarEigen = oLieferinfo.nLieferbarEigen;
                // The order key and its own-stock deliverable count go to the packing window
                // together, and the success message follows.
                initPackfensterForBestellung(kAuftrage, nLieferbarEigen);
                showMessageAndHistory("Auftrag anhand von Auftragsnummer/Rechnungsnummer identifiziert.", "Auftrag anhand von Auftragsnummer/Rechnungsnummer identifiziert.", true, MessageType.Success, true);
                return;
            }

            // The scan is now read as an article, giving the orders in this warehouse that contain
            // it.
            cylatroBestellungList oBestellungen = cylatroBestellungList.GetBestellungenFromArtikel(cBestellNr, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            // Only a single matching order is opened directly, after the same warehouse
            // delivery-info check as above.
            if (oBestellungen.Count == 1)
            {
                var oLieferinfo = cylatroVbestellunglieferinfoprolagerList.FindByBestellung(oBestellungen.First().kBestellung).FirstOrDefault(o => o.kWarenlager == GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                if (oLieferinfo == null)
                {
                    showMessageAndHistory("Auftrag wurde nicht gefunden oder kann nicht verpackt werden.", "Auftrag wurde nicht gefunden oder kann nicht verpackt werden.", true, MessageType.Error, true);
                    return;
                }
                int nLieferbarEigen = oLieferinfo.nLieferbarEigen;
                // In this branch the success message is shown before the packing window is set up,
                // the reverse of the order-number branch.
                showMessageAndHistory("Auftrag anhand von Artikel identifiziert.", "Auftrag anhand von Artikel identifiziert.", true, MessageType.Success, true);
                initPackfensterForBestellung(oBestellungen.First().kBestellung, nLieferbarEigen);
            }
            else if (oBestellungen.Count == 0)
            {
                showMessageAndHistory("Auftrag wurde nicht gefunden oder kann nicht verpackt werden.", "Auftrag wurde nicht gefunden oder kann nicht verpackt werden.", true, MessageType.Error, true);
            }
            else //more than 1
            {
                // With several candidates, nothing opens; the order list is reloaded with only
                // orders containing the article, newest dErstellt first, and the user picks one.
                lvAuftraege.Initialize(cylatroBestellungList.GetBestellungenFromArtikelSql(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cBestellNr), "dErstellt", 120, true, ListSortDirection.Descending);
                showMessageAndHistory("Auftrag konnte anhand des Artikels nicht genau identifiziert werden. Es wurde auf Aufträge mit erfassten Artikel eingeschränkt.", "Auftrag konnte anhand des Artikels nicht genau identifiziert werden. Es wurde auf Aufträge mit erfassten Artikel eingeschränkt.", true, MessageType.Warning, true);
            }
        }
    }
}
