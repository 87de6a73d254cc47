/*
 * Lists the quick-slot pick list templates of the current warehouse and turns the chosen one into
 * a reserved pick list for the order passed to the constructor. A double click or OK with exactly
 * one selected row calls `reservieren`. That method copies the template into a new non-template
 * record, copies the boxes from the source template onto it and then calls `Reservieren`. The
 * outcome is reported as a message and history entry, and optionally in a detail view. The steps
 * must run in that order, because the boxes and the reservation need the id of the new record.
 */
using WMS.Core;
using WMS.Views.WA;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

using prireTec.classes.solsaTec;

namespace WMS.Controls
{
    /// <summary>
    /// Interaction logic for cylatroPicklistenVorlagenAuswahl.xaml
    /// </summary>
    public partial class cylatroPicklistenVorlagenAuswahl : ModalUserControl
    {
        private int kBestellung = 0;

        public cylatroPicklistenVorlagenAuswahl(int kBestellung)
            : base()
        {
            InitializeComponent();

            //Listenvorlagen holen
            cylatroPicklistevorlageList oList = new cylatroPicklistevorlageList();
            // The second argument is true only when the warehouse option `nVersandboxenProzess` is
            // 0.
            oList.fillListQuickSlotVorlagen(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 0 ? true : false, true);

            //Mobiler Packtisch Belegungen auf Vorlageneinstellung 1 mappen.
            foreach (cylatroPicklistevorlage oVorlage in oList.Where(oVorlage => oVorlage.nEinArtikelPickliste == 1 && oVorlage.nMobilerPacktisch == 1))
                oVorlage.nEinArtikelPickliste = 2;

            lvPicklistenVorlagen.ItemsSource = oList;

            // Kept for `reservieren`, which writes it into `kBestellNr` of every copied template.
            this.kBestellung = kBestellung;

        }

        /// <summary>
        /// Reserviert eine Picklistenvorlage und zeigt die Fehleranzeige falls eine gewünscht ist.
        /// </summary>
        /// <param name="kPicklisteVorlage"></param>
        private void reservieren(int kPicklisteVorlage)
        {
            // Without the detail checkbox, both values stay 0 and are passed to `Reservieren` that
            // way; with it, a fresh session id ties the reservation to the later detail view.
            int nDetailsErstellen = 0;
            int kVorauswahlSession = 0;
            if (cbDetailInfo.IsChecked == true)
            {
                nDetailsErstellen = 1;
                cylatroWarenlagereingang oWE = new cylatroWarenlagereingang();
                kVorauswahlSession = oWE.SessionID_New;
            }

            cylatroPicklistevorlage oVorlage = new cylatroPicklistevorlage();
            oVorlage.fillFromDB(kPicklisteVorlage);
            // Saved before `insertInDB` overwrites `kPicklisteVorlage` with the new id, so that
            // `BoxenKopieren` can still read the boxes of the source template.
            int kVorlageOld = oVorlage.kPicklisteVorlage;

            // Blank storage-place bounds are stored as null rather than as empty or whitespace
            // text.
            if (string.IsNullOrWhiteSpace(oVorlage.cWarenLagerPlatzBis))
                oVorlage.cWarenLagerPlatzBis = null;
            if (string.IsNullOrWhiteSpace(oVorlage.cWarenLagerPlatzVon))
                oVorlage.cWarenLagerPlatzVon = null;

            // These fields make the copy a non-template record for the current warehouse and
            // order, created now and linked to no picking cart.
            oVorlage.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
            oVorlage.dAngelegt = System.DateTime.Now;
            oVorlage.nIstVorlage = 0;
            oVorlage.kRollendeKommissionierungPickwagen = 0;
            oVorlage.kBestellNr = kBestellung;

            oVorlage.kPicklisteVorlage = oVorlage.insertInDB();

            oVorlage.BoxenKopieren(kVorlageOld);

            int nPickliste = oVorlage.Reservieren(kVorauswahlSession, nDetailsErstellen);
            bool bTeilweise = false;
            // This value must be tested before the general negative branch, which would otherwise
            // catch it and negate it.
            if (nPickliste == -999999999)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000014), MessageType.Error);
            }
            else if (nPickliste < 0)
            {
                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(202000018), -nPickliste), MessageType.Error);
                // From here on nPickliste holds the positive number; bTeilweise marks this case
                // so the check below still shows the error details.
                nPickliste = -nPickliste;
                bTeilweise = true;
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(202000016), nPickliste), prireTec.classes.solsaTec.zenreNoBase.Typ.eNonCritical);
            }
            else if (nPickliste == 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000015), MessageType.Error);
            }
            else
            {
                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(202000017), nPickliste), MessageType.Success);
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(202000016), nPickliste), prireTec.classes.solsaTec.zenreNoBase.Typ.eNonCritical);
            }

            // For example, a result of -12 shows the error with 12 and sets `nPickliste` to 12 and
            // `bTeilweise` to true, so the detail view still opens when the checkbox is set.
            if (cbDetailInfo.IsChecked == true && (nPickliste <= 0 || bTeilweise))
            {
                PicklistenFehlerAnzeige oPicklistenFehlerAnzeige = new PicklistenFehlerAnzeige(this.MainView, kVorauswahlSession, true);
                ShowDialog(oPicklistenFehlerAnzeige, true, 600);
            }
        }

        private void lvPicklistenVorlagen_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double click reserves without closing the control, unlike OK.
            if (lvPicklistenVorlagen.SelectedItems.Count == 1)
                reservieren(((cylatroPicklistevorlage)lvPicklistenVorlagen.SelectedItem).kPicklisteVorlage);
        }

        private void btOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (lvPicklistenVorlagen.SelectedItems.Count == 1)
                reservieren(((cylatroPicklistevorlage)lvPicklistenVorlagen.SelectedItem).kPicklisteVorlage);

            // The control closes even when no single row was selected and nothing was reserved.
            this.Close();
        }

        private void btAbbruch_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

    }
}
