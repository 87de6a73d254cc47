/*
 * Shows one return (Retoure) with its positions and lets the user book scanned or selected
 * articles into it, change position states, remove booked quantity, edit comments, tracking
 * labels, credit options and replacement orders, and print. The constructor loads positions and
 * header texts from retourenRepository, builds the status buttons, fills the return-place combo
 * box and starts a background loop that keeps focus on the scan field while this view is current.
 * A scan or the add button runs CheckArtikelEingabe, which finds the article, asks for reason,
 * state, best-before date, batch and serial numbers through modal dialogs on fr, picks a place and
 * books through _retoure. _retoure.AktuellerArtikel is the state shared between
 * CheckArtikelEingabe and oPlatz_cylatroLagerplatzClosed, which finishes a booking whose place is
 * picked in an overlay. Most successful actions end in RefreshView, which reloads _retoure and the
 * list.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using melveFen.Classes.Retouren;
using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Readmodel;
using melveFen.Classes.Retouren.Services;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using prireTec.classes.Models.Retouren;
using prireTec.classes.Models.Retouren.ValueObjects;
using cyteVo;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using WMS.Retouren.ViewModels;
using WMS.Views;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Retouren
{
    /// <summary>
    /// Interaktionslogik für RetoureBearbeiten.xaml
    /// </summary>
    public partial class RetoureBearbeiten : BaseView, INotifyPropertyChanged
    {
        /// <summary>
        /// True when the return passed to the constructor did not exist yet (RetoureExistiert
        /// false); it only decides which buttons start disabled.
        /// </summary>
        private readonly bool _neuAnlage;
        /// <summary>
        /// Quantity for the current scan or removal, parsed from tbMenge and shared by
        /// CheckArtikelEingabe and DeleteArtikel_OnClick; it becomes 1 when the field is empty or
        /// cannot be parsed.
        /// </summary>
        private decimal _menge;
        private readonly RetourenRepository retourenRepository = new RetourenRepository();

        /// <summary>
        /// Not readonly because RefreshView and the comment and credit handlers replace it with a
        /// fresh copy from retourenRepository after each change.
        /// </summary>
        private Retoure _retoure;

        /// <summary>
        /// Set true by the GotFocus handlers of the add and delete buttons and read by
        /// SetArtikelFocus, which then does not move focus to the scan field.
        /// </summary>
        private bool IsButtonFocused;

        /// <summary>
        /// Last booked article; after the list reloads, LvRetourenPositionen_OnDataLoaded selects
        /// the first row with the same kArtikel.
        /// </summary>
        private RetourenArtikel letztePosition;

        private Visibility _vButtonPanel;
        /// <summary>
        /// Bound visibility of the status button panel; it raises PropertyChanged because
        /// FillStatusButtons sets it after DataContext already points at this view.
        /// </summary>
        public Visibility vButtonPanel
        {
            get { return _vButtonPanel; }
            set { this._vButtonPanel = value; OnPropertyChanged("vButtonPanel"); }
        }

        /// <summary>
        /// DataContext is set to the view itself so vButtonPanel can bind, and _retoure must be
        /// assigned before positions are loaded. Positions are filtered by AuftragsId only when the
        /// return has exactly one order; otherwise 0 is passed. Example: AnzahlBestellungen 2 loads
        /// the positions with 0.
        /// </summary>
        public RetoureBearbeiten(MainView oMain, Retoure retoure)
        {
            InitializeComponent();

            DataContext = this;

            this.lvRetourenPositionen.ConfigurationElementId = 388;

            fr = oMain;
            this._retoure = retoure;
            _neuAnlage = !retoure.RetoureExistiert;
            
            // For a return that does not exist yet, the comment, tracking, credit, replacement and
            // print buttons stay disabled; CheckArtikelEingabe enables them after the first
            // successful booking. Single-position printing is enabled only through the list
            // selection.
            this.btExternerKommentar.IsEnabled = this.btInternerKommentar.IsEnabled = this.btTrackingInfos.IsEnabled = this.btGutschrift.IsEnabled = this.btErsatz.IsEnabled = this.btnDruckRetoure.IsEnabled = !_neuAnlage;
            this.btnPrint.IsEnabled = false;

            InitialFocus = tbScanfeld;
            // Starts the focus loop on a thread-pool task with a one-second interval. It runs
            // while GlobalWMS.Instance.CurrentView is RetoureBearbeiten, so if another view is
            // current at this moment the loop ends at once.
            System.Threading.Tasks.Task.Factory.StartNew(() => KeepArtikelFocus(1));

            var oRetourenPositionen = retourenRepository.GetRetourenPositionen(this._retoure.RetourenId, (this._retoure.AnzahlBestellungen == 1) ? this._retoure.AuftragsId : 0);
            this.lvRetourenPositionen.DataContext = oRetourenPositionen;
            

            // A label gets its prefix only when the value is present; an empty or whitespace value
            // gives an empty label rather than a bare prefix.
            this.tbRetourennummer.Text = !string.IsNullOrWhiteSpace(retoure.Retourennummer) ? "Retoure: " + retoure.Retourennummer : "";
            this.tbAuftragsnummer.Text = !string.IsNullOrWhiteSpace(retoure.Auftragsnummer) ? "Auftrag: " + retoure.Auftragsnummer : "";
            this.tbStatus.Text = !string.IsNullOrWhiteSpace(retoure.Status) ? "Status: " + retoure.Status : "";
            this.tbName.Text = retoure.Name;
            this.tbFirma.Text = retoure.Firma;
            this.tbAdresse.Text = retoure.Adresse;
            // Line breaks are removed so the comments fit single-line text boxes; the
            // internal-comment border is shown only when text remains after removal.
            this.tbInternKommentar.Text = retoure.InternerKommentar.Replace("\r", string.Empty).Replace("\n", string.Empty);
            this.bKommentar.Visibility = this.tbInternKommentar.Text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
            this.tbExternerKommentar.Text = retoure.ExternerKommentar.Replace("\r", string.Empty).Replace("\n", string.Empty);
            // Order notes come from a field lookup with an empty default, so a missing
            // cBestellHinweise leaves the box empty.
            this.tbAuftragsHinweise.Text = retoure.GetStringOrDefault("cBestellHinweise", "").Replace("\r", string.Empty).Replace("\n", string.Empty);

            // Stays disabled until a saved position with a quantity is selected, see
            // lvRetourenPositionen_SelectionChanged.
            this.ScrollViewer1.IsEnabled = false;

            this.FillStatusButtons();

            // Return places are offered only for a WMS warehouse; otherwise the box is hidden and
            // booking uses the warehouse's kWarenLagerPlatzOhneLagerVerwaltung.
            if (!GlobalWMS.Instance.cylatroWarenlager.IstWMSLager)
            {
                this.cbWarenlagerplatz.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.cbWarenlagerplatz.Visibility = Visibility.Visible;
                // This first entry carries no place object; CbWarenlagerplatz_OnSelectionChanged
                // stores 0 for it, and booking with it needs a place chosen per article.
                this.cbWarenlagerplatz.Items.Add(new ComboBoxItem("Manuell wählen", "", null));
                foreach (var oPlaetze in this.retourenRepository.GetRetourenplaetze(GlobalWMS.Instance.cylatroWarenlager.kWarenLager).Select(plaetze => new ComboBoxItem(plaetze.cName, plaetze.kWarenLagerPlatz.ToString(), plaetze)))
                {
                    this.cbWarenlagerplatz.Items.Add(oPlaetze);
                    // Restores the place kept in GlobalWMS.Instance.RetourenPlatz by comparing its
                    // string form with each item's Value. Example: RetourenPlatz 17 selects the
                    // item built from kWarenLagerPlatz 17. If the stored id is nonzero but not in
                    // the list, this code selects nothing, and CheckArtikelEingabe then refuses
                    // scans unless nRetourenPlatzManuellWaehlen is set.
                    if (GlobalWMS.Instance.RetourenPlatz.ToString() == oPlaetze.Value)
                    {
                        this.cbWarenlagerplatz.SelectedIndex = this.cbWarenlagerplatz.Items.Count - 1;
                    }
                }
                // 0 is what the selection handler writes for the manual entry, so it maps back to
                // index 0.
                if (GlobalWMS.Instance.RetourenPlatz == 0)
                {
                    this.cbWarenlagerplatz.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Builds one button per active status whose visible mode is NUR_IN_BETRACHTUNG, with the
        /// status object stored in Tag for StatusButtonOnClick; with no such status the whole panel
        /// is collapsed.
        /// </summary>
        private void FillStatusButtons()
        {
            var availableStates = cylatroRmstatusList.FindByVisibleMode(cylatroRmstatusBase.VisibleMode.NUR_IN_BETRACHTUNG).Where(o => o.IstAktiv);
            if (availableStates.Any())
            {
                this.vButtonPanel = Visibility.Visible;
                foreach (var availableState in availableStates)
                {
                    var oStatusButton = new cylatroButton();
                    oStatusButton.Text = availableState.StandardBezeichnung;
                    // Gives each button a bottom spacing of 5 so the stacked buttons do not touch.
                    oStatusButton.Margin = SetMargin(oStatusButton);
                    oStatusButton.Tag = availableState;
                    oStatusButton.Click += this.StatusButtonOnClick;
                    this.StatusButtonsPanel.Children.Add(oStatusButton);
                }
            }
            else
            {
                this.vButtonPanel = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Checks the right matching the running application, Packtisch or WMS; other applications
        /// skip the check. The status changes only for a selected position that is already saved
        /// (RetourePosId above 0); an empty selection or unsaved row is ignored without a message.
        /// The view then reloads so the new status shows.
        /// </summary>
        private void StatusButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            switch (GlobalWMS.Instance.AktivApplication)
            {
                case Applikation.Packtisch:
                    if (!Rechte.Instance.CheckRecht(BenutzerRecht.RETOURENBEARBEITEN))
                    {
                        this.ShowMessage("Sie besitzen nicht die korrekten Benutzerrechte um diese Funktion zu verwenden.", MessageType.Error, true);
                        return;
                    }
                    break;

                case Applikation.WMS:
                    if (!Rechte.Instance.CheckRecht(BenutzerRecht.ELNENIX_RETOURENBEARBEITEN))
                    {
                        this.ShowMessage("Sie besitzen nicht die korrekten Benutzerrechte um diese Funktion zu verwenden.", MessageType.Error, true);
                        return;
                    }
                    break;
            }

            if (this.lvRetourenPositionen.SelectedItem != null)
            {
                var positionViewModel = (RetourenPosition)this.lvRetourenPositionen.SelectedItem;
                if (positionViewModel.RetourePosId > 0)
                {
                    var pressedButton = (cylatroButton)sender;
                    // The status object was put into Tag by FillStatusButtons.
                    var oRMStatus = (cylatroRmstatus)pressedButton.Tag;
                    _retoure.StatusAendern(positionViewModel.RetourePosId, oRMStatus.kRMStatus);
                    this.RefreshView();
                }
            }
        }

        /// <summary>
        /// Thickness is a struct, so setting Bottom on the local copy does not touch the button
        /// until the caller assigns the result back to Margin.
        /// </summary>
        private static Thickness SetMargin(cylatroButton oStatusButton)
        {
            var oMargin = oStatusButton.Margin;
            oMargin.Bottom = 5d;
            return oMargin;
        }

        /// <summary>
        /// Does nothing for a return without id (RetourenId 0 or less). Otherwise reloads the
        /// return, its positions and the three header labels; name, address and comment boxes stay
        /// as they are, so handlers that change those update them themselves.
        /// </summary>
        public void RefreshView()
        {
            if (_retoure.RetourenId > 0)
            {
                _retoure = retourenRepository.GetRetoure(_retoure.RetourenId);

                var oRetourenPositionen = retourenRepository.GetRetourenPositionen(this._retoure.RetourenId, this._retoure.AnzahlBestellungen == 1 ? this._retoure.AuftragsId : 0);
                this.lvRetourenPositionen.DataContext = oRetourenPositionen;

                this.tbRetourennummer.Text = !string.IsNullOrWhiteSpace(_retoure.Retourennummer) ? "Retoure: " + _retoure.Retourennummer : "";
                this.tbAuftragsnummer.Text = !string.IsNullOrWhiteSpace(_retoure.Auftragsnummer) ? "Auftrag: " + _retoure.Auftragsnummer : "";
                this.tbStatus.Text = !string.IsNullOrWhiteSpace(_retoure.Status) ? "Status: " + _retoure.Status : "";
            }
        }

        /// <summary>
        /// Books _retoure.AktuellerArtikel and returns true on success. Only
        /// InvalidBookingException is caught here; other exceptions reach the caller.
        /// </summary>
        private bool TryAktuellePositionBuchen()
        {
            try
            {
                _retoure.AktuelleRetourPositionBuchen();
                return true;
            }
            catch (InvalidBookingException bookingException)
            {
                this.ShowMessage(bookingException.Message, MessageType.Error, true);
                this.PushHistory(bookingException.Message, zenreNo.Typ.Error);
                // The exception carries a return id; writing it into RetourenId lets RefreshView
                // reload the return that the exception names, even when the shown return had no id
                // before.
                this._retoure.RetourenId = bookingException.RetoureId.IntValue;
                RefreshView();
                return false;
            }
        }

        /// <summary>
        /// Main booking flow for one scanned or selected article. Steps run in a fixed order and
        /// each check returns early, mostly clearing the scan field: place present, quantity,
        /// article lookup, article-type checks, over-return warning, reason, state, best-before
        /// date, batch, serial numbers, place, booking. A cancelled dialog stops the flow before
        /// any booking call. kLieferschein and RetourPosID narrow the lookup to a delivery note or
        /// an existing position; scans pass 0 for both.
        /// </summary>
        private void CheckArtikelEingabe(string Artikelnummer, int kLieferschein, int RetourPosID = 0)
        {
            // Blocks booking when the place box is shown but nothing is selected, unless the
            // warehouse option nRetourenPlatzManuellWaehlen is nonzero.
            if (this.cbWarenlagerplatz.Visibility == Visibility.Visible && this.cbWarenlagerplatz.SelectedItem == null && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRetourenPlatzManuellWaehlen == 0)
            {
                this.ShowMessage("Es muss mindestens ein Retourenplatz angelegt sein, damit Artikel vereinnahmt werden können.", MessageType.Error, true);
                this.PushHistory("Es muss mindestens ein Retourenplatz angelegt sein, damit Artikel vereinnahmt werden können.", zenreNo.Typ.Error);
                return;
            }

            // Quantity rule: an empty field gives 1, text that cannot be parsed also gives 1
            // without a message, and a parsed value of 0 or below aborts. Example: 'abc' books 1,
            // '-2' shows the error.
            if (!string.IsNullOrWhiteSpace(this.tbMenge.Text))
            {
                if (!cylatroLocalizer.TryParseDecimal(this.tbMenge.Text, out _menge)) _menge = 1;
                else if (_menge <= 0)
                {
                    this.ShowMessage("Die Menge muß größer als 0 sein.", MessageType.Error, true);
                    this.PushHistory("Die Menge muß größer als 0 sein.", zenreNo.Typ.Error);
                    this.tbScanfeld.Text = "";
                    return;
                }
            }
            else _menge = 1;

            // Both inputs are cleared before the lookup, so the next scan starts empty even if
            // this one fails further down.
            this.tbMenge.Text = "";
            this.tbScanfeld.Text = "";

            // Resetting keeps an article from an earlier scan from being booked when every lookup
            // below fails.
            _retoure.AktuellerArtikel = null;

            // Lookup order: first the positions of the existing return, then the return's order
            // (AuftragsId); FirstOrDefault takes only the first match.
            if (this._retoure.RetoureExistiert)
            {
                _retoure.AktuellerArtikel = retourenRepository.GetRetourenArtikelByRetoure(Artikelnummer, this._retoure.RetourenId, _menge, kLieferschein, RetourPosID).FirstOrDefault();
            }

            if (_retoure.AktuellerArtikel == null)
            {
                // For a new return this is the only lookup before the fallback is skipped;
                // RetourPosID is not passed here.
                _retoure.AktuellerArtikel = retourenRepository.GetRetourenArtikelByBestellung(Artikelnummer, this._retoure.AuftragsId, _menge, kLieferschein).FirstOrDefault();
            }

            if (_retoure.AktuellerArtikel != null)
            {
                // Variation stock articles, parent articles and bill-of-materials articles are
                // refused here, before any dialog about other orders is shown.
                if (_retoure.AktuellerArtikel.LagerVariation || _retoure.AktuellerArtikel.IstVaterArtikel ||
                    _retoure.AktuellerArtikel.IstStueckliste)
                {
                    this.ShowMessage(
                        "Artikel mit Lagerbestand in Variationen, Varkombiväter oder Stücklisten können nicht über den Packtisch+ oder CYLATRO-WMS eingebucht werden.",
                        MessageType.Error, true);
                    this.PushHistory(
                        "Artikel mit Lagerbestand in Variationen, Varkombiväter oder Stücklisten können nicht über den Packtisch+ oder CYLATRO-WMS eingebucht werden.",
                        zenreNo.Typ.Error);
                    this.tbScanfeld.Text = "";
                    return;
                }
            }

            // A stock-managed article that the repository reports as a variation article with
            // stock is refused, for WMS warehouses only.
            if (_retoure.AktuellerArtikel != null && _retoure.AktuellerArtikel.LagerAktiv &&
                GlobalWMS.Instance.cylatroWarenlager.IstWMSLager && retourenRepository.IstVariationsArtikelmitLagerbestand(_retoure.AktuellerArtikel.kArtikel))
            {
                this.ShowMessage("Variationsartikel die mit Lagerbestand arbeiten, können nicht in ein WMS-Lager eingebucht werden.", MessageType.Error, true);
                this.PushHistory("Variationsartikel die mit Lagerbestand arbeiten, können nicht in ein WMS-Lager eingebucht werden.", zenreNo.Typ.Error);
                this.tbScanfeld.Text = "";
                return;
            }

            // Fallback only for an existing return: looks in the customer's other orders without
            // an existing return and in a lookup by article number and quantity alone, then asks
            // the user. When both exist, Yes links the other order's article, Opt1 ('Ohne Bezug')
            // takes the article without delivery-note reference, and any other answer leaves
            // AktuellerArtikel null.
            if (_retoure.AktuellerArtikel == null && this._retoure.RetoureExistiert)
            {
                var oAuftragsartikel =
                    retourenRepository.GetRetourenArtikelDesKundenOhneExistierendeRetoure(Artikelnummer, _menge, this._retoure.KundenId).FirstOrDefault();
                // Both candidates are looked up before asking, so which dialog appears depends on
                // which of them were found.
                var oBestellungsartikel = retourenRepository.GetRetourenArtikel(Artikelnummer, _menge).FirstOrDefault();

                var oMessageBox = new cylatroMessageControl();

                if (oAuftragsartikel != null && oBestellungsartikel != null)
                {
                    oMessageBox.InitControl(cylatroMessageControl.ControlMode.Frage, "Artikel nicht in dem Auftrag gefunden", "Der Artikel wurde für andere Aufträge des Kunden gefunden. Soll der Auftrag mit der Retoure verknüpft werden oder soll der Artikel ohne Lieferscheinbezug hinzugefügt werden?", "Verknüpfen", "Abbrechen", "", "", "Ohne Bezug", false, false, null);
                    var oResult = this.fr.ShowDialog(oMessageBox, false, 300, true, ColorMode.Normal);
                    switch (oResult)
                    {
                        case ModalUserControl.ModalDialogResult.Yes:
                            _retoure.AktuellerArtikel = oAuftragsartikel;
                            break;
                        case ModalUserControl.ModalDialogResult.Opt1:
                            _retoure.AktuellerArtikel = oBestellungsartikel;
                            break;
                    }
                }
                // Only the unreferenced article was found; Yes adds it without delivery-note
                // reference.
                if (oAuftragsartikel == null && oBestellungsartikel != null)
                {
                    oMessageBox.InitControl(cylatroMessageControl.ControlMode.Frage, "Artikel nicht in dem Auftrag gefunden", "Soll der Artikel ohne Lieferscheinbezug hinzugefügt werden?", "OK", "Abbrechen", "", "", "", false, false, null);
                    if (this.fr.ShowDialog(oMessageBox, false, 300, true, ColorMode.Normal) == ModalUserControl.ModalDialogResult.Yes)
                    {
                        _retoure.AktuellerArtikel = oBestellungsartikel;
                    }
                }
                // Asked when the article was found only in another order of the customer; Yes links
                // that order's article.
                if (oAuftragsartikel != null && oBestellungsartikel == null)
                {
                    oMessageBox.InitControl(cylatroMessageControl.ControlMode.Frage, "Artikel in anderem Auftrag gefunden", "Der Artikel wurde für andere Aufträge des Kunden gefunden. Soll dieser Auftrag mit der Retoure verknüpft werden?", "OK", "Abbrechen", "", "", "", false, false, null);
                    if (this.fr.ShowDialog(oMessageBox, false, 300, true, ColorMode.Normal) == ModalUserControl.ModalDialogResult.Yes)
                    {
                        _retoure.AktuellerArtikel = oAuftragsartikel;
                    }
                }
            }

            // The article checks run again because the dialogs above may have put a different
            // article into AktuellerArtikel.
            if (_retoure.AktuellerArtikel != null)
            {
                if (_retoure.AktuellerArtikel.LagerVariation || _retoure.AktuellerArtikel.IstVaterArtikel ||
                    _retoure.AktuellerArtikel.IstStueckliste)
                {
                    this.ShowMessage(
                        "Artikel mit Lagerbestand in Variationen, Varkombiväter oder Stücklisten können nicht über den Packtisch+ oder CYLATRO-WMS eingebucht werden.",
                        MessageType.Error, true);
                    this.PushHistory(
                        "Artikel mit Lagerbestand in Variationen, Varkombiväter oder Stücklisten können nicht über den Packtisch+ oder CYLATRO-WMS eingebucht werden.",
                        zenreNo.Typ.Error);
                    this.tbScanfeld.Text = "";
                    return;
                }
            }

            if (_retoure.AktuellerArtikel != null && _retoure.AktuellerArtikel.LagerAktiv &&
                GlobalWMS.Instance.cylatroWarenlager.IstWMSLager && retourenRepository.IstVariationsArtikelmitLagerbestand(_retoure.AktuellerArtikel.kArtikel))
            {
                this.ShowMessage("Variationsartikel die mit Lagerbestand arbeiten, können nicht in ein WMS-Lager eingebucht werden.", MessageType.Error, true);
                this.PushHistory("Variationsartikel die mit Lagerbestand arbeiten, können nicht in ein WMS-Lager eingebucht werden.", zenreNo.Typ.Error);
                this.tbScanfeld.Text = "";
                return;
            }

            // Reached when every lookup failed or the user declined every offer.
            if (_retoure.AktuellerArtikel == null)
            {
                this.ShowMessage("Für die Retoure wurde kein passender Artikel gefunden.", MessageType.Error, true);
                this.PushHistory("Für die Retoure wurde kein passender Artikel gefunden.", zenreNo.Typ.Error);
                this.tbScanfeld.Text = "";
                return;
            }

            // The validated quantity is stored on the article; the over-return check and the
            // success messages read it from there.
            _retoure.AktuellerArtikel.ZubuchendeMenge = _menge;

            var rueckgabeGrundService = RetoureServiceSingleton.Instance;

            decimal retournierteMenge = 0;

            // Delivered quantity is taken per existing return position when the article has one
            // (kRMRetourePos above 0), otherwise per article within the return's order.
            if (_retoure.AktuellerArtikel.kRMRetourePos > 0)
            {
                retournierteMenge = retourenRepository.GetGelieferteMengeFuerPosition(_retoure.AktuellerArtikel.kRMRetourePos, _retoure.AktuellerArtikel.kArtikel, _retoure.AktuellerArtikel.kLieferscheinPos);
            }
            else
            {
                retournierteMenge = retourenRepository.GetGelieferteMengeFuerArtikelUndBestellung(_retoure.AuftragsId, _retoure.AktuellerArtikel.kArtikel);
            }
            // The warning applies only when a delivered quantity is known. Example: 5 delivered, 4
            // already booked on this return, a scan of 2 gives 6, which exceeds 5, so the user
            // must confirm; any answer other than Yes ends the flow.
            if (retournierteMenge > 0)
            {
                var bereitsVereinnahmteMenge = retourenRepository.GetRetourenierteMenge(_retoure.RetourenId,
                    _retoure.AktuellerArtikel.kArtikel, _retoure.AktuellerArtikel.kRMRetourePos, _retoure.AktuellerArtikel.kLieferscheinPos);
                bereitsVereinnahmteMenge = bereitsVereinnahmteMenge + _retoure.AktuellerArtikel.ZubuchendeMenge;

                if (retournierteMenge < bereitsVereinnahmteMenge)
                {
                    var okButtonText = "Fortfahren";
                    var cancelButtonText = "Abbrechen";


                    var messageControl = new cylatroMessageControl();
                    messageControl.InitControl(cylatroMessageControl.ControlMode.Frage, "Zuviel Menge eingegeben?",
                        "Die insgesamt retournierte Menge des Artikels würde damit die ausgelieferte Menge überschreiten. Wollen Sie trotzdem fortfahren?", okButtonText, cancelButtonText, "", "", "", false, false, null);

                    if (fr.ShowDialog(messageControl, false, 300, true, ColorMode.Normal) != ModalUserControl.ModalDialogResult.Yes)
                    {
                        return;
                    }
                }
            }


            // A reason is chosen only for a new position (kRMRetourePos 0); an existing position
            // keeps its reason. kArtikel 0, a free position, is queried with ArtikelId.Empty, and
            // only reasons marked WmsVisible count. None aborts; one is taken without asking;
            // several open a button dialog, where cancelling aborts.
            if (_retoure.AktuellerArtikel.kRMRetourePos == 0)
            {
                var reasons = rueckgabeGrundService.GetRueckgabegründe(_retoure.AktuellerArtikel.kArtikel == 0 ? ArtikelId.Empty : new ArtikelId(_retoure.AktuellerArtikel.kArtikel)).Where(grund => grund.WmsVisible);
                if (!reasons.Any())
                {
                    this.ShowMessage("Es wurden keine passenden Gründe für den Artikel gefunden, daher kann die Retourenposition nicht angelegt werden.", MessageType.Error, true);
                    this.PushHistory("Es wurden keine passenden Gründe für den Artikel gefunden, daher kann die Retourenposition nicht angelegt werden.", zenreNo.Typ.Error);
                    this.tbScanfeld.Text = "";
                    return;
                }

                if (reasons.Count() == 1)
                {
                    _retoure.AktuellerArtikel.kGrund = reasons.First().Id.IntValue;
                }
                else
                {
                    var reasonViewModels = new ObservableCollection<Core.Hilfsklassen.ButtonAuswahl>();
                    foreach (RueckgabeGrund dbGrund in reasons)
                    {
                        reasonViewModels.Add(new Core.Hilfsklassen.ButtonAuswahl(dbGrund.StandardBezeichnung, dbGrund.Id.IntValue, dbGrund.Color));
                    }

                    var buttonAuswahl = new WMS.Controls.ButtonAuswahl(new ButtonAuswahlViewModel(reasonViewModels, "Retourengrund auswählen"));
                    if (fr.ShowDialog(buttonAuswahl, true, 1024, true, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
                    {
                        _retoure.AktuellerArtikel.kGrund = buttonAuswahl.SelectedId;
                    }
                    else
                    {
                        this.ShowMessage("Der Vorgang wurde abgebrochen, weil kein Zustand ausgewählt wurde.", MessageType.Error, true);
                        this.PushHistory("Der Vorgang wurde abgebrochen, weil kein Zustand ausgewählt wurde.", DateTime.Now, zenreNo.Typ.Info, true);
                        this.tbScanfeld.Text = "";
                        
                        return;
                    }
                }
            }

            // A state is needed for every booking, new or existing position. A single state is
            // taken without asking, together with its Bestandsfuehrend flag.
            var retourenStates = ArtikelZustandService.Instance.GetAvailableStates(_retoure.AktuellerArtikel.kArtikel);
            if (!retourenStates.Any())
            {
                this.ShowMessage("Es wurden keine passenden Zustände für den Artikel gefunden, daher kann die Retourenposition nicht angelegt werden.", MessageType.Error, true);
                this.PushHistory("Es wurden keine passenden Zustände für den Artikel gefunden, daher kann die Retourenposition nicht angelegt werden.", zenreNo.Typ.Error);
                this.tbScanfeld.Text = "";
                return;
            }
            if (retourenStates.Count() == 1)
            {
                _retoure.AktuellerArtikel.zustandId = retourenStates.First().Id;
                _retoure.AktuellerArtikel.Zustand = retourenStates.First().Name;
                _retoure.AktuellerArtikel.ZustandBestandsfuerend = retourenStates.First().Bestandsfuehrend;
            }
            else
            {

                var viewModels = new ObservableCollection<Core.Hilfsklassen.ButtonAuswahl>();
                foreach (var retourenState in retourenStates)
                {
                    viewModels.Add(new Core.Hilfsklassen.ButtonAuswahl(retourenState.Name, retourenState.Id.IntValue, retourenState.Color));
                }

                var buttonAuswahl = new WMS.Controls.ButtonAuswahl(new ButtonAuswahlViewModel(viewModels, "Zustand des Artikels"));
                if (fr.ShowDialog(buttonAuswahl, true, 1024, true, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
                {
                    // The chosen id is wrapped with ArtikelZustandId.Create, and the stock-keeping
                    // flag is looked up again in cylatroZustandList, using the first entry for
                    // that id.
                    _retoure.AktuellerArtikel.zustandId = ArtikelZustandId.Create(buttonAuswahl.SelectedId);
                    _retoure.AktuellerArtikel.Zustand = buttonAuswahl.SelectedName;
                    _retoure.AktuellerArtikel.ZustandBestandsfuerend = cylatroZustandList.FindByZustand(_retoure.AktuellerArtikel.zustandId.IntValue).First().nTyp == cylatroZustand.Typ.Bestandsfuehrend;
                }
                else
                {
                    this.ShowMessage("Der Vorgang wurde abgebrochen, weil kein Zustand ausgewählt wurde.", MessageType.Error, true);
                    this.PushHistory("Der Vorgang wurde abgebrochen, weil kein Zustand ausgewählt wurde.", DateTime.Now, zenreNo.Typ.Info, true);
                    this.tbScanfeld.Text = "";
                    return;
                }
            }
            // The best-before date is asked only for articles that require it and only when the
            // chosen state keeps stock.
            if (_retoure.AktuellerArtikel.MHDPflichtig && _retoure.AktuellerArtikel.ZustandBestandsfuerend)
            {
                this.tbScanfeld.Text = "";
                var messageBox = new cylatroMessageControl();
                messageBox.InitControl(cylatroMessageControl.ControlMode.Eingabe_DateTime, GlobalWMS.Instance.getFehlertext(201000005));
                messageBox.IsDateField = true;
                var messageBoxMod = new MessageControlModal(this.fr);
                // Only OK continues; any other result of the date input ends the flow without a
                // message.
                if (messageBoxMod.ShowDialog(messageBox, false, 250, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
                {
                    var Datum = new DateTime();
                    // Date ranges: a date after now is stored without further question; a date up
                    // to now but after 1 January 1800 needs confirmation, where No aborts;
                    // 1800-01-01 or earlier is rejected with a message. Example: yesterday asks
                    // first, next year passes directly. Text that does not parse as a date aborts
                    // with a message.
                    if (DateTime.TryParse(messageBox.Eingabe, out Datum))
                    {
                        if (Datum <= DateTime.Now && Datum > new DateTime(1800, 1, 1, 0, 0, 0))
                        {
                            var oMessageBox = new cylatroMessageControl();
                            oMessageBox.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(202000089), GlobalWMS.Instance.getFehlertext(202000090), null, null, "", "", "", true, false, null);
                            var oMessgeBoxMod = new MessageControlModal(this.fr);
                            if (oMessgeBoxMod.ShowDialog(oMessageBox, false, 250, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.No)
                            {
                                return;
                            }
                        }
                        else if (Datum <= new DateTime(1800, 1, 1, 0, 0, 0))
                        {
                            this.ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000703), Datum.ToShortDateString(), Artikelnummer), MessageType.Error, true);
                            // Logged as Warning in the WMS application and as Info elsewhere.
                            this.PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000703), Datum.ToShortDateString(), Artikelnummer), DateTime.Now, GlobalWMS.Instance.AktivApplication == Applikation.WMS ? zenreNo.Typ.Warning : zenreNo.Typ.Info, true);
                            return;
                        }
                        _retoure.AktuellerArtikel.MHD = Datum;
                    }
                    else
                    {
                        this.ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(201000007), messageBox.Eingabe, Artikelnummer), MessageType.Error, true);
                        this.PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(201000007), messageBox.Eingabe, Artikelnummer), DateTime.Now, GlobalWMS.Instance.AktivApplication == Applikation.WMS ? zenreNo.Typ.Warning : zenreNo.Typ.Info, true);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            // Batch numbers are asked only for batch-managed articles in a stock-keeping state,
            // and only if the warehouse option nChargen is nonzero; otherwise the flow stops with
            // a message. An empty input shows a notice and aborts; cancelling aborts silently.
            if (_retoure.AktuellerArtikel.Chargenpflichtig && _retoure.AktuellerArtikel.ZustandBestandsfuerend)
            {
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 0)
                {
                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000064), MessageType.Error, true);
                    this.tbScanfeld.Text = "";
                    return;
                }

                var messageBox1 = new cylatroMessageControl();
                messageBox1.InitControl(cylatroMessageControl.ControlMode.Eingabe_Text, GlobalWMS.Instance.getFehlertext(201000008), null, null, null, GlobalWMS.Instance.getFehlertext(201000009));
                var messageBoxMod1 = new MessageControlModal(this.fr);
                if (messageBoxMod1.ShowDialog(messageBox1, false, 250, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
                {
                    if (!string.IsNullOrWhiteSpace(messageBox1.Eingabe))
                    {
                        _retoure.AktuellerArtikel.Charge = messageBox1.Eingabe;
                        this.tbScanfeld.Text = "";
                    }
                    else
                    {
                        messageBox1 = new cylatroMessageControl();
                        messageBox1.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000010), GlobalWMS.Instance.getFehlertext(201000011));
                        messageBoxMod1 = new MessageControlModal(this.fr);
                        messageBoxMod1.ShowDialog(messageBox1, false, 250, false, ColorMode.Normal);
                        this.tbScanfeld.Text = "";
                        return;
                    }
                }
                else
                {
                    this.tbScanfeld.Text = "";
                    return;
                }
            }

            // Serial numbers are requested for the whole quantity; the int cast drops any
            // fraction, so 3 asks for 3 numbers and 2.5 for 2. Cancelling aborts with a message.
            if (_retoure.AktuellerArtikel.Seriennummernartikel && _retoure.AktuellerArtikel.ZustandBestandsfuerend)
            {
                var messageBox1 = new cylatroMessageScanIntoListViewControl();
                messageBox1.initControl(cylatroMessageScanIntoListViewControl.ControlMode.SeriennummernWE, "Seriennummern", "OK", "Abbrechen", "", $"Bitte geben Sie die zugehörigen {_menge} Seriennummern ein.", (int)_menge, this._retoure.AktuellerArtikel.kArtikel, false, true);
                var messageBoxMod1 = new MessageControlModal(this.fr);
                if (messageBoxMod1.ShowDialog(messageBox1, false, 600, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
                {
                    _retoure.AktuellerArtikel.Seriennummern = messageBox1.ValueList;
                }
                else
                {
                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(203000052), MessageType.Error, true);
                    this.PushHistory($"Fehler: {GlobalWMS.Instance.getFehlertext(203000052)} ", DateTime.Now, zenreNo.Typ.Info, true);
                    this.tbScanfeld.Text = "";
                    return;
                }
            }

            // No place is needed when the article has no id (a free position) or the chosen state
            // does not keep stock; the condition is true in exactly these two cases, whatever
            // LagerAktiv holds. The position is booked directly, the buttons locked for a new
            // return are enabled, and the booked article is remembered for reselection.
            if (_retoure.AktuellerArtikel.kArtikel == 0 || (!_retoure.AktuellerArtikel.LagerAktiv && !_retoure.AktuellerArtikel.ZustandBestandsfuerend || !_retoure.AktuellerArtikel.ZustandBestandsfuerend))
            {
                if (!TryAktuellePositionBuchen())
                {
                    return;
                }
                this.ShowMessage($"Freiposition oder Artikel ohne Lagerbestand wurde {_retoure.AktuellerArtikel.ZubuchendeMenge}x im Zustand {_retoure.AktuellerArtikel.Zustand} verbucht.", MessageType.Success, true);

                this.btExternerKommentar.IsEnabled = this.btInternerKommentar.IsEnabled = this.btTrackingInfos.IsEnabled = this.btGutschrift.IsEnabled = this.btErsatz.IsEnabled = this.btnDruckRetoure.IsEnabled = true;
                this.letztePosition = _retoure.AktuellerArtikel;
                this.RefreshView();
                return;
            }

            // Index 0 is the "Manuell wählen" entry. Outside the WMS application this opens the
            // place picker and returns at once. Booking then continues in
            // oPlatz_cylatroLagerplatzClosed with the same AktuellerArtikel.
            if (GlobalWMS.Instance.AktivApplication != Applikation.WMS && this.cbWarenlagerplatz.SelectedIndex == 0)
            {
                this.tbScanfeld.Text = "";
                var oPlatz = new cylatroLagerplatz(fr, _retoure.AktuellerArtikel.kArtikel, cylatroLagerplatz.DialogOpenMode.Wareneingang);
                oPlatz.cylatroLagerplatzClosed += this.oPlatz_cylatroLagerplatzClosed;
                this.ShowOverlay(oPlatz, true, 1024d, ColorMode.Normal);
                return;
            }

            // With the box shown, the selected item must carry a place object; the manual entry
            // has none, so in the WMS application choosing it ends here with a request to pick a
            // place. Without the box, the warehouse's place without location management is used
            // and Warenlagerplatz is not set.
            if (this.cbWarenlagerplatz.Visibility == Visibility.Visible)
            {
                var item = (ComboBoxItem) this.cbWarenlagerplatz.SelectedItem;

                var oWarenlagerplatz = item != null ? (cylatroWarenlagerplatz) item.ValueObject : null;
                if (oWarenlagerplatz == null)
                {
                    this.ShowMessage("Bitte wählen Sie einen Retourenplatz aus.", MessageType.Error, true);
                    this.PushHistory("Bitte wählen Sie einen Retourenplatz aus.", zenreNo.Typ.Error);
                    return;
                }
                _retoure.AktuellerArtikel.kWarenlagerPlatz = oWarenlagerplatz.kWarenLagerPlatz;
                _retoure.AktuellerArtikel.Warenlagerplatz = oWarenlagerplatz.cName;
            }
            else
            {
                _retoure.AktuellerArtikel.kWarenlagerPlatz = GlobalWMS.Instance.cylatroWarenlager.kWarenLagerPlatzOhneLagerVerwaltung;
            }
            // On failure TryAktuellePositionBuchen has already shown the message and refreshed the
            // view.
            if (!TryAktuellePositionBuchen())
            {
                return;
            }
            // A successful booking makes the return exist, so the buttons locked for a new return
            // are enabled.
            this.btExternerKommentar.IsEnabled = this.btInternerKommentar.IsEnabled = this.btTrackingInfos.IsEnabled = this.btGutschrift.IsEnabled = this.btErsatz.IsEnabled = this.btnDruckRetoure.IsEnabled = true;

            // The success text names the place only for a WMS warehouse, where one was selected.
            if (GlobalWMS.Instance.cylatroWarenlager.IstWMSLager)
            {
                this.ShowMessage($"Artikel {_retoure.AktuellerArtikel.Artikelnummer} wurde {_retoure.AktuellerArtikel.ZubuchendeMenge}x im Zustand {_retoure.AktuellerArtikel.Zustand} auf dem Lagerplatz {_retoure.AktuellerArtikel.Warenlagerplatz} eingebucht.", MessageType.Success, true);
                this.PushHistory($"Artikel {_retoure.AktuellerArtikel.Artikelnummer} wurde {_retoure.AktuellerArtikel.ZubuchendeMenge}x im Zustand {_retoure.AktuellerArtikel.Zustand} auf dem Lagerplatz {_retoure.AktuellerArtikel.Warenlagerplatz} eingebucht.", DateTime.Now, zenreNo.Typ.Info, true);
            }
            else
            {
                this.ShowMessage($"Artikel {_retoure.AktuellerArtikel.Artikelnummer} wurde {_retoure.AktuellerArtikel.ZubuchendeMenge}x im Zustand {_retoure.AktuellerArtikel.Zustand} eingebucht.", MessageType.Success, true);
                this.PushHistory($"Artikel {_retoure.AktuellerArtikel.Artikelnummer} wurde {_retoure.AktuellerArtikel.ZubuchendeMenge}x im Zustand {_retoure.AktuellerArtikel.Zustand} eingebucht.", DateTime.Now, zenreNo.Typ.Info, true);
            }

            this.letztePosition = _retoure.AktuellerArtikel;
            this.RefreshView();
        }

        /// <summary>
        /// Empty or whitespace codes are ignored; a scan has no delivery note or position, so both
        /// are passed as 0.
        /// </summary>
        private void cylatroScanfeld1_Barcode(object sender, BarcodeEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.Code))
            {
                var kLieferschein = 0;
                this.CheckArtikelEingabe(e.Code, kLieferschein);
            }
        }

        /// <summary>
        /// Runs on the background task from the constructor. Focus can only be set on the UI
        /// thread, so each pass goes through Dispatcher.Invoke and then sleeps nSek seconds.
        /// CurrentView is read once per pass, so the loop ends within one interval after another
        /// view becomes current.
        /// </summary>
        private void KeepArtikelFocus(int nSek)
        {
            while ((GlobalWMS.Instance.CurrentView == Core.Hilfsklassen.Views.RetoureBearbeiten))
            {
                this.Dispatcher.Invoke(this.SetArtikelFocus);
                System.Threading.Thread.Sleep(nSek * 1000);
            }
        }

        /// <summary>
        /// Moves focus to the scan field only when no other input is in use: no add or delete
        /// button has taken focus, no overlay is shown, the quantity box and its numpad, the place
        /// box and its drop-down, and the listed buttons are not focused or open.
        /// </summary>
        private void SetArtikelFocus()
        {
            if (!this.IsButtonFocused && !IsOverlayVisible && !tbMenge.IsFocused && !btErsatz.IsFocused
                && !this.cbWarenlagerplatz.IsFocused && !btnAbschließen.IsFocused && !btnPrint.IsFocused && this.tbMenge.oNumpad.Visibility != Visibility.Visible
                && !cbWarenlagerplatz.IsDropDownOpen)
            {
                this.tbScanfeld.SetFocus();
            }
        }

        /// <summary>
        /// With exactly one selected row, the printer gets that row's article and its quantity
        /// rounded up. Otherwise a workstation label printer must be set, and when at least one row
        /// is selected, one entry per row is sent as quantity rounded up and kArtikel, using -1
        /// where a value is missing. Example: fAnzahl 2.5 is passed as 3.
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            var oPrinter = new cylatroDruckControl(this.fr);
            var oRetoure = (cylatroObject) this.lvRetourenPositionen.SelectedItem;
            if (this.lvRetourenPositionen.SelectedItems.Count != 1)
            {
                if (string.IsNullOrWhiteSpace(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel))
                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000212), MessageType.Error, false);
                else if (oRetoure != null)
                {
                    var oWareneingang = new cylatroWarenlagereingang();
                    oWareneingang.fillFromCylatroObject(oRetoure);
                    this.ShowOverlay(oPrinter, false, 500d);
                    var lstInfos =
                        this.lvRetourenPositionen.SelectedItems.Cast<cylatroObject>()
                            .Select(oArt =>
                                new Tuple<int, int>(
                                    (int) Math.Ceiling(oArt.GetDecimalOrDefault("fAnzahl", (decimal) -1)),
                                    oArt.GetInt32OrDefault("kArtikel", -1)))
                            .ToList();
                    oPrinter.PushInformation(lstInfos);
                }
            }
            else if (oRetoure != null)
            {
                var oWareneingang = new cylatroWarenlagereingang();
                oWareneingang.fillFromCylatroObject(oRetoure);
                this.ShowOverlay(oPrinter, false, 500d);
                oPrinter.PushInformation(oWareneingang.Artikel, (int) Math.Ceiling(oWareneingang.fAnzahl));
            }
        }

        /// <summary>
        /// On Tab or Enter with a nonempty quantity, a value above 999999999 is rejected and
        /// cleared. Text that is not a whole number in long range leaves lng at 0 and passes here,
        /// to be handled by the parsing in CheckArtikelEingabe. Focus then returns to the scan
        /// field.
        /// </summary>
        private void tbMenge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (this.tbMenge.Text.Trim().Length > 0)
                {
                    long lng;
                    long.TryParse(this.tbMenge.Text.Trim(), out lng);
                    if (lng > 999999999)
                    {
                        this.fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
                        this.tbMenge.Text = "";
                    }
                    this.tbScanfeld.Focus();
                }
            }
        }

        /// <summary>
        /// Printing, the state comment and the scroll viewer are enabled only for a saved position
        /// (RetourePosId above 0) with a quantity above 0; a cleared selection keeps the previous
        /// enabled state.
        /// </summary>
        private void lvRetourenPositionen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.lvRetourenPositionen.SelectedItem != null)
            {
                var item = (RetourenPosition) this.lvRetourenPositionen.SelectedItem;
                if (item.RetourePosId > 0 && item.fAnzahl > 0M)
                {
                    this.ScrollViewer1.IsEnabled = this.btnPrint.IsEnabled = this.btZustandsKommentar.IsEnabled = true;
                }
                else
                {
                    this.ScrollViewer1.IsEnabled = this.btnPrint.IsEnabled = this.btZustandsKommentar.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Finishes a booking started in CheckArtikelEingabe after the user picked a place in the
        /// overlay. The place is read from tWarenLagerPlatz by the primary key from the event,
        /// passed as a query parameter. Errors of the three caught exception types are shown and
        /// logged; in every case the article is remembered and the view refreshed.
        /// </summary>
        private void oPlatz_cylatroLagerplatzClosed(cylatroLagerplatzClosed e)
        {
            var oWarenlagerplatz =new cylatroWarenlagerplatz();
            oWarenlagerplatz.fillFromDB(@"SELECT *
                                                    FROM tWarenLagerPlatz
                                                    WHERE kWarenLagerPlatz = @kWarenLagerPlatz", true, new pelriTix("@kWarenLagerPlatz", e.ValuePK));
            this.HideOverlay(false);
            _retoure.AktuellerArtikel.kWarenlagerPlatz = oWarenlagerplatz.kWarenLagerPlatz;
            _retoure.AktuellerArtikel.Warenlagerplatz = oWarenlagerplatz.cName;
            try
            {
                _retoure.AktuelleRetourPositionBuchen();
            }
            catch (InvalidBookingException bookingException)
            {
                this.ShowMessage(bookingException.Message, MessageType.Error, true);
                this.PushHistory(bookingException.Message, zenreNo.Typ.Error);
            }catch (RetoureValidationException validationException)
            {
                this.ShowMessage(validationException.Message, MessageType.Error, true);
                this.PushHistory(validationException.Message, zenreNo.Typ.Error);
            }
            catch(RetoureAccessRightException accessRightException)
            {
                this.ShowMessage(accessRightException.Message, MessageType.Error, true);
                this.PushHistory(accessRightException.Message, zenreNo.Typ.Error);
            }
            this.letztePosition = _retoure.AktuellerArtikel;
            this.RefreshView();
        }

        /// <summary>
        /// Leaves this view for RetoureAnlegen without further checks.
        /// </summary>
        private void BtnAbschließen_OnClick(object sender, RoutedEventArgs e)
        {
            this.fr.ShowView(Core.Hilfsklassen.Views.RetoureAnlegen);
        }

        /// <summary>
        /// Books the selected row again through CheckArtikelEingabe using its article number or, if
        /// that is empty, its name. The delivery note is passed only for a saved position
        /// (RetourePosId nonzero), together with that position id; a row with neither value does
        /// nothing.
        /// </summary>
        private void AddArtikel_OnClick(object sender, RoutedEventArgs e)
        {
            var item = (RetourenPosition) this.lvRetourenPositionen.SelectedItem;
            var Lieferscheinnummer = item.RetourePosId == 0 ? 0 : item.kLieferschein;

            if (!string.IsNullOrWhiteSpace(item.cArtNr))
            {
                this.CheckArtikelEingabe(item.cArtNr, Lieferscheinnummer, item.RetourePosId);
            }
            else if (!string.IsNullOrWhiteSpace(item.cName))
            {
                this.CheckArtikelEingabe(item.cName, Lieferscheinnummer, item.RetourePosId);
            }
        }

        /// <summary>
        /// Marks a button as focused so the focus loop leaves it alone while it is used.
        /// </summary>
        private void AddArtikel_GotFocus(object sender, RoutedEventArgs e)
        {
            this.IsButtonFocused = true;
        }

        /// <summary>
        /// After OK both comments are saved together through KommentarAendern, the box shows the
        /// new external comment without line breaks, and the return is reloaded from the
        /// repository.
        /// </summary>
        private void BtExternerKommentar_OnClick(object sender, RoutedEventArgs e)
        {
            var dialog = new TextEingabe("Externen Kommentar eingeben", this._retoure.ExternerKommentar, "Hinterlegen Sie Informationen für den Kunden.");
            if (this.fr.ShowDialog(dialog, false, 600, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
            {
                this._retoure.ExternerKommentar = dialog.SelectedText;
                this._retoure.KommentarAendern(this._retoure.InternerKommentar, this._retoure.ExternerKommentar);
                this.tbExternerKommentar.Text = this._retoure.ExternerKommentar.Replace("\r", string.Empty).Replace("\n", string.Empty);
                _retoure = retourenRepository.GetRetoure(this._retoure.RetourenId);
            }
        }

        /// <summary>
        /// Same flow as the external comment; the comment border is shown or hidden by the length
        /// of the text after line breaks are removed.
        /// </summary>
        private void BtInternerKommentar_OnClick(object sender, RoutedEventArgs e)
        {
            var dialog = new TextEingabe("Internen Kommentar eingeben", this._retoure.InternerKommentar, "Hinterlegen Sie interne Notizen bezüglich der Retoure.");
            if (this.fr.ShowDialog(dialog, false, 600, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
            {
                this._retoure.InternerKommentar = dialog.SelectedText;
                this._retoure.KommentarAendern(this._retoure.InternerKommentar, this._retoure.ExternerKommentar);
                this.tbInternKommentar.Text = this._retoure.InternerKommentar.Replace("\r", string.Empty).Replace("\n", string.Empty);
                this.bKommentar.Visibility = this.tbInternKommentar.Text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
                _retoure = retourenRepository.GetRetoure(this._retoure.RetourenId);
            }
        }

        /// <summary>
        /// Credit options are blocked once the return has a credit note (kGutschrift above 0).
        /// VersandkostenErstatten packs two flags: 1 means shipping costs only, 2 the bill of
        /// materials completely only, 4 both, 0 neither. Example: stored 4 opens the dialog with
        /// both options set.
        /// </summary>
        private void btGutschrift_OnClick(object sender, RoutedEventArgs e)
        {
            switch (GlobalWMS.Instance.AktivApplication)
            {
                case Applikation.Packtisch:
                    if (!Rechte.Instance.CheckRecht(BenutzerRecht.RETOURENGUTSCHRIFTOREKORREKTUR))
                    {
                        this.ShowMessage("Sie besitzen nicht die korrekten Benutzerrechte um diese Funktion zu verwenden.", MessageType.Error, true);
                        return;
                    }
                    break;

                case Applikation.WMS:
                    if (!Rechte.Instance.CheckRecht(BenutzerRecht.ELNENIX_RETOURENGUTSCHRIFTKORREKTUR))
                    {
                        this.ShowMessage("Sie besitzen nicht die korrekten Benutzerrechte um diese Funktion zu verwenden.", MessageType.Error, true);
                        return;
                    }
                    break;
            }
            var retoure = new cylatroRmretoure(this._retoure.RetourenId);
            if (retoure.kGutschrift > 0)
            {
                this.ShowMessage("Es wurde schon eine Rechnungskorrektur über das Büro erstellt, daher ist eine Bearbeitung hier nicht mehr möglich.", MessageType.Error, true);
                this.PushHistory("Es wurde schon ein Rechnungskorrektur über das Büro erstellt, daher ist eine Bearbeitung hier nicht mehr möglich.", zenreNo.Typ.Error);
                return;
            }

            var gutschriftOptionen = new RetourenGutschriftKorrektur(this.retourenRepository.GetRetourenRechnungskorrekturInfos(this._retoure.RetourenId), this._retoure.KorrekturBetrag, this._retoure.VersandkostenErstatten == 1 || this._retoure.VersandkostenErstatten == 4, this._retoure.VersandkostenErstatten == 2 || this._retoure.VersandkostenErstatten == 4, this._retoure.KorrekturBetragKommentar);
            if (this.fr.ShowDialog(gutschriftOptionen, false, 600, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
            {
                // Maps the two dialog flags back to the same codes; both set gives 4. Example:
                // choosing only the bill-of-materials option stores 2.
                if (gutschriftOptionen.VersandkostenErstatten && gutschriftOptionen.StuecklisteKomplettErstatten)
                {
                    this._retoure.VersandkostenErstatten = 4;
                }
                else if (gutschriftOptionen.VersandkostenErstatten)
                {
                    this._retoure.VersandkostenErstatten = 1;
                }
                else if (gutschriftOptionen.StuecklisteKomplettErstatten)
                {
                    this._retoure.VersandkostenErstatten = 2;
                }
                else
                {
                    this._retoure.VersandkostenErstatten = 0;
                }
                this._retoure.KorrekturBetrag = gutschriftOptionen.fKorrekturBetragSelected;
                this._retoure.KorrekturBetragKommentar = gutschriftOptionen.cKorrekturBetragKommentar;
                this._retoure.GutschriftKorrekturAendern(this._retoure.KorrekturBetrag, gutschriftOptionen.VersandkostenErstatten, gutschriftOptionen.StuecklisteKomplettErstatten, this._retoure.KorrekturBetragKommentar);
                _retoure = retourenRepository.GetRetoure(this._retoure.RetourenId);
            }
        }

        /// <summary>
        /// Both applications check the same right RETOURENERSATZANLIEFERN. A replacement is refused
        /// once exchange articles exist for the return or an exchange order is set
        /// (kBestellungUmtausch above 0); otherwise the RetourenErsatz dialog does the work and OK
        /// only shows and logs the success message.
        /// </summary>
        private void btErsatz_OnClick(object sender, RoutedEventArgs e)
        {
            switch (GlobalWMS.Instance.AktivApplication)
            {
                case Applikation.Packtisch:
                    if (!Rechte.Instance.CheckRecht(BenutzerRecht.RETOURENERSATZANLIEFERN))
                    {
                        this.ShowMessage("Sie besitzen nicht die korrekten Benutzerrechte um diese Funktion zu verwenden.", MessageType.Error, true);
                        return;
                    }
                    break;

                case Applikation.WMS:
                    if (!Rechte.Instance.CheckRecht(BenutzerRecht.RETOURENERSATZANLIEFERN))
                    {
                        this.ShowMessage("Sie besitzen nicht die korrekten Benutzerrechte um diese Funktion zu verwenden.", MessageType.Error, true);
                        return;
                    }
                    break;
            }
            var retoure = new cylatroRmretoure(this._retoure.RetourenId);
            if (cylatroRmretoureaustauschartikelList.FindByRMRetoure(this._retoure.RetourenId).Any() || retoure.kBestellungUmtausch > 0)
            {
                this.ShowMessage("Es wurde schon ein Ersatzauftrag über das Büro angestossen, daher ist eine Bearbeitung hier nicht mehr möglich.", MessageType.Error, true);
                this.PushHistory("Es wurde schon ein Ersatzauftrag über das Büro angestossen, daher ist eine Bearbeitung hier nicht mehr möglich.", zenreNo.Typ.Error);
                return;
            }
            var ersatzAnlieferung = new RetourenErsatz(this._retoure.RetourenId);

            if (this.fr.ShowDialog(ersatzAnlieferung, false, 650, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
            {
                this.ShowMessage("Es wurde ein Ersatzauftrag mit den ausgewählten Artikeln erzeugt.", MessageType.Success, true);
                this.PushHistory("Es wurde ein Ersatzauftrag mit den ausgewählten Artikeln erzeugt.", zenreNo.Typ.Info);
            }
        }

        /// <summary>
        /// Edits the reason comment of the selected position, only when it has an article number;
        /// after OK only the positions list is reloaded, not the whole return.
        /// </summary>
        private void BtZustandsKommentar_OnClick(object sender, RoutedEventArgs e)
        {
            var positionViewModel = (RetourenPosition)this.lvRetourenPositionen.SelectedItem;
            if (!string.IsNullOrWhiteSpace(positionViewModel.cArtNr))
            {
                var dialog = new TextEingabe(string.Format("Kommentar zu Artikel {0}", positionViewModel.cArtNr), positionViewModel.GrundKommentar, " Hinterlegen Sie einen Kommentar für den Artikelzustand.");
                if (this.fr.ShowDialog(dialog, true, 600, true, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
                {
                    _retoure.ZustandsKommentarAendern(positionViewModel.RetourePosId, dialog.SelectedText);
                    this.lvRetourenPositionen.DataContext = retourenRepository.GetRetourenPositionen(this._retoure.RetourenId, this._retoure.AnzahlBestellungen == 1 ? this._retoure.AuftragsId : 0);
                }
            }
        }

        /// <summary>
        /// On OK a label is created through RetoureServiceSingleton with the chosen tracking id and
        /// shipping method, and the same entry is added to the in-memory Pakete list with id 0 and
        /// the current time.
        /// </summary>
        private void BtTrackingInfos_OnClick(object sender, RoutedEventArgs e)
        {
            var dialog = new RetourenTrackingID(this._retoure.Pakete);
            var messageControl = new MessageControlModal(this.fr);
            if (messageControl.ShowDialog(dialog, false, 600, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
            {
                RetoureServiceSingleton.Instance.CreateLabel(new RetoureId(this._retoure.RetourenId), dialog.SelectedTrackingId, dialog.SelectedVersandart);
                this._retoure.Pakete.Add(new RetourenEtiketten(0, dialog.SelectedVersandart, dialog.SelectedTrackingId, DateTime.Now));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a null reference.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Runs after the list loads; if an article was booked, the first row with the same
        /// kArtikel is selected. With no match the selection stays as it is, but EnsureVisible
        /// still runs.
        /// </summary>
        private void LvRetourenPositionen_OnDataLoaded(object sender, EventArgs e)
        {
            if (this.lvRetourenPositionen.Items.Count > 0 && this.letztePosition != null)
            {
                var counter = 0;
                foreach (RetourenPosition oPosition in this.lvRetourenPositionen.Items)
                {
                    if (oPosition.kArtikel == this.letztePosition.kArtikel)
                    {
                        this.lvRetourenPositionen.SelectedIndex = counter;
                        break;
                    }
                    counter++;
                }
                this.lvRetourenPositionen.EnsureVisible();
            }
        }

        /// <summary>
        /// Stores the chosen place id globally, where the constructor reads it to preselect the
        /// place next time; the manual entry stores 0.
        /// </summary>
        private void CbWarenlagerplatz_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = (ComboBoxItem)this.cbWarenlagerplatz.SelectedItem;
            if (item != null)
            {
                var platz = (cylatroWarenlagerplatz) item.ValueObject;
                GlobalWMS.Instance.RetourenPlatz = platz != null ? platz.kWarenLagerPlatz : 0;
            }
        }

        /// <summary>
        /// Removes quantity from the selected position through spWMSWareneingangKorrigieren.
        /// Quantity parsing follows CheckArtikelEingabe: empty or unparseable gives 1, and 0 or
        /// below aborts. The amount may not exceed the booked fAnzahl; example: with 3 booked, 5 is
        /// refused and 2 goes on. Any exception from the procedure is shown and logged, and the
        /// view is refreshed either way.
        /// </summary>
        private void DeleteArtikel_OnClick(object sender, RoutedEventArgs e)
        {
            var item = (RetourenPosition) this.lvRetourenPositionen.SelectedItem;
            if (!string.IsNullOrWhiteSpace(this.tbMenge.Text))
            {
                if (!cylatroLocalizer.TryParseDecimal(this.tbMenge.Text, out _menge)) _menge = 1;
                else if (_menge <= 0)
                {
                    this.ShowMessage("Die Menge muß größer als 0 sein.", MessageType.Error, true);
                    this.PushHistory("Die Menge muß größer als 0 sein.", zenreNo.Typ.Error);
                    this.tbScanfeld.Text = "";
                    return;
                }
            }
            else _menge = 1;
            if (_menge > item.fAnzahl)
            {
                this.ShowMessage("Es kann nicht mehr Menge ausgebucht werden als eingebucht wurde.", MessageType.Error, true);
                this.PushHistory("Es kann nicht mehr Menge ausgebucht werden als eingebucht wurde.", zenreNo.Typ.Error);
                this.tbScanfeld.Text = "";
                return;
            }
            try
            {
                StoredProcedures.spWMSWareneingangKorrigieren(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, GlobalWMS.Instance.cylatroWarenlager.kWarenLager,item.kArtikel, 0, _menge, "", DateTime.MinValue, 0, item.RetourePosId);
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex.Message, MessageType.Error, true);
                this.PushHistory(ex.Message, zenreNo.Typ.Error);
            }
            this.tbScanfeld.Text = "";
            this.RefreshView();
        }

        private void DeleteArtikel_GotFocus(object sender, RoutedEventArgs e)
        {
            IsButtonFocused = true;
        }

        private void btnDruckRetoure_Click(object sender, RoutedEventArgs e)
        {
            this.PrintRetouren();
        }

        /// <summary>
        /// Shows the print overlay with the whole return, only for a return with an id above 0;
        /// otherwise nothing is shown.
        /// </summary>
        private void PrintRetouren()
        {
            var oPrinter = new cylatroDruckControl(this.fr);
            if (this._retoure != null && this._retoure.RetourenId > 0)
            {
                var oRetoure = new cylatroRmretoure(this._retoure.RetourenId);
                oPrinter.PushInformation(oRetoure);
                this.ShowOverlay(oPrinter, false, 500d);
            }
        }
    }
}
