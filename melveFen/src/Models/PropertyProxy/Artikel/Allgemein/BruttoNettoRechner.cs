/*
 * Converts an article's prices between net and gross with a factor built from its tax class, and
 * tracks whether prices are shown gross or net; Brutto is the value persisted as a user setting.
 * The Brutto and Netto flags are kept opposite through their setters. Changed fires when the mode
 * is switched on, and when the article reports a change to VkNetto or SteuerKlasse or to its
 * category list. The constructor reads the article at once, so the article must not be null.
 */
using System;
using System.ComponentModel;
using melveFen.Classes.Serialization.Settings;
using melveFen.Models.MVCModels.ArtikelDetails;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.Models.Artikeldetails;
using melveFen.Properties;

namespace melveFen.Models.PropertyProxy.Artikel.Allgemein
{
    /// <summary>
    /// Diese Klasse und alles was an ihr dran hängt wird nicht weiter entwickelt. Bitte an Team Codebusters wenden wenn hier Fragen bestehen.
    /// </summary>
    [Obsolete("Diese Klasse und alles was an ihr dran hängt wird nicht weiter entwickelt. Bitte an Team Codebusters wenden wenn hier Fragen bestehen.")]
    [HasSettings("BruttoNetto")]
    public class BruttoNettoRechner : ObservableObject
    {
        /// <summary>
        /// Raised without arguments; subscribers re-read whatever depends on the mode or the tax
        /// factor.
        /// </summary>
        public event BruttoNettoRechnerChangedDelegate Changed;

        public IArtikel Artikel;
        private bool _brutto;
        private bool _netto;

        public BruttoNettoRechner(IArtikel artikel, bool loadUserSettings)
        {
            this.Artikel = artikel;
            // Categories are only watched once loaded; artikel_PropertyChanged subscribes again
            // when a Kategorien change is reported.
            if (Artikel.KategorienLoaded)
                Artikel.Kategorien.ListChanged += (o, e) => { OnChanged(); };

            Artikel.PropertyChanged += artikel_PropertyChanged;

            // _brutto stays false, so a new instance is in net mode until settings are loaded or
            // the mode is toggled.
            _netto = true;

            if (loadUserSettings)
            {
                LoadUserSettings();
            }
        }

        #region Properties

        /// <summary>
        /// Anzuzeigender Waehrungstext
        /// </summary>
        public string BruttoNettoText
        {
            get { return _brutto ? Resources.Brutto : Resources.Netto; }
            set { }
        }

        /// <summary>
        /// Anzuzeigender Waehrungstext
        /// </summary>
        public string BruttoNettoTextInverted
        {
            get { return !_brutto ? Resources.Brutto : Resources.Netto; }
            set { }
        }

        /// <summary>
        /// brutto wird zum speichern verwendet
        /// </summary>
        [IsSetting("Brutto")]
        public bool Brutto
        {
            set
            {
                if (value == _brutto) return;
                _brutto = value;
                RaisePropertyChanged("Brutto");
                RaisePropertyChanged("BruttoNettoText");
                RaisePropertyChanged("BruttoNettoTextInverted");
                // Only turning a flag on clears the other flag and raises Changed; turning one off
                // alone leaves the other as it is. Setting Brutto to true sets Netto to false,
                // whose setter then stops at its own check, so Changed fires once.
                if (_brutto)
                {
                    Netto = !value;
                    OnChanged();
                }
            }
            get { return _brutto; }
        }

        /// <summary>
        /// netto wird zum speichern verwendet
        /// </summary>
        public bool Netto
        {
            set
            {
                if (value == _netto) return;
                _netto = value;
                RaisePropertyChanged("Netto");
                RaisePropertyChanged("BruttoNettoText");
                RaisePropertyChanged("BruttoNettoTextInverted");
                if (_netto)
                {
                    Brutto = !value;
                    OnChanged();
                }
            }
            get { return _netto; }
        }

        /// <summary>
        /// Gibt den Umrechnungsfaktor von Brutto zu Netto abhängig von Status brutto an.
        /// </summary>
        private double BruttoNettoFaktor
        {
            get
            {
                // In gross mode, net values are multiplied by the tax factor for display; for
                // example, 10.00 becomes 11.90 at 19 %.
                return Brutto ? SteuerSatz : 1.0;
            }
        }

        /// <summary>
        /// Gibt den Umrechnungsfaktor von Netto zu Brutto abhängig von Status brutto an.
        /// </summary>
        private double NettoBruttoFaktor
        {
            get
            {
                // Turns a value already in the current mode into gross: a factor of 1 when it is
                // already gross, the tax factor when it is net.
                return Brutto ? 1.0 : SteuerSatz;
            }
        }

        /// <summary>
        /// Gibt den Steuersatz des Artikels dividiert durch 100 wieder.
        /// </summary>
        private double SteuerSatz
        {
            get
            {
                // The decimal percentage is divided by 100 before converting to double, so 7 gives
                // 1.07. With no tax class the factor is 1, and gross equals net.
                double steuersatz = ((Artikel.SteuerKlasse == null) ? 0.0 : (double)(Artikel.SteuerKlasse.Steuersatz / 100m));
                return (1 + steuersatz);
            }
        }

        #endregion

        public void SaveUserSettings()
        {
            SettingsSerializationEngine.Instance.Serialize(this);
        }

        public double ConvertNettoToBrutto(double value)
        {
            return value * SteuerSatz;
        }

        public double ConvertBruttoToNetto(double value)
        {
            return value / SteuerSatz;
        }

        public double ConvertFromNettoToCurrentSetting(double value)
        {
            return value * BruttoNettoFaktor;
        }

        public double ConvertFromCurrentSettingToBrutto(double value)
        {
            return value * NettoBruttoFaktor;
        }

        public void Toogle()
        {
            // Switches the mode by turning on whichever flag is off, which is the only path that
            // also raises Changed.
            if (Netto)
            {
                Brutto = true;
            }
            else
            {
                Netto = true;
            }
        }

        protected virtual void OnChanged()
        {
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot cause a null call.
            BruttoNettoRechnerChangedDelegate handler = Changed;
            if (handler != null)
                handler();
        }

        private void LoadUserSettings()
        {
            SettingsSerializationEngine.Instance.Deserialize(this);
        }

        private void artikel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Price and tax-class changes alter converted values. A reported Kategorien change is
            // used to attach the list handler once the list is loaded.
            switch (e.PropertyName)
            {
                case "VkNetto":
                case "SteuerKlasse":
                    OnChanged();
                    break;

                case "Kategorien":
                    if (Artikel.KategorienLoaded)
                        Artikel.Kategorien.ListChanged += (o, ef) => { OnChanged(); };
                    break;
            }
        }
    }
}
