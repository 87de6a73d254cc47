/*
 * Shows a modal dialog for correcting the amount of a return credit note and hands the user's
 * choices back through its public properties. The constructor asks RetourePreisCalculator for the
 * base price of the return positions, using the two refund options, and stores it in preis. It
 * then fills the labels, the correction text box and the checkboxes. While the user types, the
 * text-changed handler parses the correction and shows preis plus the correction as the corrected
 * total. The shipping checkbox handler recalculates preis from both checkboxes. OK validates the
 * input again, copies the amount, checkbox states and comment into the public properties, sets the
 * OK result and closes, so the caller should read those properties only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using melveFen.Classes.Retouren.Business;
using WMS.Views;

namespace WMS.Controls
{
    public partial class RetourenGutschriftKorrektur
    {
        /// <summary>
        /// Positions kept from the constructor so the checkbox handler can recalculate the price
        /// with other options.
        /// </summary>
        private IEnumerable<IRetourePosition> retourePositionen { get; set; }

        /// <summary>
        /// The correct amount of Rechnungskorrektur, selected by the user
        /// </summary>
        public decimal fKorrekturBetragSelected { get; set; }

        /// <summary>
        /// Copied from the checkbox only on a successful OK or a valid text change, so after Cancel
        /// it keeps its default of false.
        /// </summary>
        public bool VersandkostenErstatten { get; set; }
        public bool StuecklisteKomplettErstatten { get; set; }
        /// <summary>
        /// The reason for the partial refunding or whole refunding of Retouren
        /// </summary>
        public string cKorrekturBetragKommentar { get; set; }

        /// <summary>
        /// Base price from the calculator, before the user's correction; set in the constructor and
        /// again when the checkbox handler runs.
        /// </summary>
        private decimal preis { get; set; }
        public RetourenGutschriftKorrektur(IEnumerable<IRetourePosition> retourePositionen,
            decimal fKorrekturBetrag,
           bool VersandkostenErstatten,
            bool StuecklisteKomplettGutschreiben,
            string cKorrekturBetragKommentar)
        {
            InitializeComponent();
            this.retourePositionen = retourePositionen;
            var calculator = new RetourePreisCalculator(retourePositionen);
            preis = calculator.GetGesamtpreis(new RetourePreisCalculatorOptions(VersandkostenErstatten,
                                                                                StuecklisteKomplettGutschreiben)).Gesamtpreis;
            tbKommentar.Text = cKorrekturBetragKommentar;
            Betrag.Text = "Betrag der Rechnungskorrektur: " + Math.Round(preis, 2);
            // In a new instance fKorrekturBetragSelected has not been assigned yet, so it is 0
            // here and this line shows the same amount as Betrag.
            BetragKorrigiert.Text = "Korrigierter Betrag der Rechnungskorrektur: " + Math.Round((preis + fKorrekturBetragSelected), 2);
            // The correction passed in is only shown, rounded to two places; it reaches
            // fKorrekturBetragSelected only through the text handlers.
            tbGutschriftkorrektur.Text = Math.Round(fKorrekturBetrag, 2).ToString();
            cbVersandkostenErstatten.IsChecked = VersandkostenErstatten;
            cbStueckliste.IsChecked = StuecklisteKomplettGutschreiben;
            RegisterButton(BtCancel, ModalDialogResult.Abort, true);
            RegisterButton(BtOk, ModalDialogResult.OK, false);
        }

        private void BtOk_OnClick(object sender, RoutedEventArgs e)
        {
            // Empty input does nothing, so the dialog stays open without a message.
            if (tbGutschriftkorrektur.Text.Length > 0)
            {
                // Normalizes "." to ","; for example "12.50" becomes "12,50" before it is matched
                // and parsed with decimal.Parse, which uses the current culture.
                if (tbGutschriftkorrektur.Text.Contains("."))
                {
                    tbGutschriftkorrektur.Text = tbGutschriftkorrektur.Text.Replace(".", ",");
                }

                // Accepts an optional minus and then either digits only or digits around one
                // separator character; "-3,5", ",5" and "5," match, while "1,2,3" and "-" do not.
                var rx = new Regex(@"^-?([0-9]*[\.|,][0-9]*|[0-9]+)$");

                if (!rx.IsMatch(tbGutschriftkorrektur.Text))
                {
                    ShowMessage("Bitte geben Sie einen Gutschriftskorrekturbetrag ein.", MessageType.Error, true);
                    return;
                }

                try
                {
                    // The value is stored as parsed, without the two-place rounding the
                    // text-changed handler applies.
                    fKorrekturBetragSelected = decimal.Parse(tbGutschriftkorrektur.Text.Trim());
                }
                catch (FormatException ex)
                {
                    ShowMessage(String.Format("Falsches Eingabeformat: {0}", tbGutschriftkorrektur.Text),
                                MessageType.Error, true);
                    var cMessage = string.Format("'{0}' - {1}", tbGutschriftkorrektur.Text, ex.Message);
                    Trace.WriteLine(cMessage);
                    return;
                }
                catch (OverflowException ex)
                {
                    ShowMessage(string.Format("Zahl ausserhalb des gültigen Bereichs: {0}", tbGutschriftkorrektur.Text),
                                MessageType.Error, true);
                    var cMessage = string.Format("'{0}' - {1}", tbGutschriftkorrektur.Text, ex.Message);
                    Trace.WriteLine(cMessage);
                    return;
                }
                // These values are copied only after the amount has parsed, so a rejected input
                // leaves them unchanged.
                VersandkostenErstatten = cbVersandkostenErstatten.IsChecked == true;
                StuecklisteKomplettErstatten = cbStueckliste.IsChecked == true;
                cKorrekturBetragKommentar = tbKommentar.Text.Trim();

                DialogResult = ModalDialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Gives a live preview of the corrected total and keeps fKorrekturBetragSelected in step
        /// with the text box.
        /// </summary>
        private void TbGutschriftkorrektur_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (tbGutschriftkorrektur.Text.Length > 0)
            {
                if (tbGutschriftkorrektur.Text.Contains("."))
                {
                    // Setting Text moves the caret, so it is restored; the replacement has the
                    // same length, so the old index stays valid. The assignment raises this event
                    // again, and that second pass finds no "." left.
                    var caretIndex = tbGutschriftkorrektur.CaretIndex;
                    tbGutschriftkorrektur.Text = tbGutschriftkorrektur.Text.Replace(".", ",");
                    tbGutschriftkorrektur.CaretIndex = caretIndex;
                }

                var rx = new Regex(@"^-?([0-9]*[\.|,][0-9]*|[0-9]+)$");
                
                if (!rx.IsMatch(tbGutschriftkorrektur.Text))
                {
                    // On input that does not match, the label loses its amount, but
                    // fKorrekturBetragSelected keeps its last valid value.
                    BetragKorrigiert.Text = "Korrigierter Betrag der Rechnungskorrektur:";
                    return;
                }

                try
                {
                    // Rounds half to even, so an input of "2,345" is stored as 2.34.
                    fKorrekturBetragSelected = Math.Round(decimal.Parse(tbGutschriftkorrektur.Text.Trim()),2);
                }
                catch (FormatException ex)
                {
                    ShowMessage(String.Format("Falsches Eingabeformat: {0}", tbGutschriftkorrektur.Text),
                                MessageType.Error, true);
                    var cMessage = string.Format("'{0}' - {1}", tbGutschriftkorrektur.Text, ex.Message);
                    Trace.WriteLine(cMessage);
                    return;
                }
                catch (OverflowException ex)
                {
                    ShowMessage(string.Format("Zahl ausserhalb des gültigen Bereichs: {0}", tbGutschriftkorrektur.Text),
                                MessageType.Error, true);
                    var cMessage = string.Format("'{0}' - {1}", tbGutschriftkorrektur.Text, ex.Message);
                    Trace.WriteLine(cMessage);
                    return;
                }
                VersandkostenErstatten = cbVersandkostenErstatten.IsChecked == true;
                StuecklisteKomplettErstatten = cbStueckliste.IsChecked == true;
                cKorrekturBetragKommentar = tbKommentar.Text.Trim();

                // For example, preis 100 and an input of "-15,5" show 84.5.
                BetragKorrigiert.Text = "Korrigierter Betrag der Rechnungskorrektur: " + Math.Round((preis + fKorrekturBetragSelected), 2);
            }
        }

        /// <summary>
        /// Recalculates the base price from the current state of both checkboxes and keeps the
        /// entered correction, so both labels are updated together.
        /// </summary>
        private void CbVersandkostenErstatten_OnChecked(object sender, RoutedEventArgs e)
        {
            var calculator = new RetourePreisCalculator(retourePositionen);
            preis = calculator.GetGesamtpreis(new RetourePreisCalculatorOptions(cbVersandkostenErstatten.IsChecked == true,
                                                                                cbStueckliste.IsChecked == true)).Gesamtpreis;
            Betrag.Text = "Betrag der Rechnungskorrektur: " + Math.Round(preis, 2);
            BetragKorrigiert.Text = "Korrigierter Betrag der Rechnungskorrektur: " + Math.Round((preis + fKorrekturBetragSelected), 2);
        }
    }
}
