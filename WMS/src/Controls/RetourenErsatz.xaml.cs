/*
 * Lets the user pick replacement quantities for the positions of a return, then stores them as
 * exchange articles and creates an exchange order. The constructor loads each order position of
 * the return into lBestellungsItemList as a BestellungItem row. ReloadListView recomputes
 * bill-of-materials shares and binds a sorted view of that list. The plus and minus handlers
 * change fIstAnzahl on the selected row and carry parent steps down to its children, and the
 * variation button appends chosen variation rows. OK saves one exchange article per counted
 * non-parent row and then creates the order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using melveFen.Workflows.Services;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Common.Forms.ListView;

namespace WMS.Controls
{
	public partial class RetourenErsatz : ModalUserControl
	{
		/// <summary>
		/// Holds every row of the dialog. The list view only shows a sorted projection of it, so
		/// added rows appear only after ReloadListView.
		/// </summary>
		readonly List<BestellungItem> lBestellungsItemList = new List<BestellungItem>();

		/// <summary>
		/// Return key used for the exchange order and its hint text when OK is pressed.
		/// </summary>
		int _kRmRetoure;

		public RetourenErsatz(int kRetoure)
		{
			_kRmRetoure = kRetoure;
			InitializeComponent();
			InitListView(kRetoure);
			Focusable = true;
		}

		public string SelectedVersandart { get; set; }
		public string SelectedTrackingId { get; set; }

		private void InitListView(int kRetoure)
		{
			//Artikelliste
			lvItems.ConfigurationElementId = 396;
			// Missing columns fall back to defaults. cTeilbar counts as divisible only when it is
			// exactly "Y", so a missing value gives a non-divisible row.
			foreach (var bestellPos in cylatroBestellposList.GetAllFromRetoure(kRetoure))
			{
				var neueBestellung = new BestellungItem(
					bestellPos.GetInt32OrDefault("kArtikel"),
					bestellPos.GetInt32OrDefault("kVaterArtikel"),
					bestellPos.GetStringOrDefault("cArtNr"), 
					bestellPos.GetStringOrDefault("cString"),
					bestellPos.GetInt32OrDefault("kBestellPos"),
					bestellPos.GetInt32OrDefault("kBestellStueckliste"),
					bestellPos.GetDoubleOrDefault("fAnzahl"), 
					kRetoure,
					bestellPos.GetDoubleOrDefault("fVKPreis"),
					bestellPos.GetDoubleOrDefault("fVKNetto"),
					bestellPos.GetDoubleOrDefault("fRabatt"),
					bestellPos.GetStringOrDefault("cTeilbar", "N")=="Y");
				lBestellungsItemList.Add(neueBestellung);
			}
			ReloadListView();
		}

		/// <summary>
		/// Recomputes each child's share from its parent's ordered quantity. It then orders rows by
		/// kStueckliste, with the parent before its children, and then by the displayed article
		/// number.
		/// </summary>
		private void ReloadListView()
		{
			//Stücklistenanteile berechnen
			foreach(var oBestellPosVater in lBestellungsItemList.Where(o=> o.eTyp == BestellungItem.eFreiPosTyp.StücklistenVater))
			{
				// Children are matched to the parent by kStueckliste alone; the parent row itself
				// is skipped.
				foreach (var oBestellPosKind in lBestellungsItemList.Where(o => o.kStueckliste == oBestellPosVater.kStueckliste && o.eTyp != BestellungItem.eFreiPosTyp.StücklistenVater))
				{
					// The share divides by the parent quantity as ordered, a fraction included.
					oBestellPosKind.BerechneStuecklistenAnteile(oBestellPosVater.fAnzahl);
				}
			}

			//Listview neu sortieren
			var tmpList = lBestellungsItemList.OrderBy(n => n.kStueckliste)
				.ThenBy(n => n.eTyp == BestellungItem.eFreiPosTyp.StücklistenVater ? 0 : 1)
				.ThenBy(n => n.cArtNr);

			// The ordered query is lazy and reads lBestellungsItemList when the view enumerates
			// it. A new query on each reload lets the view pick up appended rows.
			lvItems.ItemsSource = tmpList;
		}


		private void BtOk_OnClick(object sender, RoutedEventArgs e)
		{
			//Austauschartikel erzeugen
			var oAustauschartikelList = new cylatroRmretoureaustauschartikelList();
			// Parent rows are left out because their counts were already passed on to their
			// children. Rows still at zero are skipped.
			oAustauschartikelList.AddRange(
				lBestellungsItemList
				.Where(o => o.fIstAnzahl > 0 && o.eTyp != BestellungItem.eFreiPosTyp.StücklistenVater)
				.Select(oBestellungsItem => oBestellungsItem.CreateAustauschartikel())
			);
			// The exchange articles are stored before the order is created from the return.
			oAustauschartikelList.Save();

			//Auftrag erzeugen
			var umtauschauftragAnlegenService = new UmtauschauftragAnlegenService();
			// Loads the return by its key to put its return number into the order hint.
			var cHinweis = $"Auftrag erstellt von Retoure '{new prireTec.classes.solsaTec.cylatroRmretoure(_kRmRetoure).cRetoureNr}'";
			// Passes the billing-address mode to the service together with the return key and
			// hint.
			umtauschauftragAnlegenService.CreateUmtauschauftrag(new prireTec.classes.Models.Retouren.ValueObjects.RetoureId(_kRmRetoure), cHinweis, melveFen.Classes.Retouren.Business.RetoureAuftragAdressModus.Rechnungsadresse);

			//Dialog schließen
			DialogResult = ModalDialogResult.OK;
			Close();
		}


		private void BtCancel_OnClick(object sender, RoutedEventArgs e)
		{
			// Closes without setting DialogResult and without saving anything.
			Close();
		}


		private void bPlusArtikel_Click(object sender, RoutedEventArgs e)
		{
			//Werteausschnitt aus Liste suchen
			var position = (BestellungItem)lvItems.SelectedItem;

			//fIstAnzahl erhöhen
			if (position != null)
			{
				// New variation rows always step by one and reprice, whatever the quantity box
				// holds.
				if (position.eTyp == BestellungItem.eFreiPosTyp.NeuerVariationsArtikel)
				{
					position.AddVarkombiMenge();
					return;
				}

				var fAnzahl = 1.0;

				// The box counts only while the expander is open. A failed parse leaves fAnzahl at
				// 0, so the click then adds nothing.
				if (!String.IsNullOrEmpty(tbMenge.Text) && oExpander.IsExpanded)
				{
					double.TryParse(tbMenge.Text.Trim(), out fAnzahl);
				}

				// Truncates toward zero for non-divisible rows: 2.7 adds 2, and 0.5 adds nothing.
				if (!position.istTeilbar)
				{
					fAnzahl = (int)fAnzahl;
				}

				position.fIstAnzahl += fAnzahl;

				// A parent step adds the child's share for each parent unit added. For example, a
				// parent ordered 2 times with a child of 6 gives the child +3 per parent unit.
				if (position.eTyp == BestellungItem.eFreiPosTyp.StücklistenVater)
				{
					foreach (var oBestellPosKind in lBestellungsItemList.Where(o => o.kStueckliste == position.kStueckliste && o.eTyp != BestellungItem.eFreiPosTyp.StücklistenVater))
					{
						oBestellPosKind.AddStuecklistenAnteil(fAnzahl);
					}
				}
			}
		}

		private void bMinusArtikel_Click(object sender, RoutedEventArgs e)
		{
			//Werteausschnitt aus Liste suchen
			var position = (BestellungItem)lvItems.SelectedItem;

			//fIstAnzahl verringern
			if (position != null && position.fIstAnzahl > 0)
			{
				// As in the plus handler, variation rows step down by one and reprice, ignoring
				// the box.
				if (position.eTyp == BestellungItem.eFreiPosTyp.NeuerVariationsArtikel)
				{
					position.SubstractVarkombiMenge();
					return;
				}

				var fAnzahl = 1.0;

				if (!String.IsNullOrEmpty(tbMenge.Text) && oExpander.IsExpanded)
				{
					double.TryParse(tbMenge.Text.Trim(), out fAnzahl);
				}

				if (!position.istTeilbar)
				{
					fAnzahl = (int)fAnzahl;
				}

				// Caps the step at the current count. With 1.5 counted and a step of 2, only 1.5
				// is removed, and children lose their share for 1.5.
				fAnzahl = Math.Min(fAnzahl, position.fIstAnzahl);

				position.fIstAnzahl -= fAnzahl;

				// Mirrors the plus handler: each child loses its share for each parent unit removed.
				if (position.eTyp == BestellungItem.eFreiPosTyp.StücklistenVater)
				{
					foreach (var oBestellPosKind in lBestellungsItemList.Where(o => o.kStueckliste == position.kStueckliste && o.eTyp != BestellungItem.eFreiPosTyp.StücklistenVater))
					{
						oBestellPosKind.SubstractStuecklistenAnteil(fAnzahl);
					}
				}
			}
		}

		private void btChooseVarcombi_OnClick(object sender, RoutedEventArgs e)
		{
			var pos = (BestellungItem)lvItems.SelectedItem;

			//Variationsauswahl
			if (pos != null)
			{
				var oRetourenErsatzVarkombi= new RetourenErsatzVarkombi(pos);

				//Variationsauswahl vorhandener Artikel
				if (fr.ShowDialog(oRetourenErsatzVarkombi, false, 650, false, WMS.Views.ColorMode.Normal) == ModalDialogResult.OK)
				{
					//Varkombiauswahl übernehmen (Liste)
					AddChosenVarkombiToArtikel(oRetourenErsatzVarkombi.GetVarkombiItems(), pos);
				}
				// Runs whether or not the choice was confirmed, so shares and order are rebuilt
				// and appended rows become visible.
				ReloadListView();
			}
		}

		private void AddChosenVarkombiToArtikel(List<BestellungItem> lVarkombiItems, BestellungItem oVaterVarkombi)
		{
			// Chosen rows are appended in the order given, each as a row of its own after the
			// existing rows.
			foreach (var pos in lVarkombiItems)
			{
				lBestellungsItemList.Add(pos);
			}
		}

		private void lvItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var pos = (BestellungItem)lvItems.SelectedItem;

			//Variationsauswahlbutton ein/ausblenden
			if (pos != null)
			{
				// Only plain variation rows can open the variation choice. With no selection, the
				// button keeps its last state.
				btChooseVarcombi.Visibility = pos.eTyp == BestellungItem.eFreiPosTyp.VariationsArtikel ? Visibility.Visible : Visibility.Collapsed;
			}
		}


		#region -----NestedClasses-----

		/// <summary>
		/// One row of the dialog. It holds the ordered quantity fAnzahl, the chosen replacement
		/// count fIstAnzahl and the prices, and turns the count into an exchange article.
		/// </summary>
		public class BestellungItem : INotifyPropertyChanged
		{
			private string _cArtNr;
			private eFreiPosTyp _eTyp;
			private double _fAnzahl;
			private double _fAnzahlProStueckliste;
			private double _fIstAnzahl;
			private double _fvkNetto;
			private double _fvkPreis;
			private double _fvkRabatt;
			private int _kArtikel;
			private int _kRMRetoure;
			private double _fvkNettoStueck;
			private double _fvkPreisStueck;
			private decimal _Ust;
			private bool _IstTeilbar;

			public enum eFreiPosTyp
			{
				WMSArtikel=0,
				FreiPos = -1,
				VariationsArtikel = 1,
				NeuerVariationsArtikel = 2,
				StücklistenVater = 99
			}

			public string ItemState { get; set; }
			public int kArtikel
			{
				get
				{
					return _kArtikel;
				}
				set
				{
					_kArtikel = value;
				}
			}

			public int kVaterArtikel { get; set; }

			/// <summary>
			/// Child rows of a bill of materials get a fixed run of leading spaces so they show
			/// indented under their parent. The sort in ReloadListView sees the same prefixed
			/// value.
			/// </summary>
			public string cArtNr
			{
				get
				{
					string prefix="";
					if (this.kStueckliste > 0 && this.eTyp != eFreiPosTyp.StücklistenVater)
						prefix = "      ";

					return prefix+ _cArtNr;
				}
				set
				{
					_cArtNr = value;
				}
			}

			public string cArtName { get; set; }

			public int kBestellPos { get; set; }
			public int kStueckliste { get; set; }

			public double fAnzahl
			{
				get
				{
					return _fAnzahl;
				}
				set
				{
					_fAnzahl = value;
				}
			}

			public double fIstAnzahl
			{
				get
				{
					return _fIstAnzahl;
				}
				set
				{
					_fIstAnzahl = value;
					// Only this setter raises PropertyChanged, so count changes reach the view but
					// price changes are not announced.
					OnPropertyChanged("fIstAnzahl");
				}
			}

			public eFreiPosTyp eTyp
			{
				get
				{
					return _eTyp;
				}
				set
				{
					// Sets a display state string for free, new-variation and parent rows; other
					// types leave ItemState unchanged.
					switch (value)
					{
						case eFreiPosTyp.FreiPos:
							ItemState = "PowderBlue";
							break;
						case eFreiPosTyp.NeuerVariationsArtikel:
							ItemState = "65535";
							break;
						case eFreiPosTyp.StücklistenVater:
							ItemState = "16776960";
							break;
					}
					_eTyp = value;
				}
			}

			/// <summary>
			/// Berechnung des Preises mit Ust+Rabatte
			/// </summary>
			/// <returns></returns>
			private decimal GetRealBrutto()
			{
				// Adds the tax rate in percent to the net value: Ust 19 and net 10 give 11.9. _Ust
				// stays 0 until BerechneUST runs, and until then the result equals the net value.
				return (_Ust + 100) * ((decimal) _fvkNetto)/100;
			}

			/// <summary>
			/// Both branches return fvkPreis, so every row type passes its current fvkPreis to the
			/// exchange article.
			/// </summary>
			private double fPreisAktuell
			{
				get
				{
					if (eTyp == eFreiPosTyp.NeuerVariationsArtikel)
					{
						return fvkPreis;
					}
					return fvkPreis;
				}
			}
			private double fvkNettoAktuell
			{
				get
				{
					if (eTyp == eFreiPosTyp.NeuerVariationsArtikel)
					{
						return fvkNetto;
					}
					return fvkNetto;
				}
			}

			public int kRmRetoure
			{
				get
				{
					return _kRMRetoure;
				}
				set
				{
					_kRMRetoure = value;
				}
			}

			public double fvkPreis
			{
				get
				{
					return _fvkPreis;
				}
				set
				{
					_fvkPreis = value;
				}
			}

			public double fvkRabatt
			{
				get
				{
					return _fvkRabatt;
				}
				set
				{
					_fvkRabatt = value;
				}
			}

			public double fvkNetto
			{
				get
				{
					return _fvkNetto;
				}
				set
				{
					_fvkNetto = value;
				}
			}

			public double fvkPreisStueck
			{
				get
				{
					return _fvkPreisStueck;
				}
				set
				{
					_fvkPreisStueck = value;
				}
			}

			public double fvkNettoStueck
			{
				get
				{
					return _fvkNettoStueck;
				}
				set
				{
					_fvkNettoStueck = value;
				}
			}

			/// <summary>
			/// Artikel kann geteilt Werden
			/// </summary>
			public bool istTeilbar
			{
				get
				{
					return _IstTeilbar;
				}
				set
				{
					_IstTeilbar = value;
				}
			}

			public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The type is decided after the fields are set. A positive kStueckliste equal to the
            /// row's own kBestellPos makes a parent. A positive kVaterArtikel is checked next and
            /// overrides that with a variation row. Otherwise the type stays WMSArtikel (0). The
            /// count starts at 0.
            /// </summary>
            public BestellungItem(int kArtikel, int kVaterArtikel, string cArtNr, string cArtName, int kBestellPos, int kStueckliste, double fAnzahl, int kRMRetoure, double fvkPreis, double fvkNetto, double fvkRabatt, bool IstTeilbar)
			{
				this.kArtikel = kArtikel;
				this.kVaterArtikel = kVaterArtikel;
				this.cArtNr = cArtNr;
				this.cArtName = cArtName;
				this.kBestellPos = kBestellPos;
				this.kStueckliste = kStueckliste;
				this.fAnzahl = fAnzahl;
				this.fIstAnzahl = 0;
				this.kRmRetoure = kRMRetoure;

				this.fvkPreis = fvkPreis;
				this.fvkNetto = fvkNetto;
				this.fvkRabatt = fvkRabatt;
				this.istTeilbar = IstTeilbar;

				if (kStueckliste > 0 && kStueckliste == kBestellPos)
				{
					eTyp = eFreiPosTyp.StücklistenVater;
				}
				if (kVaterArtikel > 0)
				{
					eTyp = eFreiPosTyp.VariationsArtikel;
				}
			}

			/// <summary>
			/// Berechnung des UST für diese Position
			/// </summary>
			/// <param name="kSteuerklasse"></param>
			public void BerechneUST(int kSteuerklasse)
			{
				// Stores the rate for the given tax class, which GetRealBrutto uses as a
				// percentage.
				_Ust = Convert.ToDecimal(new Steuer().GibSteuersatz(0, kSteuerklasse));
			}

			/// <summary>
			/// Berechnung des prozentual der Artikelanteile für Stücklisten
			/// </summary>
			/// <param name="fMengeVater"></param>
			public void BerechneStuecklistenAnteile(double fMengeVater)
			{
				// A child of 6 under a parent of 2 gets a share of 3 per parent unit.
				this._fAnzahlProStueckliste = _fAnzahl/fMengeVater;  
			}

			public void AddStuecklistenAnteil(double fMengeVater)
			{
				// Goes through the fIstAnzahl setter, so the view is notified of the new count.
				fIstAnzahl += _fAnzahlProStueckliste * fMengeVater;
			}

			public void SubstractStuecklistenAnteil(double fMengeVater)
			{
				fIstAnzahl -= _fAnzahlProStueckliste * fMengeVater;
			}

			public cylatroRmretoureaustauschartikel CreateAustauschartikel()
			{
				var oAustauschartikel = new cylatroRmretoureaustauschartikel();
				oAustauschartikel.kRMRetoure = kRmRetoure;
				oAustauschartikel.kArtikel = _kArtikel;
				// The replacement count becomes the article's quantity, not the ordered quantity.
				oAustauschartikel.fAnzahl = _fIstAnzahl;
				oAustauschartikel.fRabatt = fvkRabatt;
				oAustauschartikel.fVkPreis = fPreisAktuell;
				oAustauschartikel.fVkNetto = fvkNettoAktuell;
				oAustauschartikel.cHinweis = "";
				return oAustauschartikel;
			}

			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
			[JetBrains.Annotations.NotifyPropertyChangedInvocator]
			protected void OnPropertyChanged(string name)
			{
				// Copies the delegate first, so a handler removed between the check and the call
				// cannot lead to a null invocation.
				PropertyChangedEventHandler handler = PropertyChanged;
				if (handler != null)
				{
					handler(this, new PropertyChangedEventArgs(name));
				}
			}

			public void AddVarkombiMenge()
			{
				this.fIstAnzahl += 1;
				this.ComputePreiseFromAnzahl();
			}
			public void SubstractVarkombiMenge()
			{
				this.fIstAnzahl -= 1;
				this.ComputePreiseFromAnzahl();
			}

			private void ComputePreiseFromAnzahl()
			{
				// Prices follow the count: a per-unit net of 5 and a count of 3 give a net of 15,
				// and with Ust 19 a price of 17.85. _fvkNettoStueck is set only through
				// fvkNettoStueck.
				this.fvkNetto = this._fvkNettoStueck * this.fIstAnzahl;
				this.fvkPreis = (double) this.GetRealBrutto();
			}
		}

		#endregion
	}
}
