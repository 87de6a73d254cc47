/*
 * Opens an existing supplier order for editing. A private constructor copies the order's status,
 * supplier, contact, billing and delivery addresses, and positions into the dialog's combo boxes,
 * text boxes and position list view. The order status and the user's rights then decide which
 * controls stay editable, and a price request hides or locks the customer-delivery fields. Once
 * the form is filled, any locks placed on the order today are shown to the user, and a new lock is
 * written for the current user. Change tracking starts last, with HasChanged cleared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Beschaffung.Resources;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Beschaffung
{
    public partial class LieferantenBestellungManuellEx : cylatroForm, ILocalizable
    {
        /// <summary>
        /// Private, so only code inside the class can create an edit instance. dupliziert decides
        /// whether the supplier combo stays enabled after the order's supplier has been selected in
        /// it.
        /// </summary>
        private LieferantenBestellungManuellEx(cylatroLieferantenbestellung lieferantenBestellung, bool dupliziert)
        {
            InitializeComponent();

            isEditInstance = true;
            // The wait cursor stays on while the form is filled. It is reset to the default before
            // the lock check can show a message box.
            Cursor                      = Cursors.WaitCursor;
            oLieferantenBestellung      = lieferantenBestellung;
            cbLieferant.Enabled         = dupliziert;
            cbLieferant.Enabled         = false;
            eStatus                     = lieferantenBestellung.nStatus;
            dialogHeader1.HeaderTitle   = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_DialogHeader_Bestellung_Editieren;
            // Positions stored for this order are loaded by its key and kept separate from the
            // PositionenAlt list that is shown and enriched further down.
            InitLieferantenbestellungList = cylatroLieferantenbestellungposList.FindByLieferantenBestellung(lieferantenBestellung.kLieferantenBestellung);

            // A price request can never be approved from here, so the approval box is unchecked
            // and disabled. bPreisanfrage also drives the layout and locking changes made further
            // down.
            if (lieferantenBestellung.nStatus == cylatroLieferantenbestellung.Status.Preisanfrage)
            {
                bPreisanfrage           = true;
                cbFreigabe.Checked      = false;
                cbFreigabe.Enabled      = false;
            }

            // Each country combo gets its own BindingSource over its own list. Two combos bound to
            // one BindingSource would share a current position, so picking a country in one would
            // move the other. Both are keyed by ISO code, which lets SelectedValue be set directly
            // from cLandISO later.
            var oLand = new BindingSource
            {
                DataSource = cylatroLandList.FindAll()
            };

            cmbLieferland.DataSource    = oLand;
            cmbLieferland.DisplayMember = "cName";
            cmbLieferland.ValueMember   = "cIso";

            oLand = new BindingSource
            {
                DataSource = cylatroLandList.FindAll()
            };

            cmbLand.DataSource          = oLand;
            cmbLand.DisplayMember       = "cName";
            cmbLand.ValueMember         = "cIso";

            // The supplier, warehouse and billing-company loops below search the combos' Items, so
            // they work on whatever those combos hold after this call.
            InitForm();

            // An order without an assigned supplier gets an enabled, empty supplier combo so a
            // supplier can be chosen.
            if (!LieferantIsAssigned(lieferantenBestellung))
            {
                cbLieferant.Enabled     = true;
                cbLieferant.SelectedIndex = -1;
            }

            // For partly or fully delivered and cancelled orders the warehouse option is disabled.
            // The kLager check below still runs afterwards and can check rbLager again; only its
            // Enabled state stays off.
            if (lieferantenBestellung.nStatus is cylatroLieferantenbestellung.Status.Teilgeliefert or
                                                 cylatroLieferantenbestellung.Status.KomplettGeliefert   or
                                                 cylatroLieferantenbestellung.Status.Storniert)
            {
                rbLager.Enabled = false;
                rbKunde.Checked = true;
            }

            // A warehouse key above zero selects the warehouse target and the combo item whose
            // Value equals the key as text, e.g. kLager 3 matches Value "3". A customer key above
            // zero selects the customer target. With neither key set, the warehouse target is the
            // default.
            if (lieferantenBestellung.kLager > 0)
            {
                rbLager.Checked = true;

                foreach (cylatroComboBoxFilterItem cbItem in cbWarenLager.Items)
                {
                    if (cbItem.Value == lieferantenBestellung.kLager.ToString())
                    {
                        cbWarenLager.SelectedItem   = cbItem;
                        oWarenLagerSelected         = (cylatroWarenlager)cbItem.ValueObject;
                        break;
                    }
                }
            }
            else if (lieferantenBestellung.kKunde > 0)
            {
                rbKunde.Checked = true;
            }
            else
            {
                rbLager.Checked = true;
            }

            // Finds the supplier item whose Value equals the contact's supplier key as text.
            foreach (cylatroComboBoxFilterItem? oComboBoxItem in cbLieferant.Items)
            {
                if (oComboBoxItem.Value == lieferantenBestellung.Ansprechpartner.kLieferant.ToString())
                {
                    // The handler is detached while the item is set in code, so
                    // cbLieferant_SelectedIndexChanged does not run for this preselection, and is
                    // attached again right after.
                    cbLieferant.SelectedIndexChanged -= cbLieferant_SelectedIndexChanged;
                    cbLieferant.SelectedItem = oComboBoxItem;

                    cbLieferant.SelectedIndexChanged += cbLieferant_SelectedIndexChanged;
                    // From here on only a duplicated order lets the user switch supplier.
                    cbLieferant.Enabled = dupliziert;


                    // An item without a supplier object stays selected, but no supplier data is
                    // copied into the form.
                    if (oComboBoxItem.ValueObject == null)
                    {
                        break;
                    }

                    // The matched supplier object is stored on the order. The currency label's
                    // "#EUR#" placeholder is replaced by the supplier's currency ISO code, e.g.
                    // "USD".
                    lieferantenBestellung.Lieferant     = (cylatroLieferant)oComboBoxItem.ValueObject;
                    lblWaehrung.Text                    = (LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Waehrung + " #EUR#").Replace("#EUR#", lieferantenBestellung.Lieferant.cWaehrungISO);
                    tbFirma.Text                        = lieferantenBestellung.Ansprechpartner.cFirma;
                    tbStrasse.Text                      = lieferantenBestellung.Ansprechpartner.cStrasse;
                    tbPLZ.Text                          = lieferantenBestellung.Ansprechpartner.cPLZ;
                    tbOrt.Text                          = lieferantenBestellung.Ansprechpartner.cOrt;
                    cmbLand.SelectedValue               = lieferantenBestellung.Ansprechpartner.cLandISO;
                    tbTel.Text                          = lieferantenBestellung.Ansprechpartner.cTel;
                    tbFax.Text                          = lieferantenBestellung.Ansprechpartner.cFax;
                    tbBundesland.Text                   = lieferantenBestellung.Ansprechpartner.cBundesland;
                    tbEmail.Text                        = lieferantenBestellung.Ansprechpartner.cMail;
                    tbMobil.Text                        = lieferantenBestellung.Ansprechpartner.cMobil;

                    // A positive free-shipping threshold is shown with two decimals in the current
                    // culture, e.g. 150 becomes "150.00" or "150,00". Zero or less shows "-".
                    lblVersandfreiAb.Text               = string.Format(LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Versandfrei_Ab_Preis,  lieferantenBestellung.Lieferant.fVersandfreiAb > 0
                                                              ? $"{lieferantenBestellung.Lieferant.fVersandfreiAb:N2}"
                                                              : "-");

                    // The header names the supplier's company and says whether this is a price
                    // request or an order.
                    if (bPreisanfrage || lieferantenBestellung.nStatus == cylatroLieferantenbestellung.Status.Preisanfrage)
                    {
                        dialogHeader1.HeaderTitle       = string.Format(LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_DialogHeader_Manuelle_Preisanfrage, lieferantenBestellung.Lieferant.cFirma);
                    }
                    else
                    {
                        dialogHeader1.HeaderTitle       = string.Format(LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_DialogHeader_Manuelle_Bestellung, lieferantenBestellung.Lieferant.cFirma);
                    }

                    // The default delivery date is today plus the supplier's lead time in days,
                    // e.g. 5 gives five days from now. A lead time of zero or less falls back to
                    // 14 days. A delivery date stored on the order overrides this further down.
                    if (lieferantenBestellung.Lieferant.nLieferzeit > 0)
                    {
                        dtpLieferdatum.Value = DateTime.Now.AddDays(lieferantenBestellung.Lieferant.nLieferzeit);
                    }
                    else
                    {
                        dtpLieferdatum.Value = DateTime.Now.AddDays(14);
                    }

                    lblWaehrung.Text                    = (LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Waehrung + " #EUR#").Replace("#EUR#", lieferantenBestellung.Lieferant.cWaehrungISO);
                    break;
                }
            }

            // Contact fields are filled again outside the loop, so they are set even when no
            // supplier item matched. This block also sets the supplier customer number and the
            // address suffix.
            tbFirma.Text                = lieferantenBestellung.Ansprechpartner.cFirma;
            tbStrasse.Text              = lieferantenBestellung.Ansprechpartner.cStrasse;
            tbPLZ.Text                  = lieferantenBestellung.Ansprechpartner.cPLZ;
            tbOrt.Text                  = lieferantenBestellung.Ansprechpartner.cOrt;
            cmbLand.SelectedValue       = lieferantenBestellung.Ansprechpartner.cLandISO;
            tbTel.Text                  = lieferantenBestellung.Ansprechpartner.cTel;
            tbFax.Text                  = lieferantenBestellung.Ansprechpartner.cFax;
            tbLiefKdNr.Text             = lieferantenBestellung.Lieferant.cLiefNr;
            tbAZusatz.Text              = lieferantenBestellung.Ansprechpartner.cAdresszusatz;
            tbBundesland.Text           = lieferantenBestellung.Ansprechpartner.cBundesland;
            tbMobil.Text                = lieferantenBestellung.Ansprechpartner.cMobil;
            tbEmail.Text                = lieferantenBestellung.Ansprechpartner.cMail;

            // The note boxes are only overwritten when the order has text, so empty notes leave
            // the controls as they were.
            if (!string.IsNullOrEmpty(lieferantenBestellung.cDruckAnmerkung))
            {
                tbDruckAnmerkungen.Text = lieferantenBestellung.cDruckAnmerkung;
            }

            if (!string.IsNullOrEmpty(lieferantenBestellung.cInternerKommentar))
            {
                tbInternerKommentar.Text = lieferantenBestellung.cInternerKommentar;
            }

            // Adds computed members to each position for the list view. fMengeGeliefert holds the
            // delivered amount. fEKGesamt is quantity times net price, e.g. 4 × 2.50 = 10. nAktiv2
            // is 1 for a confirmed position and 0 otherwise.
            foreach (cylatroLieferantenbestellungpos lbestellPos in (List<cylatroLieferantenbestellungpos>)oLieferantenBestellung.PositionenAlt)
            {
                lbestellPos.addOrSetMember("fMengeGeliefert", lbestellPos.Geliefert);
                lbestellPos.addOrSetMember("fEKGesamt", lbestellPos.fMenge * lbestellPos.fEKNetto);

                // The package count is quantity divided by package size, e.g. 12 / 4 = 3. The
                // check skips positions without a package size, which also avoids dividing by
                // zero; those positions get no package-count member.
                if (lbestellPos.nVPEMenge > 0)
                {
                    double anzahlPackungen = lbestellPos.fMenge / lbestellPos.nVPEMenge;
                    lbestellPos.addOrSetMember("nVPEMengeAnhandArtikel", anzahlPackungen);
                }

                lbestellPos.addOrSetMember("nAktiv2", lbestellPos.nPositionBestaetigt ? 1 : 0);
            }

            // The list view is bound to the positions just enriched, and their quantities are
            // recorded before the totals are calculated from them.
            ResetArtNrSearch();
            lvBestellPos.setDataObjectList((cylatroObjectList<cylatroLieferantenbestellungpos>)oLieferantenBestellung.PositionenAlt, false);
            saveInitialMengen(oLieferantenBestellung.PositionenAlt);
            refreshTotal();
            FakeEdit();

            // The billing company is matched by trimmed name. The loop does not break, so if names
            // repeat, the last match stays selected.
            foreach (cylatroComboBoxFilterItem? oComboBoxItem in cbFirma.Items)
            {
                if (oComboBoxItem.Name.Trim() == lieferantenBestellung.Rechnungsadresse.cFirma.Trim())
                {
                    cbFirma.SelectedItem = oComboBoxItem;
                }
            }

            tbEigeneBestellnummer.Text              = lieferantenBestellung.cEigeneBestellnummer;
            tbLiefBezugsAuftragsNummer.Text         = lieferantenBestellung.cBezugsAuftragsNummer;
            tbDatum.Text                            = lieferantenBestellung.dErstellt.ToShortDateString();
            txtFremdbelegnummer.Text                = lieferantenBestellung.cFremdbelegnummer;
            // StatusList maps the status value to the text shown in the status box.
            tbStatus.Text                           = cylatroLieferantenbestellung.StatusList[lieferantenBestellung.nStatus];

            // The form stays editable when the order is open, or when it is ordered and the user
            // holds the position-editing right, or when the user holds the product-positions right
            // whatever the status.
            if (lieferantenBestellung.nStatus == cylatroLieferantenbestellung.Status.BESTELLUNG_STATUS_OFFEN ||
                (lieferantenBestellung.nStatus == cylatroLieferantenbestellung.Status.Bestellt &&
                 Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.TabBestellungenPositionenProduktBearbeiten)) ||
                Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.TabBestellungenProduktPositionenBearbeiten))
            {
                btnBestellen.Text                   = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Button_Speichern;
            }
            else
            {
                // Otherwise the whole form is locked, and every list row is marked not editable by
                // index, e.g. three rows give 0, 1 and 2. The button changes to the apply label.
                LockControls(this);
                lvBestellPos.NotEditableRows        = Enumerable.Range(0, lvBestellPos.VirtualListSize).ToList();
                ttToolTip.SetToolTip(btnBestellen,                          LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolTip_Interner_Kommentar);
                btnBestellen.Text                   = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Button_Uebernehmen;

                // Relies on the status order: every status from Bestellt upward also
                // blocks approval.
                if (lieferantenBestellung.nStatus >= cylatroLieferantenbestellung.Status.Bestellt)
                {
                    cbFreigabe.Enabled              = false;
                }
            }

            // Runs after the locking above, so an order in progress always gets print, e-mail,
            // form and fax options plus the save label back.
            if (lieferantenBestellung.nStatus == cylatroLieferantenbestellung.Status.InBearbeitung)
            {
                cbDruck.Enabled                     = cbEmail.Enabled = cmbFormular.Enabled = cbFax.Enabled = true;
                btnBestellen.Text                   = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Button_Speichern;
            }

            // For a price request the external-number group is hidden, and the status group moves
            // next to the order-number group with a 6-pixel gap. Delivery to a customer is
            // disabled and the customer delivery address is locked.
            if (bPreisanfrage)
            {
                gbFremdbelegnummer.Visible                                              = false;
                gbStatus.Location                   = new Point(gbBestellNummer.Location.X + gbBestellNummer.Width + 6, gbBestellNummer.Location.Y);
                rbKunde.Enabled                                                 = false;
                tbKunde.ReadOnly                                                = true;
                btnKundeNeu.Enabled                                             = false;
                LockControls(gbKundeLieferAdresse);
                gbStatus.Text                       = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Status_Der_Preisanfrage;
            }

            // The mail-recipient combo is filled here because its items are searched further down.
            InitializeMailAnComboBox();

            // DateTime.MinValue means no delivery date is stored, so the lead-time default is
            // kept.
            if (lieferantenBestellung.dLieferdatum != DateTime.MinValue)
            {
                dtpLieferdatum.Value                = lieferantenBestellung.dLieferdatum;
            }

            Cursor = Cursors.Default;

            // Preselects the mail recipient whose address equals the contact's. A supplier match
            // keeps the loop going, so a later contact with the same address wins. A contact match
            // ends the search.
            if (lieferantenBestellung.Ansprechpartner.kLieferantenBestellungLieferant > 0)
            {
                foreach (cylatroComboBoxFilterItem oComboBoxItem in cmbMailAn.Items)
                {
                    object comparisonObject = oComboBoxItem.ValueObject;

                    if (comparisonObject is cylatroLieferant && ((cylatroLieferant)comparisonObject).cEMail == lieferantenBestellung.Ansprechpartner.cMail)
                    {
                        cmbMailAn.SelectedItem = oComboBoxItem;
                    }

                    if (comparisonObject is cylatroAnsprechpartner && ((cylatroAnsprechpartner)comparisonObject).cMail == lieferantenBestellung.Ansprechpartner.cMail)
                    {
                        cmbMailAn.SelectedItem = oComboBoxItem;
                        break;
                    }
                }
            }

            // An order whose supplier has no key takes the supplier object selected in the combo.
            if (lieferantenBestellung.Lieferant.kLieferant <= 0 && cbLieferant.Items.Count > 0 && (cbLieferant.SelectedValueObject != null))
            {
                lieferantenBestellung.Lieferant     = (cylatroLieferant) cbLieferant.SelectedValueObject;
            }

            // Delivery address fields come from the order's delivery address, separate from the
            // supplier contact fields above.
            tbLiefAnrede.Text                       = lieferantenBestellung.Lieferadresse.cAnrede;
            tbLiefTitel.Text                        = lieferantenBestellung.Lieferadresse.cTitel;
            tbLiefFirma.Text                        = lieferantenBestellung.Lieferadresse.cFirma;
            tbLiefFirmaZusatz.Text                  = lieferantenBestellung.Lieferadresse.cFirmenZusatz;
            tbLiefVorname.Text                      = lieferantenBestellung.Lieferadresse.cVorname;
            tbKundenNr.Text                         = lieferantenBestellung.Lieferadresse.cKundennummer;
            tbLiefAdresszusatz.Text                 = lieferantenBestellung.Lieferadresse.cAdresszusatz;
            tbLiefName.Text                         = lieferantenBestellung.Lieferadresse.cNachname;
            tbLiefStrasse.Text                      = lieferantenBestellung.Lieferadresse.cStrasse;
            tbLiefPLZ.Text                          = lieferantenBestellung.Lieferadresse.cPLZ;
            tbLiefOrt.Text                          = lieferantenBestellung.Lieferadresse.cOrt;
            tbLiefBundesland.Text                   = lieferantenBestellung.Lieferadresse.cBundesland;
            cmbLieferland.SelectedValue             = lieferantenBestellung.Lieferadresse.cLandISO;
            tbLiefEmail.Text                        = lieferantenBestellung.Lieferadresse.cMail;
            tbLiefFax.Text                          = lieferantenBestellung.Lieferadresse.cFax;
            tbLiefTel.Text                          = lieferantenBestellung.Lieferadresse.cTel;
            tbLiefMobil.Text                        = lieferantenBestellung.Lieferadresse.cMobil;

            // Locks on this order from today are loaded. Each lock adds a line with the user name,
            // the lock source's description and the time to one information message.
            cylatroLieferantenbestellunglockList oLieferantenLockList = new cylatroLieferantenbestellunglockList();
            oLieferantenLockList.FillByLieferantenBestellungFromToday(lieferantenBestellung.kLieferantenBestellung);

            if (oLieferantenLockList.Count > 0)
            {
                string strMessageNote = string.Format(LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_In_Bearbeitung_Durch_1, Environment.NewLine);

                foreach (cylatroLieferantenbestellunglock oLock in oLieferantenLockList)
                {
                    strMessageNote += string.Format(
                        LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_In_Bearbeitung_Durch_2,
                        oLock.GetStringOrDefault("Benutzer", string.Empty), EnumHelper.GetEnumDescription(oLock.nSperreDurch),
                        oLock.dZeitstempel.ToShortTimeString(),
                        Environment.NewLine);
                }

                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(strMessageNote, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_In_Bearbeitung_Durch_Title, MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Information);
            }

            // A lock for the current user is written whether or not other locks were found.
            cylatroLieferantenbestellunglock.SetLieferantenBestellungsLock(lieferantenBestellung.kLieferantenBestellung, BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer, cylatroLieferantenbestellunglock.SperreDruch.LieferantenBestellung);

            InitializeLocalizations();

            // The message service is resolved only after the lock message above, which got its own
            // instance.
            _messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();

            // HasChanged is cleared only after every control has been filled, and tracking starts
            // afterwards. This way the values set while loading do not mark the form as changed.
            HasChanged            = false;
            TrackChanges();

        }

    }
}
