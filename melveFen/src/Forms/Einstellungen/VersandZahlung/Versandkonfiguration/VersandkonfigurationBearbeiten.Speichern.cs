/*
 * Validates the settings entered in this edit form and copies them into the Versandkonfiguration
 * object. SaveChanges checks the controls in a fixed order. On the first failed check it shows a
 * warning through the IMessageWindowService obtained from the dependency resolver and returns
 * false. Properties assigned before that check keep their new values. Ticked list-view entries are
 * turned into comma-separated key strings, and unticked restrictions are stored as 0 or an empty
 * string. tbName_TextChanged colours the name box red as soon as the 60-character limit is passed
 * while typing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.Attributes;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration
{
    /// <summary>
    /// quadeDor
    /// Bearbeiten von Einzelne Versandkonfigurationen
    /// </summary>
    [TesterVisible(true, "Versandkonfiguration")]
    public partial class VersandkonfigurationBearbeiten : cylatroForm, ILocalizable
    {
        /// <summary>
        /// No control in SaveChanges produces this value; it is copied unchanged into
        /// Versandkonfiguration.nLandTyp near the end of the save.
        /// </summary>
        private cylatroVersandkonfigurationBase.LandArten nLandTyp;

        private CheckBox cbFirmen;

        private CheckBox cbVersandklassen;

        private CheckBox cbZahlungsarten;

        private CheckBox cbPlattformen;

        private CheckBox cbWarengruppen;

        private CheckBox cbWarengruppen_OhneWarengruppe;

        private CheckBox cbKundengruppen;

        private CheckBox cbAnzahlDokumenteProPaket;

        private CheckBox cbVersandarten_OhneVersandart;

        private CheckBox cbBenutzer;

        private CheckBox cbVersandarten;

        /// <summary>
        /// A filter combo box, not a CheckBox. SaveChanges parses its selected item's Value as an
        /// int and casts it to AuftragsArt.
        /// </summary>
        private cylatroListViewExFilterComboBox cbAuftragUmlag;

        private CheckBox cbGewicht;

        private CheckBox cbWarenlager;

        private CheckBox cbWarenwertEinschraenken;

        private RadioButton rbWarengruppe_Enthält;

        private cylatroListViewExFilterComboBox cmbFormular;

        private cylatroListViewExFilterComboBox cmbDiffRechnungLiefAdress;

        private cylatroListViewExFilterComboBox cmbWarenlager;

        private cylatroListViewEx lvFirmen;

        private cylatroListViewEx lvZahlungsart;

        private CheckBox cbZahlungsart_OhneZahlungsart;

        private cylatroListViewEx lvVersandklassen;

        private cylatroListViewEx lvKundengruppen;

        private cylatroListViewEx lvLaender;

        private NumericUpDown nudMaxGewicht;

        private cylatroListViewEx lvBenutzer;

        private NumericUpDown nudBisArtikelLaenge;

        private CheckBox cbArtikelLaenge;

        private NumericUpDown nudMinGewicht;

        private cylatroListViewEx lvPlattformen;

        private CheckBox cbArtikelHoehe;

        private cylatroListViewEx lvWarengruppen;

        private cylatroListViewEx lvVersandarten;

        private NumericUpDown nudWarenWertBis;

        private NumericUpDown nudWarenWertVon;

        private NumericUpDown nudBisArtikelHoehe;

        private NumericUpDown nudBisArtikelBreite;

        private NumericUpDown nudVonArtikelLaenge;

        private NumericUpDown nudVonArtikelBreite;

        private CheckBox cbArtikelBreite;

        private NumericUpDown nudVonArtikelHoehe;

        private MultilineTextBox tbFreitext;

        private cylatroListViewExFilterComboBox cmbKonfigurationsart;

        private TextBox tbName;

        private cylatroListViewExFilterComboBox cmbTeillieferung;

        private cylatroListViewExFilterComboBox cmbVorgang;

        private NumericUpDown nudAnzahlDukumente;

        private RadioButton rbEigeneFelder_MinEinFeld;

        private RadioButton rbArtikelZustand_MinEinZustand;

        /// <summary>
        /// The object SaveChanges writes into. It must be non-null before SaveChanges runs, because
        /// the first successful check dereferences it.
        /// </summary>
        private cylatroVersandkonfiguration Versandkonfiguration { get; set; }

        /// <summary>
        /// Änderungen des Benutzers speichern
        /// </summary>
        private bool SaveChanges()
        {
            // The name must hold non-whitespace text and be at most 60 characters. A 61-character
            // name or a name of only spaces is rejected. The red background stays until
            // tbName_TextChanged resets it on the next edit.
            if (string.IsNullOrWhiteSpace(tbName.Text) || tbName.Text.Length > 60)
            {
                tbName.BackColor = Color.Red;
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_Der_Name_muss_zwischen_einem_und_und_60_Zeichen_lang_sein_, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                return false;
            }

            // cName is set before the remaining checks run, so a later failure returns false with
            // the new name already on the object.
            Versandkonfiguration.cName = tbName.Text;

            // A SelectedIndex of -1 means no configuration type is chosen. That blocks the save
            // because nArt and the later nVorgang logic depend on it.
            if (this.cmbKonfigurationsart.SelectedIndex == -1)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_Bitte_wählen_Sie_eine_Konfigurationsart_aus_, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                return false;
            }

            // SelectedIndex is not -1 here, so SelectedItem is taken to be a
            // cylatroComboBoxFilterItem. The cast throws if the combo holds any other item type.
            cylatroComboBoxFilterItem selectedItem = (cylatroComboBoxFilterItem)this.cmbKonfigurationsart.SelectedItem;

            // The `is` test accepts only a VersandkonfigurationsArten value. Any other payload,
            // including null, shows a warning and stops the save.
            if (selectedItem.ValueObject != null && selectedItem.ValueObject is cylatroVersandkonfigurationBase.VersandkonfigurationsArten)
            {
                cylatroVersandkonfigurationBase.VersandkonfigurationsArten art = (cylatroVersandkonfigurationBase.VersandkonfigurationsArten)selectedItem.ValueObject;
                Versandkonfiguration.nArt = art;
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                return false;
            }

            // No selection check is made here. A null SelectedItem makes cbItem.Value throw, and a
            // Value that is not an integer makes int.Parse throw FormatException.
            cylatroComboBoxFilterItem cbItem = (cylatroComboBoxFilterItem)this.cbAuftragUmlag.SelectedItem;
            this.Versandkonfiguration.nAuftragsArt = (cylatroVersandkonfigurationBase.AuftragsArt)int.Parse(cbItem.Value);

            // nAusfuehrungBei is only written while the partial-delivery combo is visible. When it
            // is hidden, the object keeps whatever value it already had.
            if (this.cmbTeillieferung.Visible)
            {
                cylatroComboBoxFilterItem itmTeillieferung = (cylatroComboBoxFilterItem)this.cmbTeillieferung.SelectedItem;
                Versandkonfiguration.nAusfuehrungBei = (cylatroVersandkonfigurationBase.AusfuehrungBei)int.Parse(itmTeillieferung.Value);
            }

            // A disabled count box stores 0 for both fields. nAnzahlProPaket becomes 1 only if its
            // checkbox is both checked and enabled, so a checked but disabled box gives 0. The
            // decimal count is truncated by the int cast, so 2.7 becomes 2.
            if (nudAnzahlDukumente.Enabled)
            {
                Versandkonfiguration.nAnzahl = (int)nudAnzahlDukumente.Value;
                Versandkonfiguration.nAnzahlProPaket = cbAnzahlDokumenteProPaket.Checked && cbAnzahlDokumenteProPaket.Enabled ? 1 : 0;
            }
            else
            {
                Versandkonfiguration.nAnzahl = 0;
                Versandkonfiguration.nAnzahlProPaket = 0;
            }

            // A form template is required only while the combo is enabled. In that case its Id
            // goes into kFormular; when disabled, kFormular is 0.
            if (this.cmbFormular.Enabled)
            {
                if (this.cmbFormular.SelectedIndex == -1)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_Bitte_wählen_Sie_ein_Formular_aus_, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                    return false;
                }

                // The selectedItem variable from the configuration-type check is reused here for
                // the form combo's item.
                selectedItem = (cylatroComboBoxFilterItem)this.cmbFormular.SelectedItem;

                // Only an IVorlagenset payload is accepted. Anything else shows the form error and
                // aborts.
                if (selectedItem.ValueObject != null && selectedItem.ValueObject is IVorlagenset)
                {
                    IVorlagenset vset = (IVorlagenset)selectedItem.ValueObject;
                    Versandkonfiguration.kFormular = vset.Id;
                }
                else
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_Formular, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                Versandkonfiguration.kFormular = 0;
            }

            // The note text is required only while the box is enabled and must be 1 to 3000
            // characters. A disabled box clears cText to an empty string.
            if (this.tbFreitext.Enabled)
            {
                if (string.IsNullOrWhiteSpace(tbFreitext.Text) || tbFreitext.Text.Length > 3000)
                {
                    tbFreitext.BackColor = Color.Red;
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_Der_Hinweistext_muss_zwischen_einem_und_und_3000_Zeichen_lang_sein_, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                    return false;
                }

                Versandkonfiguration.cText = tbFreitext.Text;
            }
            else
            {
                Versandkonfiguration.cText = string.Empty;
            }

            // With the warehouse restriction ticked, a selected cylatroWarenlager must supply
            // kWarenLager. Unticked, kWarenlager is reset to 0.
            if (cbWarenlager.Checked)
            {
                if (this.cmbWarenlager.SelectedIndex == -1)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_Warenlager_auswaehlen, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                    return false;
                }

                selectedItem = (cylatroComboBoxFilterItem)this.cmbWarenlager.SelectedItem;

                if (selectedItem.ValueObject != null && selectedItem.ValueObject is cylatroWarenlager)
                {
                    cylatroWarenlager warenlager = (cylatroWarenlager)selectedItem.ValueObject;
                    Versandkonfiguration.kWarenlager = warenlager.kWarenLager;
                }
                else
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_FehlerWarenlager, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                Versandkonfiguration.kWarenlager = 0;
            }

            // The comparison is strict. Von 10 and Bis 10 is rejected, while Von 0 and Bis 50 is
            // stored as 0.0 and 50.0 after conversion from decimal to double.
            if (cbWarenwertEinschraenken.Checked)
            {
                if (nudWarenWertBis.Value > nudWarenWertVon.Value)
                {
                    Versandkonfiguration.fWertBis = (double)nudWarenWertBis.Value;
                    Versandkonfiguration.fWertVon = (double)nudWarenWertVon.Value;
                }
                else
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_Bei_dem_Einschränken_des_Warenwertes_muss_der_Wert__bis__größer_als_der_Wert__von__sein_, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                Versandkonfiguration.fWertBis = 0;
                Versandkonfiguration.fWertVon = 0;
            }

            // The weight range follows the same rule as the goods-value range. Max must be
            // strictly greater than Min, otherwise a warning is shown. Unticked, both bounds are
            // stored as 0.
            if (this.cbGewicht.Checked)
            {
                if (nudMaxGewicht.Value > nudMinGewicht.Value)
                {
                    Versandkonfiguration.fGewichtMax = (double)nudMaxGewicht.Value;
                    Versandkonfiguration.fGewichtMin = (double)nudMinGewicht.Value;
                }
                else
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VersandklassenResources.VersandkonfigurationBearbeiten_SaveChanges_Bei_dem_Einschränken_des_Gewichtes_muss_der_Wert__bis__größer_als_der_Wert__von__sein_, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                Versandkonfiguration.fGewichtMax = 0;
                Versandkonfiguration.fGewichtMin = 0;
            }

            // This check runs whether or not the dimension checkboxes are ticked, so an unticked
            // dimension with Von above Bis still blocks the save. Equal bounds pass here, unlike
            // the goods-value and weight ranges.
            if (nudVonArtikelBreite.Value > nudBisArtikelBreite.Value || nudVonArtikelHoehe.Value > nudBisArtikelHoehe.Value || nudVonArtikelLaenge.Value > nudBisArtikelLaenge.Value)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(melveFen.Properties.Resources.PacktischUndWMS_VersandkonfigurationBearbeiten_Error_ArtikelMaßeBisMußGrößerAlsVon, buttons: MessageBoxButton.OK, icon: MessageBoxIcon.Warning);
                return false;
            }

            // An unticked dimension stores 0 for both of its bounds. Ticked values are truncated
            // to int, so 12.9 becomes 12.
            Versandkonfiguration.nArtikelBreiteBis = cbArtikelBreite.Checked ? (int)nudBisArtikelBreite.Value : 0;
            Versandkonfiguration.nArtikelBreiteVon = cbArtikelBreite.Checked ? (int)nudVonArtikelBreite.Value : 0;
            Versandkonfiguration.nArtikelHoeheBis = cbArtikelHoehe.Checked ? (int)nudBisArtikelHoehe.Value : 0;
            Versandkonfiguration.nArtikelHoeheVon = cbArtikelHoehe.Checked ? (int)nudVonArtikelHoehe.Value : 0;
            Versandkonfiguration.nArtikelLaengeBis = cbArtikelLaenge.Checked ? (int)nudBisArtikelLaenge.Value : 0;
            Versandkonfiguration.nArtikelLaengeVon = cbArtikelLaenge.Checked ? (int)nudVonArtikelLaenge.Value : 0;

            // Unticking the shipping-method restriction clears both the method list and the
            // "without shipping method" flag.
            if (!cbVersandarten.Checked)
            {
                Versandkonfiguration.cVersandartListe = string.Empty;
                Versandkonfiguration.nAlleOhneVersandart = 0;
            }
            else
            {
                string versandarten = string.Empty;

                // Each key is prefixed with a comma. Keys 3 and 7 build ",3,7", which the next
                // steps store as ",3,7,". This list, unlike the others below, is wrapped in commas
                // on both sides.
                foreach (cylatroVersandart elem in this.lvVersandarten.CheckedCYLATROObjects)
                {
                    versandarten = versandarten + "," + elem.kVersandArt;
                }

                // With no methods ticked, the string stays empty and cVersandartListe is stored
                // as an empty string.
                Versandkonfiguration.cVersandartListe = string.Empty;
                if (!string.IsNullOrWhiteSpace(versandarten))
                {
                    Versandkonfiguration.cVersandartListe = versandarten + ",";
                }

                // Inside this branch cbVersandarten.Checked is already true, so the flag follows
                // cbVersandarten_OhneVersandart alone.
                Versandkonfiguration.nAlleOhneVersandart = this.cbVersandarten_OhneVersandart.Checked && this.cbVersandarten.Checked ? 1 : 0;
            }

            // Countries are not gated by a checkbox here. Every ticked country's ISO3 code is
            // joined with commas, with no comma at either end, giving for example "DEU,AUT".
            string tmpLand = string.Empty;

            foreach (cylatroLand elem in this.lvLaender.CheckedCYLATROObjects)
            {
                if (!string.IsNullOrWhiteSpace(tmpLand))
                {
                    tmpLand = tmpLand + ",";
                }

                tmpLand = tmpLand + elem.cISO3;
            }

            Versandkonfiguration.cLaenderListeISO = tmpLand;

            // Product groups are collected whether or not cbWarengruppen is ticked. -1 is passed
            // as the default for an object without a kWarengruppe value, so such an entry adds
            // "-1" to the list.
            string warengruppen = string.Empty;

            foreach (cylatroObject elem in this.lvWarengruppen.CheckedCYLATROObjects)
            {
                if (!string.IsNullOrWhiteSpace(warengruppen))
                {
                    warengruppen = warengruppen + ",";
                }

                warengruppen = warengruppen + elem.GetInt32OrDefault("kWarengruppe", -1);
            }

            Versandkonfiguration.cWarengruppen = warengruppen;
            // 1 when the "contains" radio button is chosen, otherwise 0.
            Versandkonfiguration.nEnthaeltArtAusWarengruppe = this.rbWarengruppe_Enthält.Checked ? 1 : 0;
            // The "without product group" flag is set only when both it and the product-group
            // restriction are ticked.
            Versandkonfiguration.nAlleOhneWarengruppe = this.cbWarengruppen_OhneWarengruppe.Checked && this.cbWarengruppen.Checked ? 1 : 0;

            string shops = string.Empty;
            string plattformen = string.Empty;

            // Ticked entries are split by their nIsShop value into two lists of kPK keys. For
            // example, (kPK 5, nIsShop "1") and (kPK 8, nIsShop "0") give cShops "5" and
            // cPlattformen "8".
            if (this.cbPlattformen.Checked && this.lvPlattformen.CheckedCYLATROObjects.Count > 0)
            {
                foreach (cylatroObject elem in this.lvPlattformen.CheckedCYLATROObjects)
                {
                    if (elem.GetStringOrDefault("nIsShop", null) == "1")
                    {
                        shops += elem.GetStringOrDefault("kPK", null) + ",";
                    }
                    else
                    {
                        plattformen += elem.GetStringOrDefault("kPK", null) + ",";
                    }
                }
            }

            // TrimEnd removes the trailing comma left by the loop. An unticked restriction or an
            // empty selection stores empty strings.
            Versandkonfiguration.cShops = (shops.Length > 0) ? shops.TrimEnd(',') : "";
            Versandkonfiguration.cPlattformen = (plattformen.Length > 0) ? plattformen.TrimEnd(',') : "";

            string firmenstring = string.Empty;

            // Firms, payment methods, shipping classes, customer groups and users all use the same
            // pattern. A list is built only when its checkbox is ticked and at least one entry is
            // checked. Keys are comma-joined and the trailing comma is trimmed; otherwise the
            // property gets an empty string.
            if (this.cbFirmen.Checked && this.lvFirmen.CheckedCYLATROObjects.Count > 0)
            {
                foreach (cylatroObject elem in this.lvFirmen.CheckedCYLATROObjects)
                {
                    firmenstring += elem.GetStringOrDefault("kFirma", null) + ",";
                }

                firmenstring = firmenstring.TrimEnd(',');
            }

            Versandkonfiguration.cFirmen = firmenstring;

            string zahlungsarten = string.Empty;

            if (this.cbZahlungsarten.Checked && this.lvZahlungsart.CheckedCYLATROObjects.Count > 0)
            {
                foreach (cylatroObject elem in this.lvZahlungsart.CheckedCYLATROObjects)
                {
                    zahlungsarten += elem.GetStringOrDefault("kZahlungsart", null) + ",";
                }

                zahlungsarten = zahlungsarten.TrimEnd(',');
            }

            Versandkonfiguration.cZahlungsarten = zahlungsarten;
            // This flag depends on the two checkboxes only, so it can be 1 even when no payment
            // method is ticked in the list.
            Versandkonfiguration.nAlleOhneZahlungsart = this.cbZahlungsart_OhneZahlungsart.Checked && this.cbZahlungsarten.Checked ? 1 : 0;

            string versandklassen = string.Empty;

            if (this.cbVersandklassen.Checked && this.lvVersandklassen.CheckedCYLATROObjects.Count > 0)
            {
                foreach (cylatroObject elem in this.lvVersandklassen.CheckedCYLATROObjects)
                {
                    versandklassen += elem.GetStringOrDefault("kVersandklasse", null) + ",";
                }

                versandklassen = versandklassen.TrimEnd(',');
            }

            Versandkonfiguration.cVersandklassen = versandklassen;

            string kundengruppen = string.Empty;

            if (this.cbKundengruppen.Checked && this.lvKundengruppen.CheckedCYLATROObjects.Count > 0)
            {
                foreach (cylatroObject elem in this.lvKundengruppen.CheckedCYLATROObjects)
                {
                    kundengruppen += elem.GetStringOrDefault("kKundenGruppe", null) + ",";
                }

                kundengruppen = kundengruppen.TrimEnd(',');
            }

            Versandkonfiguration.cKundengruppen = kundengruppen;

            string benutzer = string.Empty;

            if (this.cbBenutzer.Checked && this.lvBenutzer.CheckedCYLATROObjects.Count > 0)
            {
                foreach (cylatroObject elem in this.lvBenutzer.CheckedCYLATROObjects)
                {
                    benutzer += elem.GetStringOrDefault("kBenutzer", null) + ",";
                }

                benutzer = benutzer.TrimEnd(',');
            }

            Versandkonfiguration.cBenutzer = benutzer;
            // The combo's position is cast straight to the enum, so the item order must match the
            // enum's numeric values. With nothing selected, -1 would be stored.
            Versandkonfiguration.nDiffAdressRechnungLieferschein = (cylatroVersandkonfiguration.DiffAdressRechnungLieferschein)this.cmbDiffRechnungLiefAdress.SelectedIndex;
            Versandkonfiguration.nLandTyp = this.nLandTyp;
            // Each radio button selects the "at least one" variant of its filter. Any other choice
            // stores Ignorieren.
            Versandkonfiguration.nEigeneFelderFilter = this.rbEigeneFelder_MinEinFeld.Checked ? cylatroVersandkonfiguration.EigeneFelderFilter.MindestenEinEigenesFeld : cylatroVersandkonfiguration.EigeneFelderFilter.Ignorieren;
            Versandkonfiguration.nArtikelZustandFilter = this.rbArtikelZustand_MinEinZustand.Checked ? cylatroVersandkonfiguration.ArtikelZustandFilter.MindestenEinArtikelZustand : cylatroVersandkonfiguration.ArtikelZustandFilter.Ignorieren;

            int intVorgang;
            // If Value does not parse, TryParse leaves intVorgang at 0. A null SelectedItem would
            // already throw when Value is read.
            int.TryParse(((cylatroComboBoxFilterItem)this.cmbVorgang.SelectedItem).Value, out intVorgang);

            // After the earlier checks the configuration-type selection is set and holds a
            // VersandkonfigurationsArten value. ReceiptConfirmation forces nVorgang to 0; any
            // other type stores the parsed process value.
            if (this.cmbKonfigurationsart.SelectedItem != null)
            {
                Versandkonfiguration.nVorgang = (cylatroVersandkonfiguration.Vorgang)(((cylatroVersandkonfigurationBase.VersandkonfigurationsArten)((cylatroComboBoxFilterItem)this.cmbKonfigurationsart.SelectedItem).ValueObject) == cylatroVersandkonfigurationBase.VersandkonfigurationsArten.ReceiptConfirmation ? 0 : intVorgang);
            }

            // Reached only when every check passed and all properties above have been written to
            // the object.
            return true;
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // This gives live feedback only for names that are too long. An empty name stays white
            // here and is caught only by SaveChanges.
            this.tbName.BackColor = (this.tbName.Text.Length > 60) ? Color.Red : Color.White;
        }
    }
}
