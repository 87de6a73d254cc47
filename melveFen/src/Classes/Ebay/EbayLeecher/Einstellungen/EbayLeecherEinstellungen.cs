/*
 * Holds the options of the eBay listing import and moves them between this object, a flat string
 * dictionary and storage. Seven properties raise PropertyChanged when their value actually
 * changes. The six auto-properties raise nothing, so a bound view does not refresh when they
 * change. SerializedUsersettings writes all thirteen values under their property names and reads
 * back whichever keys are present. LoadFromDb and SaveInDb hand the whole instance, keyed by its
 * runtime class name, to cylatroUsersettingsList, and FillFromEbayLeecherEinstellungen copies all
 * thirteen values from another instance through the same setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;
using JetBrains.Annotations;

namespace melveFen.Classes.Ebay.EbayLeecher.Einstellungen
{
	public class EbayLeecherEinstellungen : INotifyPropertyChanged, IUserSettingsSerializeable
	{
		/// <summary>
		/// Persisted by member name through ToString and Enum.Parse, so renaming a member makes
		/// stored values fail to load; a new instance starts at Beibehalten because it is the first
		/// member (value 0).
		/// </summary>
		public enum BestaendeExistierendProcessStyles
		{
			Beibehalten, Ueberschreiben, Addieren
		}

		/// <summary>
		/// What saving does with a listing that already exists as a running listing (the same eBay number): skip the loaded
		/// one, or delete the existing one (logged) and create it anew. Stored by member name.
		/// </summary>
		public enum AngeboteErstellenStyles
		{
			ExistierendeUeberspringen, ExistierendeLoeschenUndLoggen
		}

		private BestaendeExistierendProcessStyles _bestaendeExistierendProcessStyle;

		public BestaendeExistierendProcessStyles BestaendeExistierendProcessStyle
		{
			get { return _bestaendeExistierendProcessStyle; }
			set
			{
				// Returning on an unchanged value keeps the event from firing, so loading
				// identical settings notifies nobody.
				if (Equals(value, _bestaendeExistierendProcessStyle)) return;

				_bestaendeExistierendProcessStyle = value;
				// The event's property name is read from a resource string instead of being taken
				// from the property itself, so listeners that match by name only refresh if that
				// text equals the property's name.
				OnPropertyChanged(talteNor.Properties.Resources
									.EbayLeecherEinstellungen_BestaendeExistierendProcessStyle_BestaendeExistierendProcessStyle);
			}
		}

        /// <summary>
        /// Like the other notifying properties below, the setter stores the value and raises
        /// PropertyChanged only on a real change, with a resource string as the name.
        /// </summary>
        public bool ArtikelMerkmaleExistierend
        {
            get { return _artikelMerkmaleExistierend; }
            set
            {
                if (value.Equals(_artikelMerkmaleExistierend)) return;

                _artikelMerkmaleExistierend = value;
                OnPropertyChanged(talteNor.Properties.Resources
                                    .EbayLeecherEinstellungen_ArtikelMerkmaleExistierend_ArtikelMerkmaleExistierend);
            }
        }

        public bool ArtikelMerkmaleNeu
        {
            get { return _artikelMerkmaleNeu; }
            set
            {
                if (value.Equals(_artikelMerkmaleNeu)) return;

                _artikelMerkmaleNeu = value;
                OnPropertyChanged(talteNor.Properties.Resources
                                    .EbayLeecherEinstellungen_ArtikelMerkmaleNeu_ArtikelMerkmaleNeu);
            }
        }

        public bool BestaendeNeuArbeiten
        {
            get { return _bestaendeNeuArbeiten; }
            set
            {
                if (value.Equals(_bestaendeNeuArbeiten)) return;

                _bestaendeNeuArbeiten = value;
                OnPropertyChanged(talteNor.Properties.Resources
                                    .EbayLeecherEinstellungen_BestaendeNeuArbeiten_BestaendeNeuArbeiten);
            }
        }

        public bool BestaendeNeuUeberverkaeufe
        {
            get { return _bestaendeNeuUeberverkaeufe; }
            set
            {
                if (value.Equals(_bestaendeNeuUeberverkaeufe)) return;

                _bestaendeNeuUeberverkaeufe = value;
                OnPropertyChanged(talteNor.Properties.Resources
                                    .EbayLeecherEinstellungen_BestaendeNeuUeberverkaeufe_BestaendeNeuUeberverkaeufe);
            }
        }

        /// <summary>
        /// A whole number with no range check here; it starts at 0 and is stored as its decimal
        /// text.
        /// </summary>
        public int KWarenLagerNeu
        {
            get { return _kWarenLagerNeu; }
            set
            {
                if (value == _kWarenLagerNeu) return;

                _kWarenLagerNeu = value;
                OnPropertyChanged(talteNor.Properties.Resources
                                .EbayLeecherEinstellungen_KWarenLager_KWarenLagerNeu);
            }
        }

        public int KWarenLagerExistierend
        {
            get { return _kWarenLagerExistierend; }
            set
            {
                if (value == _kWarenLagerExistierend) return;

                _kWarenLagerExistierend = value;
                OnPropertyChanged(talteNor.Properties.Resources
                                .EbayLeecherEinstellungen_KWarenLagerExistierend_KWarenLagerExistierend);
            }
        }

        /// <summary>What saving does with a listing that already exists (the listing import's members from here on).</summary>
        public AngeboteErstellenStyles AngeboteErstellenStyle { get; set; }

        /// <summary>One standard template per article, site and account, shared by its listings.</summary>
        public bool MaxOneTemplatePerArticleAndSite { get; set; }

        /// <summary>The quantities of new articles' auctions are reserved.</summary>
        public bool BestaendeNeuReservieren { get; set; }

        /// <summary>The quantities of existing articles' auctions are reserved.</summary>
        public bool BestaendeExistierendReservieren { get; set; }

        /// <summary>An existing article's description is overwritten by the listing's.</summary>
        public bool ArtikelbeschreibungUeberschreiben { get; set; }

        /// <summary>An existing article gets the listing's pictures as well.</summary>
        public bool ErgaenzeBilderFuerExistierendeArtikel { get; set; }

        /// <summary>
        /// Backing fields of the notifying properties; they hold false and 0 until settings are
        /// loaded or assigned.
        /// </summary>
        private bool _artikelMerkmaleExistierend;
        private bool _artikelMerkmaleNeu;
        private int _kWarenLagerNeu;
        private bool _bestaendeNeuArbeiten;
        private bool _bestaendeNeuUeberverkaeufe;
        private int _kWarenLagerExistierend;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Each value's dictionary key is its property name, so the getter and the setter must keep
		/// the same thirteen key strings.
		/// </summary>
		public Dictionary<string, string> SerializedUsersettings
		{
			get
			{
				// A new dictionary is built on every read, so changing the returned one does not
				// touch the settings.
				Dictionary<string, string> returnValues = new Dictionary<string, string>();

				// bool.ToString gives "True" or "False", which Convert.ToBoolean reads back
				// regardless of case.
				returnValues.Add("ArtikelMerkmaleExistierend", ArtikelMerkmaleExistierend.ToString());
                returnValues.Add("ArtikelMerkmaleNeu", ArtikelMerkmaleNeu.ToString());
                // Integers are written and parsed with the current culture's number format.
                returnValues.Add("KWarenLagerNeu", KWarenLagerNeu.ToString());
                returnValues.Add("BestaendeNeuArbeiten", BestaendeNeuArbeiten.ToString());
                returnValues.Add("BestaendeNeuUeberverkaeufe", BestaendeNeuUeberverkaeufe.ToString());
                returnValues.Add("KWarenLagerExistierend", KWarenLagerExistierend.ToString());
                // Enums are written as member names, for example "Addieren", which Enum.Parse maps
                // back to the member.
                returnValues.Add("BestaendeExistierendProcessStyle", BestaendeExistierendProcessStyle.ToString());
                returnValues.Add("AngeboteErstellenStyle", AngeboteErstellenStyle.ToString());
                returnValues.Add("MaxOneTemplatePerArticleAndSite", MaxOneTemplatePerArticleAndSite.ToString());
                returnValues.Add("BestaendeNeuReservieren", BestaendeNeuReservieren.ToString());
                returnValues.Add("BestaendeExistierendReservieren", BestaendeExistierendReservieren.ToString());
                returnValues.Add("ArtikelbeschreibungUeberschreiben", ArtikelbeschreibungUeberschreiben.ToString());
                returnValues.Add("ErgaenzeBilderFuerExistierendeArtikel", ErgaenzeBilderFuerExistierendeArtikel.ToString());

				return returnValues;
			}

			set
			{
				// A missing key leaves that property at its current value, so a stored dictionary
				// with fewer keys still loads.
				string tmpValue;
				// Values go through the setters, so the notifying properties raise PropertyChanged
				// for each value that differs from the current one.
				if(value.TryGetValue("ArtikelMerkmaleExistierend", out tmpValue)) ArtikelMerkmaleExistierend = Convert.ToBoolean(tmpValue);
                if (value.TryGetValue("ArtikelMerkmaleNeu", out tmpValue)) ArtikelMerkmaleNeu = Convert.ToBoolean(tmpValue);
                if (value.TryGetValue("KWarenLagerNeu", out tmpValue)) KWarenLagerNeu = Convert.ToInt32(tmpValue);
                if (value.TryGetValue("BestaendeNeuArbeiten", out tmpValue)) BestaendeNeuArbeiten = Convert.ToBoolean(tmpValue);
                if (value.TryGetValue("BestaendeNeuUeberverkaeufe", out tmpValue)) BestaendeNeuUeberverkaeufe = Convert.ToBoolean(tmpValue);
                if (value.TryGetValue("KWarenLagerExistierend", out tmpValue)) KWarenLagerExistierend = Convert.ToInt32(tmpValue);
                // Enum.Parse throws on a name that is not a member, and the exception also skips
                // every key after this one; a numeric string such as "2" parses as the member with
                // that value.
                if (value.TryGetValue("BestaendeExistierendProcessStyle", out tmpValue)) BestaendeExistierendProcessStyle = (BestaendeExistierendProcessStyles) Enum.Parse(typeof(BestaendeExistierendProcessStyles), tmpValue);
                if (value.TryGetValue("AngeboteErstellenStyle", out tmpValue)) AngeboteErstellenStyle = (AngeboteErstellenStyles) Enum.Parse(typeof(AngeboteErstellenStyles), tmpValue);
                if (value.TryGetValue("MaxOneTemplatePerArticleAndSite", out tmpValue)) MaxOneTemplatePerArticleAndSite = Convert.ToBoolean(tmpValue);
                if (value.TryGetValue("BestaendeNeuReservieren", out tmpValue)) BestaendeNeuReservieren = Convert.ToBoolean(tmpValue);
                if (value.TryGetValue("BestaendeExistierendReservieren", out tmpValue)) BestaendeExistierendReservieren = Convert.ToBoolean(tmpValue);
                if (value.TryGetValue("ArtikelbeschreibungUeberschreiben", out tmpValue)) ArtikelbeschreibungUeberschreiben = Convert.ToBoolean(tmpValue);
                if (value.TryGetValue("ErgaenzeBilderFuerExistierendeArtikel", out tmpValue)) ErgaenzeBilderFuerExistierendeArtikel = Convert.ToBoolean(tmpValue);
			}
		}

		/// <summary>
		/// parameterloser Konstruktor.
		/// </summary>
		public EbayLeecherEinstellungen()
		{
            
        }

		/// <summary>
		/// Copies through the setters, so listeners hear about changed notifying properties; a null
		/// argument throws on the first read.
		/// </summary>
		public void FillFromEbayLeecherEinstellungen(EbayLeecherEinstellungen ebayLeecherEinstellungen)
		{
            ArtikelMerkmaleExistierend = ebayLeecherEinstellungen.ArtikelMerkmaleExistierend;
            ArtikelMerkmaleNeu = ebayLeecherEinstellungen.ArtikelMerkmaleNeu;
            KWarenLagerNeu = ebayLeecherEinstellungen.KWarenLagerNeu;
            BestaendeNeuArbeiten = ebayLeecherEinstellungen.BestaendeNeuArbeiten;
            BestaendeNeuUeberverkaeufe = ebayLeecherEinstellungen.BestaendeNeuUeberverkaeufe;
            KWarenLagerExistierend = ebayLeecherEinstellungen.KWarenLagerExistierend;
            BestaendeExistierendProcessStyle = ebayLeecherEinstellungen.BestaendeExistierendProcessStyle;
            AngeboteErstellenStyle = ebayLeecherEinstellungen.AngeboteErstellenStyle;
            MaxOneTemplatePerArticleAndSite = ebayLeecherEinstellungen.MaxOneTemplatePerArticleAndSite;
            BestaendeNeuReservieren = ebayLeecherEinstellungen.BestaendeNeuReservieren;
            BestaendeExistierendReservieren = ebayLeecherEinstellungen.BestaendeExistierendReservieren;
            ArtikelbeschreibungUeberschreiben = ebayLeecherEinstellungen.ArtikelbeschreibungUeberschreiben;
            ErgaenzeBilderFuerExistierendeArtikel = ebayLeecherEinstellungen.ErgaenzeBilderFuerExistierendeArtikel;
		}

		/// <summary>
		/// Lädt die Einstellungen aus der Datenbank.
		/// </summary>
		public void LoadFromDb()
		{
			// GetType().Name is the storage key, so a subclass would read and write under its own
			// class name, not EbayLeecherEinstellungen.
			cylatroUsersettingsList.getWert(GetType().Name, this);
		}

		/// <summary>
		/// Speichert die Einstellungen in der Datenbank.
		/// </summary>
		public void SaveInDb()
		{
			// Uses the same key as LoadFromDb, which lets settings saved here be found again on
			// load.
			cylatroUsersettingsList.setWert(GetType().Name, this);
		}

		/// <summary>
		/// AUS NAMEN LEITET SICH HER SOBALD PROPERTY GEÄNDERT WIRD
		/// </summary>
		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot cause a NullReferenceException.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
