using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using prireTec;

namespace WMS.Controls
{
    /// <summary>
    /// The WMS's message dialog, shown modally over the view (MessageControlModal): a message
    /// (OK), a question (Yes, No and an optional third answer) or an input of text, a number or a
    /// date (OK, Cancel). The input is read from <see cref="Eingabe"/> after the dialog closed.
    /// </summary>
    public class cylatroMessageControl : ModalUserControl
    {
        public enum ControlMode
        {
            Nachricht,
            Hinweis,
            Frage,
            Eingabe_Text,
            Eingabe_Zahl,
            Eingabe_DateTime
        }

        private readonly TextBlock oTitel = new TextBlock { FontSize = 20, FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 10) };
        private readonly TextBlock oText = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 10) };
        private readonly TextBlock oHinweis = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 5) };
        private readonly TextBlock oAdresse = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 10) };
        private readonly cylatroTextBox tbEingabe = new cylatroTextBox { Margin = new Thickness(0, 0, 0, 10) };
        private readonly StackPanel oButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };

        private ControlMode eMode;

        public cylatroMessageControl()
        {
            var oPanel = new StackPanel();
            oPanel.Children.Add(oTitel);
            oPanel.Children.Add(oText);
            oPanel.Children.Add(oAdresse);
            oPanel.Children.Add(oHinweis);
            oPanel.Children.Add(tbEingabe);
            oPanel.Children.Add(oButtons);
            Content = oPanel;
            tbEingabe.KeyDown += tbEingabe_KeyDown;
        }

        /// <summary>
        /// The text entered in an input dialog.
        /// </summary>
        public string Eingabe
        {
            get { return UserEingabe; }
        }

        /// <summary>
        /// The input must be a date.
        /// </summary>
        public bool IsDateField { get; set; }

        /// <summary>
        /// Fills the dialog. cJa/cNein name the first two buttons (default Ja/Nein, OK/Abbrechen);
        /// cOption adds a third answer (Opt1). In an input dialog cEingabeHinweis labels the field
        /// and cVorgabe fills it; else cVorgabe is shown under the text. With bFokusNein the
        /// second button has the focus; with bAdresseAnzeigen the address record is shown.
        /// </summary>
        public void InitControl(ControlMode eMode, string cTitel, string cText = "", string cJa = null, string cNein = null,
            string cEingabeHinweis = "", string cVorgabe = "", string cOption = "", bool bFokusNein = false,
            bool bAdresseAnzeigen = false, cylatroObject oAdresse = null)
        {
            this.eMode = eMode;
            oTitel.Text = cTitel ?? "";
            oText.Text = cText ?? "";
            oText.Visibility = string.IsNullOrEmpty(cText) ? Visibility.Collapsed : Visibility.Visible;
            bool bEingabe = eMode == ControlMode.Eingabe_Text || eMode == ControlMode.Eingabe_Zahl || eMode == ControlMode.Eingabe_DateTime;
            IsDateField = eMode == ControlMode.Eingabe_DateTime;
            tbEingabe.Visibility = bEingabe ? Visibility.Visible : Visibility.Collapsed;
            oHinweis.Text = bEingabe ? cEingabeHinweis ?? "" : cVorgabe ?? "";
            oHinweis.Visibility = string.IsNullOrEmpty(oHinweis.Text) ? Visibility.Collapsed : Visibility.Visible;
            if (bEingabe)
            {
                tbEingabe.Text = cVorgabe ?? "";
                InitialFocus = tbEingabe;
            }

            this.oAdresse.Visibility = Visibility.Collapsed;
            if (bAdresseAnzeigen && oAdresse != null)
            {
                this.oAdresse.Text = string.Join(Environment.NewLine,
                    (oAdresse.GetStringOrDefault("cFirma", "") + " " + oAdresse.GetStringOrDefault("cVorname", "") + " " + oAdresse.GetStringOrDefault("cName", "")).Trim(),
                    oAdresse.GetStringOrDefault("cStrasse", ""),
                    (oAdresse.GetStringOrDefault("cPLZ", "") + " " + oAdresse.GetStringOrDefault("cOrt", "")).Trim());
                this.oAdresse.Visibility = Visibility.Visible;
            }

            oButtons.Children.Clear();
            Button oErster;
            Button oZweiter = null;
            switch (eMode)
            {
                case ControlMode.Frage:
                    oErster = AddButton(cJa ?? "Ja", ModalDialogResult.Yes);
                    oZweiter = AddButton(cNein ?? "Nein", ModalDialogResult.No);
                    if (!string.IsNullOrEmpty(cOption))
                    {
                        AddButton(cOption, ModalDialogResult.Opt1);
                    }
                    break;
                case ControlMode.Nachricht:
                case ControlMode.Hinweis:
                    oErster = AddButton(cJa ?? "OK", ModalDialogResult.OK);
                    break;
                default:
                    oErster = AddButton(cJa ?? "OK", ModalDialogResult.OK);
                    oZweiter = AddButton(cNein ?? "Abbrechen", ModalDialogResult.Abort);
                    break;
            }

            if (!bEingabe)
            {
                InitialFocus = bFokusNein && oZweiter != null ? oZweiter : oErster;
            }
        }

        private Button AddButton(string cText, ModalDialogResult eResult)
        {
            var oButton = new cylatroButton { Text = cText, MinWidth = 100, Margin = new Thickness(5, 0, 0, 0) };
            // The input is taken before the handler that RegisterButton adds closes the dialog.
            oButton.Click += (s, e) => UserEingabe = tbEingabe.Text;
            RegisterButton(oButton, eResult, true);
            oButtons.Children.Add(oButton);
            return oButton;
        }

        /// <summary>
        /// Return confirms the input when it fits the mode (a number, a date).
        /// </summary>
        private void tbEingabe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                return;
            }

            e.Handled = true;
            UserEingabe = tbEingabe.Text;
            decimal fZahl;
            DateTime dtDatum;
            if (eMode == ControlMode.Eingabe_Zahl && !decimal.TryParse(tbEingabe.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out fZahl)
                || IsDateField && !DateTime.TryParse(tbEingabe.Text, out dtDatum))
            {
                tbEingabe.SelectAll();
                return;
            }

            OKClicked();
        }
    }
}
