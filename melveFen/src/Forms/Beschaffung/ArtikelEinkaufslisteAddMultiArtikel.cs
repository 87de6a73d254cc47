/*
 * Builds a dialog in which rows for tArtikelEinkaufsliste are prepared, edited and then saved. A
 * caller constructs the form and feeds it through one of the Push entry points (keys, orders,
 * transfers, offers, subscriptions or a key-to-quantity dictionary). Each Push turns the loaded
 * jallaZa rows into jallaZaeinkaufsliste entries in the shared lArtikelEinkaufslisteList, merging
 * entries with the same kArtikel. Rows with a kStueckliste are expanded into their component
 * entries by ConvertStueckliste. The list view shows the result for editing, checkArtikelInListe
 * keeps the count and OK state current, and OK_Click2 inserts or merges the checked entries into
 * the database.
 */
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using melveFen.Forms.Beschaffung.Resources;
using melveFen.Forms.Beschaffungsverwaltung;
using melveFen.Forms.Browser;
using CYLATRO;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.WPF.DialogHeader;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using cylatroLabel = privaNix.cylatroLabel;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using Microsoft.Data.SqlClient;
using mellaRel.StructsAndEnums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Beschaffung
{
	/// <summary>
	/// The Push methods format pnlHeader.HeaderTitle with a count, so they must run after the
	/// constructor has set the title template through InitializeLocalizations and before the form
	/// is shown, because the Shown handler rebuilds the title from the checked rows.
	/// </summary>
	public class ArtikelEinkaufslisteAddMultiArtikel : cylatroForm, ILocalizable
	{
		/// <summary>
		/// Set to true by the entry builders when a built entry already exists in the database.
		/// checkArtikelInListe shows the tooltip once for it and then resets it to false.
		/// </summary>
		private bool bArtikelExists;

		/// <summary>
		/// Recreated on every call to showBereitsAufEKListeHinweis, which first disposes the
		/// previous instance.
		/// </summary>
		private ToolTip ttBereitsAufEKListe;

		/// <summary>
		/// Format template with a {0} placeholder for the checked count. The constructor captures
		/// it from the designer text of lblBuchungsmenge before InitializeLocalizations overwrites
		/// that label.
		/// </summary>
		private readonly string cBuchungsMenge;

		/// <summary>
		/// Working set behind the list view. Every builder appends to it or merges into an existing
		/// entry with the same kArtikel, so repeated pushes accumulate here until OK or Cancel.
		/// </summary>
		private readonly jallaZaeinkaufslisteList lArtikelEinkaufslisteList = new jallaZaeinkaufslisteList();

		/// <summary>
		/// Assigned only by PushArtikel(int, ...). Otherwise it stays null, and the lookups that
		/// fall back to it return null.
		/// </summary>
		private string cBestellNrFallback;

		private IContainer components;

		private DialogHeader pnlHeader;

		private cylatroDialogFooter pnlFooter;

		private cylatroListViewEx lvArtikelEinkaufsListe;

		private NumericUpDown nudAnzahl;

		private Button btnSetAmount;

		private Label lblInfo;

		private Label lblBuchungsmenge;

		private cylatroLabel lblHinweis;

		private TextBox txtArtikel;

		private Button btnAdd;

		private cylatroGroupBox cylatroGroupBox1;

		private Label label2;

		private Label label1;

		private NumericUpDown nudMenge;

		private ContextMenuStrip cmsArtikel;

		private ToolStripMenuItem tsmiOpenArtikel;

		/// <summary>
		/// Restricts the supplier column's combo box to suppliers linked to the first selected
		/// row's kArtikel. If nothing is selected, the control keeps whatever it already had.
		/// </summary>
		private void LieferantenOnInitializeFilterComboBox(object sender, InitializeFilterComboBoxEventArgs e)
		{
			jallaZaeinkaufsliste artikelEinkaufsliste = (jallaZaeinkaufsliste)lvArtikelEinkaufsListe.SelectedCYLATROObjects.FirstObject;
			if (artikelEinkaufsliste == null)
			{
				return;
			}
			// Suppliers are resolved fresh from the database on each call, so the choices reflect
			// the current supplier links of that article.
			cylatroLieferantList cylatroLieferantList = FindAllLieferantenVonArtikel(new ArtikelKey(artikelEinkaufsliste.kArtikel));
			e.Control.PushObjectList(cylatroLieferantList, "cFirma", "kLieferant", null, "21");
			e.Control.ReloadActivated = false;
		}

		/// <summary>
		/// Returns the suppliers joined through tliefartikel to the given article, keeping only
		/// those whose nKeineEinkaufsliste is 0. The key goes in as a SQL parameter.
		/// </summary>
		private cylatroLieferantList FindAllLieferantenVonArtikel(ArtikelKey artikelKey)
		{
			const string sql = @"
SELECT tLieferant.*
FROM dbo.tLieferant
JOIN dbo.tliefartikel
ON tliefartikel.tLieferant_kLieferant = tLieferant.kLieferant
WHERE tliefartikel.tArtikel_kArtikel = @ArtikelNr
AND tLieferant.nKeineEinkaufsliste = 0;";
			// The connection is disposed when the method returns.
			using var connection = DbConnectionManager.Current.GetDatabaseConnection();
			var lieferanten = connection.Query<cylatroLieferant>(sql, new SqlParameter("@ArtikelNr", artikelKey.kArtikel));

			return new cylatroLieferantList(lieferanten);
		}

		/// <summary>
		/// Single-article entry point. It loads exactly one key with the fixed quantity fAnzahl. An
		/// unknown key returns silently. A row with cLagerVariation "Y" only produces a message and
		/// adds nothing. Unlike the string overload, this one does not filter out inactive rows.
		/// </summary>
		public void PushArtikel(int kArtikel, double fAnzahl, int kBestellung = 0)
		{
			// Stores whatever cAuftragsNr DispatchableAuftrag yields for kBestellung (0 by
			// default) as the fallback order number used by later entry builders.
			cBestellNrFallback = new DispatchableAuftrag(kBestellung).cAuftragsNr;
			jallaZaList artikelList = new jallaZaList();
			// The key is written in invariant culture, so the keys argument gets plain digits.
			artikelList.fillByKeysForEinkaufsliste(kArtikel.ToString(CultureInfo.InvariantCulture));
			if (artikelList.Count == 0)
			{
				return;
			}
			if (artikelList[0].cLagerVariation == "Y")
			{
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushArtikel_Variationsartikel_mit_Bestand_in_den_Variationen_werden_vom_Bestellsystem_nicht_unterstüzt_, throwException: false);
			}
			else
			{
				// HeaderTitle must still contain a {0} placeholder here. Example: template "… {0}
				// …" with one loaded row becomes "… 1 …".
				pnlHeader.HeaderTitle = string.Format(pnlHeader.HeaderTitle, artikelList.Count);
				createEinkaufArtikel(artikelList, fAnzahl);
			}
		}

		/// <summary>
		/// Same key-string convention as the other Push methods. Push runs in complete mode, so
		/// each entry's quantity is the row's fFehlbestand as loaded by the open-quantity fill.
		/// </summary>
		public void PushOffeneAuftragsmenge(string cArrBestellung)
		{
			// Because EndsWith(";") implies Contains(";"), the guard effectively requires a
			// trailing semicolon. An empty string also throws.
			if (!cArrBestellung.Contains(";") || !cArrBestellung.EndsWith(";"))
			{
				throw new cylatroListViewExConfigurationException(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushOffeneAuftragsmenge_Bitte_an_die_Konvention_halten_);
			}
			if (cArrBestellung.EndsWith(";"))
			{
				cArrBestellung = cArrBestellung.Substring(0, cArrBestellung.Length - 1);
			}
			// Example: "12;34;" loses its last character to become "12;34" and is then turned into
			// the list "12,34" for the fill method.
			cArrBestellung = cArrBestellung.Replace(';', ',');
			jallaZaList lArtikel = new jallaZaList();
			lArtikel.fillByBestellungenForEinkaufslisteOffeneAuftragsmenge(cArrBestellung);
			Push(lArtikel, pushKompletteBestellung: true);
		}

		/// <summary>
		/// Same conversion as the other key-string pushes, but Push runs in incremental mode: each
		/// quantity is the shortfall minus what the row already reports in fAnzahl, floored at 0.
		/// </summary>
		public void PushBestellung(string cArrBestellung)
		{
			if (!cArrBestellung.Contains(";") || !cArrBestellung.EndsWith(";"))
			{
				throw new cylatroListViewExConfigurationException(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushBestellung_Bitte_an_die_Konvention_halten_);
			}
			if (cArrBestellung.EndsWith(";"))
			{
				cArrBestellung = cArrBestellung.Substring(0, cArrBestellung.Length - 1);
			}
			cArrBestellung = cArrBestellung.Replace(';', ',');
			jallaZaList lArtikel = new jallaZaList();
			lArtikel.fillByBestellungenForEinkaufsliste(cArrBestellung);
			Push(lArtikel);
		}

		/// <summary>
		/// Transfers take the same path as PushBestellung, using the transfer fill and incremental
		/// quantities.
		/// </summary>
		public void PushUmlagerung(string cArrBestellung)
		{
			if (!cArrBestellung.Contains(";") || !cArrBestellung.EndsWith(";"))
			{
				throw new cylatroListViewExConfigurationException(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushUmlagerung_Bitte_an_die_Konvention_halten_);
			}
			if (cArrBestellung.EndsWith(";"))
			{
				cArrBestellung = cArrBestellung.Substring(0, cArrBestellung.Length - 1);
			}
			cArrBestellung = cArrBestellung.Replace(';', ',');
			jallaZaList lArtikel = new jallaZaList();
			lArtikel.fillByUmlagerungenForEinkaufsliste(cArrBestellung);
			Push(lArtikel);
		}

		/// <summary>
		/// Full order lines: the Komplett fill plus complete mode, so quantities are fFehlbestand
		/// without subtracting existing amounts.
		/// </summary>
		public void PushBestellungKomplett(string cArrBestellung)
		{
			if (!cArrBestellung.Contains(";") || !cArrBestellung.EndsWith(";"))
			{
				throw new cylatroListViewExConfigurationException(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushBestellungKomplett_Bitte_an_die_Konvention_halten_);
			}
			if (cArrBestellung.EndsWith(";"))
			{
				cArrBestellung = cArrBestellung.Substring(0, cArrBestellung.Length - 1);
			}
			cArrBestellung = cArrBestellung.Replace(';', ',');
			jallaZaList lArtikel = new jallaZaList();
			lArtikel.fillByBestellungenForEinkaufslisteKomplett(cArrBestellung);
			Push(lArtikel, pushKompletteBestellung: true);
		}

		/// <summary>
		/// The flag chooses both the fill variant and Push's quantity mode, so offers are read
		/// either in full or as remaining shortfall.
		/// </summary>
		public void PushAngebote(string cAngebote, bool pushKompletteBestellung)
		{
			if (!cAngebote.Contains(";") || !cAngebote.EndsWith(";"))
			{
				throw new cylatroListViewExConfigurationException(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushAngebote_Bitte_an_die_Konvention_halten_);
			}
			if (cAngebote.EndsWith(";"))
			{
				cAngebote = cAngebote.Substring(0, cAngebote.Length - 1);
			}
			cAngebote = cAngebote.Replace(';', ',');
			jallaZaList lArtikel = new jallaZaList();
			if (pushKompletteBestellung)
			{
				lArtikel.fillByAngeboteForEinkaufslisteKomplett(cAngebote);
			}
			else
			{
				lArtikel.fillByAngeboteForEinkaufsliste(cAngebote);
			}
			Push(lArtikel, pushKompletteBestellung);
		}

		/// <summary>
		/// The Komplett subscription fill is always used, with nachsteFalligkeit passed through to
		/// it. pushKompletteBestellung only selects Push's quantity mode.
		/// </summary>
		public void PushAbonnement(string cAbonnement, bool pushKompletteBestellung, bool nachsteFalligkeit)
		{
			if (!cAbonnement.Contains(";") || !cAbonnement.EndsWith(";"))
			{
				throw new cylatroListViewExConfigurationException(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushAbonnement_Bitte_an_die_Konvention_halten_);
			}
			if (cAbonnement.EndsWith(";"))
			{
				cAbonnement = cAbonnement.Substring(0, cAbonnement.Length - 1);
			}
			cAbonnement = cAbonnement.Replace(';', ',');
			jallaZaList lArtikel = new jallaZaList();
			lArtikel.fillByAbonnementForEinkaufslisteKomplett(cAbonnement, nachsteFalligkeit);
			Push(lArtikel, pushKompletteBestellung);
		}

		/// <summary>
		/// Multi-key entry point used by manuellerAdd. Every remaining row receives the same
		/// quantity fAnzahl through createEinkaufArtikel.
		/// </summary>
		public void PushArtikel(string cArrArtikel, double fAnzahl = 1.0)
		{
			if (!cArrArtikel.Contains(";") || !cArrArtikel.EndsWith(";"))
			{
				throw new cylatroListViewExConfigurationException(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushArtikel_Bitte_an_die_Konvention_halten_);
			}
			if (cArrArtikel.EndsWith(";"))
			{
				cArrArtikel = cArrArtikel.Substring(0, cArrArtikel.Length - 1);
			}
			cArrArtikel = cArrArtikel.Replace(';', ',');
			jallaZaList artikelList = new jallaZaList();
			artikelList.fillByKeysForEinkaufsliste(cArrArtikel);
			// Rows with variation stock ("Y") or IstAktiv false are removed. If all rows are
			// removed, the user sees one message and nothing is added. If only some are removed, a
			// different message is shown and the rest continue.
			if (artikelList.RemoveAll((jallaZa oArtikel) => oArtikel.cLagerVariation == "Y" || !oArtikel.IstAktiv) > 0)
			{
				if (artikelList.Count == 0)
				{
					this.GetDependencyResolver().GetInstance<IMessageWindowService>()
						.ShowMessage(
							LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushArtikel_Inaktive_Artikel_und_Variationsartikel_mit_Bestand_in_den_Variationen_werden_vom_Bestellsystem_nicht_unterstützt_,
							throwException: false);
					return;
				}
				this.GetDependencyResolver().GetInstance<IMessageWindowService>()
					.ShowMessage(
						LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushArtikel_Inaktive_Artikel_und_Variationsartikel_mit_Bestand_in_den_Variationen_werden_vom_Bestellsystem_nicht_unterstützt_und_wurden_auf_der_Liste_entfernt_,
						throwException: false);
			}
			pnlHeader.HeaderTitle = string.Format(pnlHeader.HeaderTitle, artikelList.Count);
			createEinkaufArtikel(artikelList, fAnzahl);
		}

		/// <summary>
		/// Each dictionary key is a kArtikel and each value is the quantity to prepare. The keys
		/// are joined as a literal IN list, for example {5: 2.0, 9: 1.0} gives "5, 9".
		/// </summary>
		public void PushLieferantenBestellungen(Dictionary<int, double> dArtikel)
		{
			jallaZaList lArtikel = new jallaZaList();
			string cArrKArtikel = string.Empty;
			foreach (var a in dArtikel)
			{
				if (!string.IsNullOrEmpty(cArrKArtikel))
				{
					cArrKArtikel += ", ";
				}
				cArrKArtikel += a.Key.ToString(CultureInfo.InvariantCulture);
			}
			// fAnzDB is the sum of all existing tArtikelEinkaufsliste quantities for each article,
			// with 0 when there are none because of ISNULL. The column "Bereits auf Einkaufsliste"
			// shows it.
			lArtikel.fillListFromDB($"SELECT tArtikel.*, ISNULL(ArtikelEinkaufsliste.fAnzahl,0) AS fAnzDB\r\nFROM vStandardArtikel AS tArtikel \r\nOUTER APPLY (\r\nSELECT  SUM(tArtikelEinkaufsliste.fAnzahl) AS fAnzahl\r\nFROM tArtikelEinkaufsliste\r\nWHERE tArtikelEinkaufsliste.kArtikel = tArtikel.kArtikel\r\n) AS ArtikelEinkaufsliste\r\nWHERE tArtikel.kArtikel IN ( {cArrKArtikel} )");
			// Only variation-stock rows are removed here. Inactive rows are not filtered in this
			// path.
			if (lArtikel.RemoveAll((jallaZa oArtikel) => oArtikel.cLagerVariation == "Y") > 0)
			{
				if (lArtikel.Count == 0)
				{
					this.GetDependencyResolver().GetInstance<IMessageWindowService>()
						.ShowMessage(
							LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushLieferantenBestellungen_Variationsartikel_mit_Bestand_in_den_Variationen_werden_vom_Bestellsystem_nicht_unterstüzt_,
							throwException: false);
					return;
				}
				this.GetDependencyResolver().GetInstance<IMessageWindowService>()
					.ShowMessage(
						LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushLieferantenBestellungen_Variationsartikel_mit_Bestand_in_den_Variationen_werden_vom_Bestellsystem_nicht_unterstüzt_und_wurden_auf_der_Liste_entfernt_,
						throwException: false);
			}
			pnlHeader.HeaderTitle = string.Format(pnlHeader.HeaderTitle, lArtikel.Count);
			// Resolved once per push, so every entry built in this loop gets the same target
			// warehouse.
			int warenlagerStandard = GetWarenlagerStandard();
			jallaZaList artikelMitStueckliste = new jallaZaList();
			foreach (jallaZa oArtikel in lArtikel)
			{
				// Rows with a bill of materials are collected and expanded later into their
				// components. They are not added as themselves.
				if (oArtikel.kStueckliste > 0)
				{
					artikelMitStueckliste.Add(oArtikel);
					continue;
				}
				jallaZaeinkaufsliste jallaZaeinkaufsliste = new jallaZaeinkaufsliste
				{
					kArtikel = oArtikel.kArtikel,
					kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
					dErstellt = DateTime.Now,
					kWarenlager = warenlagerStandard,
					kLieferant = oArtikel.StandardLieferant
				};
				jallaZaeinkaufsliste.addOrSetMember("cName", oArtikel.DefaultWawiDescription.cName);
				jallaZaeinkaufsliste.addOrSetMember("cArtNr", oArtikel.cArtNr);
				jallaZaeinkaufsliste.addOrSetMember("cHAN", oArtikel.cHAN);
				jallaZaeinkaufsliste.addOrSetMember("fAnzDB", oArtikel.GetDoubleOrDefault("fAnzDB", 0.0));
				// The query returns only keys taken from the dictionary, so this lookup finds the
				// quantity requested for that article.
				jallaZaeinkaufsliste.fAnzahl = dArtikel[oArtikel.kArtikel];
				jallaZaeinkaufsliste.addOrSetMember("cTeilbar", oArtikel.cTeilbar);
				string cBestellnr = oArtikel.GetStringOrDefault("cBestellNr", cBestellNrFallback);
				// A missing, null or whitespace-only cBestellNr is replaced by cBestellNrFallback,
				// which may itself be null.
				cBestellnr = ((cBestellnr != null && cBestellnr.Trim().Length != 0) ? cBestellnr : cBestellNrFallback);
				jallaZaeinkaufsliste.cHinweis = LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_PushLieferantenBestellungen_Nachbestellung__ + cBestellnr;
				jallaZaeinkaufsliste.addOrSetMember("nIstVater", oArtikel.nIstVater);
				// The minimum order quantity is taken from the first supplier link flagged
				// nStandard == 1.
				jallaZaeinkaufsliste.addOrSetMember("Mindestabnahmemenge", oArtikel.Lieferantenartikel.Where((cylatroLiefartikel liefartikel) => liefartikel.nStandard == 1).FirstOrEmpty().nMindestAbnahme);
				// col1 "1" triggers the PeachPuff colour rule set up in the constructor and sets
				// bArtikelExists for the tooltip.
				if (jallaZaeinkaufsliste.ExistsInDB())
				{
					jallaZaeinkaufsliste.addOrSetMember("col1", "1");
					bArtikelExists = true;
				}
				else
				{
					jallaZaeinkaufsliste.addOrSetMember("col1", "0");
				}
				jallaZaeinkaufsliste.kLieferant = oArtikel.StandardLieferant;
				// Entries are merged by kArtikel alone. The new entry is discarded, its quantity
				// is added to the existing one, and its order number is appended once. Example: a
				// note ending "A1" merged with order A2 gives "…A1, A2", and a later A2 is not
				// appended again.
				jallaZaeinkaufsliste jallaZaeinkaufsliste2 = lArtikelEinkaufslisteList.FirstOrDefault((jallaZaeinkaufsliste oArtikelTest) => oArtikelTest.kArtikel == oArtikel.kArtikel);
				if (jallaZaeinkaufsliste2 != null)
				{
					jallaZaeinkaufsliste2.fAnzahl += jallaZaeinkaufsliste.fAnzahl;
					if (cBestellnr != null && !jallaZaeinkaufsliste2.cHinweis.Contains(cBestellnr))
					{
						jallaZaeinkaufsliste2.cHinweis = jallaZaeinkaufsliste2.cHinweis + ", " + cBestellnr;
					}
				}
				else
				{
					lArtikelEinkaufslisteList.Add(jallaZaeinkaufsliste);
				}
			}
			if (artikelMitStueckliste.Count > 0)
			{
				// Components are expanded with the default multiplier 1.0, so the dictionary
				// quantities do not scale bill-of-materials components.
				ConvertStueckliste(artikelMitStueckliste);
			}
			// Rebinding the whole list makes merged quantities and new rows visible.
			lvArtikelEinkaufsListe.setDataObjectList(lArtikelEinkaufslisteList, KeepOrderBy: false);
		}

		/// <summary>
		/// Returns the key of the only active warehouse with kQuellLager 0. With none or with two
		/// or more such warehouses it returns 0, which shows as empty in the warehouse column and
		/// matches NULL in OK_Click2's lookup.
		/// </summary>
		private int GetWarenlagerStandard()
		{
			IEnumerable<cylatroWarenlager> source = cylatroWarenlagerList.FindAll().Where((cylatroWarenlager o) => o.nAktiv == 1 && o.kQuellLager == 0);
			if (source.Count() != 1)
			{
				return 0;
			}
			return source.First().kWarenLager;
		}

		/// <summary>
		/// Shows the warning tooltip at a quarter of the list's width and half its height for 5000
		/// ms. The tooltip belongs to the components container, so disposing the form also disposes
		/// it.
		/// </summary>
		public void showBereitsAufEKListeHinweis()
		{
			string text = LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_showBereitsAufEKListeHinweis_;
			ttBereitsAufEKListe?.Dispose();
			ttBereitsAufEKListe = new ToolTip(components)
			{
				ToolTipTitle = LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_showBereitsAufEKListeHinweis_Wichtige_Information,
				ShowAlways = true
			};
			ttBereitsAufEKListe.Show(text, lvArtikelEinkaufsListe, lvArtikelEinkaufsListe.Width / 4, lvArtikelEinkaufsListe.Height / 2, 5000);
		}

		/// <summary>
		/// Shared builder for the order, transfer, offer and subscription pushes. Incremental mode
		/// uses max(0, fFehlbestand − fAnzahl): for example 5 and 3 give 2, while 2 and 4 give 0.
		/// Complete mode uses fFehlbestand directly. Entries whose quantity ends up as 0 are
		/// skipped.
		/// </summary>
		private void Push(jallaZaList lArtikel, bool pushKompletteBestellung = false)
		{
			if (lArtikel.RemoveAll((jallaZa oArtikel) => oArtikel.cLagerVariation == "Y") > 0)
			{
				if (lArtikel.Count == 0)
				{
					this.GetDependencyResolver().GetInstance<IMessageWindowService>()
						.ShowMessage(
							LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_Push_Variationsartikel_mit_Bestand_in_den_Variationen_werden_vom_Bestellsystem_nicht_unterstüzt_,
							throwException: false);
					return;
				}
				this.GetDependencyResolver().GetInstance<IMessageWindowService>()
					.ShowMessage(
						LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_Push_Variationsartikel_mit_Bestand_in_den_Variationen_werden_vom_Bestellsystem_nicht_unterstüzt_und_wurden_auf_der_Liste_entfernt_,
						throwException: false);
			}
			pnlHeader.HeaderTitle = string.Format(pnlHeader.HeaderTitle, lArtikel.Count);
			int warenlagerStandard = GetWarenlagerStandard();
			jallaZaList lArtikelStuecklisten = new jallaZaList();
			foreach (jallaZa oArtikel in lArtikel)
			{
				if (oArtikel.kStueckliste > 0)
				{
					lArtikelStuecklisten.Add(oArtikel);
					continue;
				}
				jallaZaeinkaufsliste jallaZaeinkaufsliste = new jallaZaeinkaufsliste
				{
					kArtikel = oArtikel.kArtikel,
					kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
					dErstellt = DateTime.Now,
					kWarenlager = warenlagerStandard,
					kLieferant = oArtikel.GetInt32OrDefault("kLieferant", -1)
				};
				jallaZaeinkaufsliste.addOrSetMember("cName", oArtikel.DefaultWawiDescription.cName);
				jallaZaeinkaufsliste.addOrSetMember("cArtNr", oArtikel.cArtNr);
				jallaZaeinkaufsliste.addOrSetMember("cHAN", oArtikel.cHAN);
				// In this path fAnzDB is read from the row's fAnzahl column, the same value that
				// incremental mode subtracts.
				jallaZaeinkaufsliste.addOrSetMember("fAnzDB", oArtikel.GetDoubleOrDefault("fAnzahl", 0.0));
				if (!pushKompletteBestellung)
				{
					jallaZaeinkaufsliste.fAnzahl = ((oArtikel.GetDoubleOrDefault("fFehlbestand") - oArtikel.GetDoubleOrDefault("fAnzahl") < 0.0) ? 0.0 : (oArtikel.GetDoubleOrDefault("fFehlbestand") - oArtikel.GetDoubleOrDefault("fAnzahl")));
				}
				else
				{
					jallaZaeinkaufsliste.fAnzahl = oArtikel.GetDoubleOrDefault("fFehlbestand");
				}
				// Skipped rows are never listed and never set bArtikelExists.
				if (jallaZaeinkaufsliste.fAnzahl == 0.0)
				{
					continue;
				}
				jallaZaeinkaufsliste.addOrSetMember("cTeilbar", oArtikel.cTeilbar);
				// nAuftragstyp 0 selects the offer text and 3 the subscription text. Any other
				// value, including a missing column (default 1), selects the order text.
				string arg = ((oArtikel.GetInt32OrDefault("nAuftragstyp", 1) == 0) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_Push_Angebot : ((oArtikel.GetInt32OrDefault("nAuftragstyp", 1) == 3) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_Push_Abonnement : LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_Push_Auftrag));
				// The note is the quantity, a singular or plural unit text chosen by fAnzahl ==
				// 1.0, the type text, and the row's cBestellNr. Example: fAnzahl 2 selects the
				// plural form.
				jallaZaeinkaufsliste.cHinweis = $"{jallaZaeinkaufsliste.fAnzahl} {((jallaZaeinkaufsliste.fAnzahl == 1.0) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_Push_Einheit_für : LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_Push_Einheiten_für)} {arg} {oArtikel.GetStringOrDefault("cBestellNr")}";
				jallaZaeinkaufsliste.addOrSetMember("nIstVater", oArtikel.nIstVater);
				jallaZaeinkaufsliste.addOrSetMember("Mindestabnahmemenge", oArtikel.Lieferantenartikel.Where((cylatroLiefartikel liefartikel) => liefartikel.nStandard == 1).FirstOrEmpty().nMindestAbnahme.ToString());
				if (jallaZaeinkaufsliste.ExistsInDB())
				{
					jallaZaeinkaufsliste.addOrSetMember("col1", "1");
					bArtikelExists = true;
				}
				else
				{
					jallaZaeinkaufsliste.addOrSetMember("col1", "0");
				}
				jallaZaeinkaufsliste.kLieferant = oArtikel.StandardLieferant;
				jallaZaeinkaufsliste jallaZaeinkaufsliste2 = lArtikelEinkaufslisteList.FirstOrDefault((jallaZaeinkaufsliste oArtikelTest) => oArtikelTest.kArtikel == oArtikel.kArtikel);
				if (jallaZaeinkaufsliste2 != null)
				{
					jallaZaeinkaufsliste2.fAnzahl += jallaZaeinkaufsliste.fAnzahl;
					// Only the merge path falls back to cBestellNrFallback. The note of a newly
					// added entry uses the raw cBestellNr.
					string cBestellnr = oArtikel.GetStringOrDefault("cBestellNr", cBestellNrFallback);
					cBestellnr = (string.IsNullOrWhiteSpace(cBestellnr) ? cBestellNrFallback : cBestellnr);
					if (cBestellnr != null && !jallaZaeinkaufsliste2.cHinweis.Contains(cBestellnr))
					{
						jallaZaeinkaufsliste2.cHinweis = jallaZaeinkaufsliste2.cHinweis + ", " + cBestellnr;
					}
				}
				else
				{
					lArtikelEinkaufslisteList.Add(jallaZaeinkaufsliste);
				}
			}
			lvArtikelEinkaufsListe.setDataObjectList(lArtikelEinkaufslisteList, KeepOrderBy: false);
		}

		/// <summary>
		/// Abort tells the caller that nothing was saved.
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Abort;
			Close();
		}

		/// <summary>
		/// Saves the checked rows. OK is disabled while saving so a second click cannot run the
		/// save again, and it is re-enabled on the early return for an empty selection.
		/// </summary>
		private void OK_Click2(object sender, EventArgs e)
		{
			pnlFooter.getButton(cylatroFooterType.OK).Enabled = false;
			if (lvArtikelEinkaufsListe.CheckedCYLATROObjects.Count == 0)
			{
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_OK_Click2_Es_sind_keine_Artikel_angehakt_, throwException: false);
				pnlFooter.getButton(cylatroFooterType.OK).Enabled = true;
				return;
			}
			using DatabaseConnection databaseConnection = new DatabaseConnection();
			using IDatabaseConnection database = databaseConnection.BeginBatch();
			// flag records whether the merge question has been asked. flag2 holds the answer, and
			// that single answer applies to every later duplicate in this save.
			bool flag = false;
			bool flag2 = true;
			jallaZaeinkaufslisteList jallaZaeinkaufslisteList = new jallaZaeinkaufslisteList();
			foreach (jallaZaeinkaufsliste current in lvArtikelEinkaufsListe.CheckedCYLATROObjects)
			{
				// An entry whose supplier is locked for the list, or that has no supplier link for
				// its article, is saved with kLieferant 0, which maps to an empty supplier.
				if (new cylatroLieferant(current.kLieferant).FürEinkaufslisteGesperrt || !cylatroLiefartikel.Exists(current.kArtikel, current.kLieferant, database))
				{
					current.kLieferant = 0;
				}
				// Rows with a zero or negative quantity are silently left out.
				if (current.fAnzahl <= 0.0)
				{
					continue;
				}
				jallaZaeinkaufsliste jallaZaeinkaufsliste = new jallaZaeinkaufsliste();
				// An existing row must match article, warehouse and supplier. A warehouse of 0
				// matches a NULL column, so for example kWarenlager 0 finds rows stored without a
				// warehouse.
				jallaZaeinkaufsliste = jallaZaeinkaufslisteList.FindCompleteBySql(" kArtikel = @kArtikel AND ((kWarenlager IS NULL AND @kWarenlager = 0) OR kWarenlager = @kWarenlager) AND kLieferant = @kLieferant", "", new pelriTix("@kArtikel", current.kArtikel), new pelriTix("@kWarenlager", current.kWarenlager), new pelriTix("@kLieferant", current.kLieferant)).FirstOrDefault();
				if (jallaZaeinkaufsliste == null)
				{
					jallaZaeinkaufslisteList.Add(current);
					continue;
				}
				if (!flag)
				{
					flag = true;
					// Asked only on the first duplicate found. Answering No makes every duplicate
					// get its own new row.
					flag2 = this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Meldung_Frage_Zusammenfassem_Artikel, null, MessageBoxButton.YesNo, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes;
				}
				if (flag2)
				{
					jallaZaeinkaufsliste.fAnzahl += current.fAnzahl;
					// Notes are joined as "old / new" when both exist. Only a new note replaces an
					// empty old one. An empty new note leaves the old one unchanged.
					if (!string.IsNullOrWhiteSpace(jallaZaeinkaufsliste.cHinweis) && !string.IsNullOrWhiteSpace(current.cHinweis))
					{
						jallaZaeinkaufsliste.cHinweis = jallaZaeinkaufsliste.cHinweis + " / " + current.cHinweis;
					}
					else if (string.IsNullOrWhiteSpace(jallaZaeinkaufsliste.cHinweis) && !string.IsNullOrWhiteSpace(current.cHinweis))
					{
						jallaZaeinkaufsliste.cHinweis += current.cHinweis;
					}
					// Merges are written immediately inside the loop, while new rows are collected
					// and inserted together after it.
					jallaZaeinkaufsliste.updateInDB();
				}
				else
				{
					jallaZaeinkaufslisteList.Add(current);
				}
			}
			// Inserts all collected entries in one call. The dialog closes with OK only if no
			// exception occurred before this point.
			jallaZaeinkaufslisteList.insertInDB(false);
			base.DialogResult = DialogResult.OK;
			pnlFooter.getButton(cylatroFooterType.OK).Enabled = true;
			Close();
		}

		/// <summary>
		/// Applies the nudAnzahl value (1 to 999999, no decimals) to every highlighted row, whether
		/// or not it is checked. Rebinding the list shows the new quantities.
		/// </summary>
		private void btnSetAmount_Click(object sender, EventArgs e)
		{
			foreach (cylatroObject selectedCYLATROObject in lvArtikelEinkaufsListe.SelectedCYLATROObjects)
			{
				((jallaZaeinkaufsliste)selectedCYLATROObject).fAnzahl = (double)nudAnzahl.Value;
			}
			lvArtikelEinkaufsListe.setDataObjectList(lArtikelEinkaufslisteList, KeepOrderBy: false);
		}

		/// <summary>
		/// Sets the count label, header and OK state for the rows pushed before showing, and shows
		/// the tooltip if any pushed entry already existed.
		/// </summary>
		private void ArtikelEinkaufslisteAddMultiArtikel_Shown(object sender, EventArgs e)
		{
			lvArtikelEinkaufsListe_cylatroCheckedChangedEvent(null);
			checkArtikelInListe();
		}

		private void lvArtikelEinkaufsListe_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
		{
			jallaZaeinkaufsliste jallaZaeinkaufsliste = (jallaZaeinkaufsliste)e.Object;
			// Only column 6 (quantity) is validated. Input with a dot is localized first. Divisible articles
			// accept any parsable number; all others accept only integers, and anything else
			// cancels the edit.
			if (e.Header.HeaderID != 6)
			{
				return;
			}
			if (e.DisplayText.Contains('.'))
			{
				e.DisplayText = cylatroLocalizer.LocalizeString(e.DisplayText);
			}
			if (jallaZaeinkaufsliste.GetStringOrDefault("cTeilbar") == "Y")
			{
				if (!cylatroLocalizer.TryParseDouble(e.DisplayText, out var _))
				{
					e.Cancel = true;
				}
			}
			else if (!int.TryParse(e.DisplayText, out var _))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Expands each bill-of-materials row into its component entries. Quantity = component
		/// fAnzahl × the parent's nAnzahl (values below 1, or a missing column, count as 1) ×
		/// fAnzahl. Example: 2 × 3 × 1.5 = 9. With nAnzahl 0 the result is 2 × 1 × 1.5 = 3.
		/// </summary>
		private void ConvertStueckliste(IEnumerable<jallaZa> lStuecklisten, double fAnzahl = 1.0)
		{
			foreach (jallaZa lStueckliste in lStuecklisten)
			{
				cylatroStuecklisteList cylatroStuecklisteList = new cylatroStuecklisteList();
				cylatroStuecklisteList.fillByKey(lStueckliste.GetInt32OrDefault("kStueckliste"));
				foreach (cylatroStueckliste oStueck in cylatroStuecklisteList)
				{
					jallaZaeinkaufsliste jallaZaeinkaufsliste = new jallaZaeinkaufsliste();
					// fillByArtikel supplies the entry's displayed members, including the fAnzDB
					// read at the existence check below.
					jallaZaeinkaufsliste.fillByArtikel(oStueck.kArtikel);
					jallaZaeinkaufsliste.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
					jallaZaeinkaufsliste.dErstellt = DateTime.Now;
					jallaZaeinkaufsliste.kLieferant = jallaZaeinkaufsliste.Artikel.StandardLieferant;
					jallaZaeinkaufsliste.fAnzahl = oStueck.fAnzahl * ((lStueckliste.GetDoubleOrDefault("nAnzahl", -1.0) < 1.0) ? 1.0 : lStueckliste.GetDoubleOrDefault("nAnzahl", -1.0)) * fAnzahl;
					jallaZaeinkaufsliste.addOrSetMember(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ConvertStueckliste_Mindestabnahmemenge, oStueck.Artikel.Lieferantenartikel.Where((cylatroLiefartikel liefartikel) => liefartikel.nStandard == 1).FirstOrEmpty().nMindestAbnahme.ToString());
					string cArrBestell = string.Empty;
					string cBestellnr = GetBestellnrOrFallback(lStueckliste);
					if (!string.IsNullOrEmpty(cBestellnr))
					{
						cArrBestell = ((lStueckliste.GetInt32OrDefault("nAuftragstyp", 1) == 0) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ConvertStueckliste_Angebot : ((lStueckliste.GetInt32OrDefault("nAuftragstyp", 1) == 3) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ConvertStueckliste_Abonnement : LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ConvertStueckliste_Auftrag));
						jallaZaeinkaufsliste.cHinweis = $"{jallaZaeinkaufsliste.fAnzahl} {((jallaZaeinkaufsliste.fAnzahl == 1.0) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ConvertStueckliste_Einheit_für : LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ConvertStueckliste_Einheiten_für)} {cArrBestell} {cBestellnr}";
					}
					// Here the existing-entry colour depends on fAnzDB being above 0, not on
					// ExistsInDB as in the other builders.
					if (jallaZaeinkaufsliste.GetDoubleOrDefault("fAnzDB", -1.0) > 0.0)
					{
						jallaZaeinkaufsliste.addOrSetMember("col1", "1");
						bArtikelExists = true;
					}
					else
					{
						jallaZaeinkaufsliste.addOrSetMember("col1", "0");
					}
					// Components that are already listed are merged by kArtikel. The quantity is
					// always added, but a note is only extended when the parent has a non-empty
					// cBestellNr not yet in it, using " / " and a full quantity-and-type text. An
					// empty existing note takes the new note instead.
					jallaZaeinkaufsliste jallaZaeinkaufsliste2 = lArtikelEinkaufslisteList.FirstOrDefault((jallaZaeinkaufsliste oArtikelTest) => oArtikelTest.kArtikel == oStueck.kArtikel);
					if (jallaZaeinkaufsliste2 != null)
					{
						jallaZaeinkaufsliste2.fAnzahl += jallaZaeinkaufsliste.fAnzahl;
						if (!string.IsNullOrEmpty(lStueckliste.GetStringOrDefault("cBestellNr")))
						{
							if (!string.IsNullOrEmpty(jallaZaeinkaufsliste2.cHinweis))
							{
								if (!jallaZaeinkaufsliste2.cHinweis.Contains(lStueckliste.GetStringOrDefault("cBestellNr")))
								{
									jallaZaeinkaufsliste2.cHinweis = jallaZaeinkaufsliste2.cHinweis + " / " + $"{jallaZaeinkaufsliste.fAnzahl} {((jallaZaeinkaufsliste.fAnzahl == 1.0) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ConvertStueckliste_Einheit_für : LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ConvertStueckliste_Einheiten_für)} {cArrBestell} {lStueckliste.GetStringOrDefault("cBestellNr")}";
								}
							}
							else
							{
								jallaZaeinkaufsliste2.cHinweis = jallaZaeinkaufsliste.cHinweis;
							}
						}
					}
					else
					{
						lArtikelEinkaufslisteList.Add(jallaZaeinkaufsliste);
					}
				}
			}
		}

		/// <summary>
		/// Passes cBestellNrFallback as the default for a missing cBestellNr. Unlike the Push
		/// paths, a whitespace-only value is not replaced.
		/// </summary>
		private string GetBestellnrOrFallback(jallaZa oArtikel)
		{
			return oArtikel.GetStringOrDefault("cBestellNr", cBestellNrFallback);
		}

		/// <summary>
		/// Any check or uncheck recomputes the count, the header and the OK state.
		/// </summary>
		private void lvArtikelEinkaufsListe_cylatroCheckedChangedEvent(cylatroItemCheckedEventArgs e)
		{
			checkArtikelInListe();
		}

		/// <summary>
		/// Builder for the PushArtikel overloads and for the variant replacement on double-click.
		/// Every row gets the same fAnzahl. Bill-of-materials rows are expanded at the end with
		/// that same multiplier.
		/// </summary>
		private void createEinkaufArtikel(IEnumerable<jallaZa> lArtikel, double fAnzahl)
		{
			jallaZaList jallaZaList = new jallaZaList();
			cylatroWarenlagerList cylatroWarenlagerList = new cylatroWarenlagerList();
			// The target warehouse is queried directly: the key of the only active warehouse with
			// kQuellLager 0, otherwise 0.
			cylatroWarenlagerList.fillListFromDB("SELECT * FROM dbo.tWarenlager WHERE nAktiv = 1 AND kQuellLager = 0");
			foreach (jallaZa oArtikel in lArtikel)
			{
				if (oArtikel.kStueckliste > 0)
				{
					jallaZaList.Add(oArtikel);
					continue;
				}
				string cBestellnr = GetBestellnrOrFallback(oArtikel);
				jallaZaeinkaufsliste jallaZaeinkaufsliste = new jallaZaeinkaufsliste
				{
					kArtikel = oArtikel.kArtikel,
					kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
					dErstellt = DateTime.Now
				};
				jallaZaeinkaufsliste.addOrSetMember("cName", oArtikel.DefaultWawiDescription.cName);
				jallaZaeinkaufsliste.addOrSetMember("cArtNr", oArtikel.cArtNr);
				jallaZaeinkaufsliste.addOrSetMember("cHAN", oArtikel.cHAN);
				jallaZaeinkaufsliste.addOrSetMember("fAnzDB", oArtikel.GetDoubleOrDefault("fAnzahl", 0.0));
				jallaZaeinkaufsliste.fAnzahl = fAnzahl;
				jallaZaeinkaufsliste.addOrSetMember("cTeilbar", oArtikel.cTeilbar);
				jallaZaeinkaufsliste.addOrSetMember("nIstVater", oArtikel.nIstVater);
				jallaZaeinkaufsliste.addOrSetMember("Mindestabnahmemenge", oArtikel.Lieferantenartikel.Where((cylatroLiefartikel liefartikel) => liefartikel.nStandard == 1).FirstOrEmpty().nMindestAbnahme);
				jallaZaeinkaufsliste.kLieferant = oArtikel.StandardLieferant;
				jallaZaeinkaufsliste.addOrSetMember("kWarenlager", (cylatroWarenlagerList.Count() == 1) ? cylatroWarenlagerList.First().kWarenLager : 0);
				// A note is written only when an order number is known, so articles added by hand
				// normally start without a note.
				if (!string.IsNullOrEmpty(cBestellnr))
				{
					string arg = ((oArtikel.GetInt32OrDefault("nAuftragstyp", 1) == 0) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_createEinkaufArtikel_Angebot : ((oArtikel.GetInt32OrDefault("nAuftragstyp", 1) == 3) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_createEinkaufArtikel_Abonnement : LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_createEinkaufArtikel_Auftrag));
					// fAnzahl.ToString() formats with the current culture, so 1.5 may appear as
					// "1,5".
					jallaZaeinkaufsliste.cHinweis = $"{fAnzahl.ToString()} {((fAnzahl == 1.0) ? LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_createEinkaufArtikel_Einheit_für : LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_createEinkaufArtikel_Einheiten_für)} {arg} {cBestellnr}";
				}
				if (jallaZaeinkaufsliste.ExistsInDB())
				{
					jallaZaeinkaufsliste.addOrSetMember("col1", "1");
					bArtikelExists = true;
				}
				else
				{
					jallaZaeinkaufsliste.addOrSetMember("col1", "0");
				}
				jallaZaeinkaufsliste jallaZaeinkaufsliste2 = lArtikelEinkaufslisteList.FirstOrDefault((jallaZaeinkaufsliste oArtikelTest) => oArtikelTest.kArtikel == oArtikel.kArtikel);
				if (jallaZaeinkaufsliste2 != null)
				{
					// On merge the order number is appended only if the existing note is
					// non-empty, so an entry without a note stays without one.
					jallaZaeinkaufsliste2.fAnzahl += fAnzahl;
					if (!string.IsNullOrEmpty(cBestellnr) && !string.IsNullOrEmpty(jallaZaeinkaufsliste2.cHinweis) && !jallaZaeinkaufsliste2.cHinweis.Contains(cBestellnr))
					{
						jallaZaeinkaufsliste2.cHinweis = jallaZaeinkaufsliste2.cHinweis + ", " + cBestellnr;
					}
				}
				else
				{
					lArtikelEinkaufslisteList.Add(jallaZaeinkaufsliste);
				}
			}
			if (jallaZaList.Count > 0)
			{
				ConvertStueckliste(jallaZaList, fAnzahl);
			}
			lvArtikelEinkaufsListe.setDataObjectList(lArtikelEinkaufslisteList, KeepOrderBy: false);
		}

		/// <summary>
		/// Counts the checked rows into the label and header, overwriting the title the Push
		/// methods set. OK stays enabled only while every checked row has nIstVater &lt;= 0
		/// (missing counts as −1). Example: nIstVater 0, 1, 0 stops at the second row and disables
		/// OK.
		/// </summary>
		private void checkArtikelInListe()
		{
			int num = 0;
			lblBuchungsmenge.Text = string.Format(cBuchungsMenge, lvArtikelEinkaufsListe.CheckedCYLATROObjects.Count);
			pnlHeader.HeaderTitle = string.Format(EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Header_Title, lvArtikelEinkaufsListe.CheckedCYLATROObjects.Count);
			pnlFooter.getButton(cylatroFooterType.OK).Enabled = true;
			while (pnlFooter.getButton(cylatroFooterType.OK).Enabled && num < lvArtikelEinkaufsListe.CheckedCYLATROObjects.Count)
			{
				// The loop ends at the first row that fails, so an empty checked list leaves OK
				// enabled.
				pnlFooter.getButton(cylatroFooterType.OK).Enabled = lvArtikelEinkaufsListe.CheckedCYLATROObjects[num].GetInt32OrDefault("nIstVater", -1) <= 0 && lvArtikelEinkaufsListe.CheckedCYLATROObjects[num].Checked;
				num++;
			}
			// An empty text means nothing to fix. Otherwise the red hint tells the user to resolve
			// the blue parent rows.
			lblHinweis.Text = (pnlFooter.getButton(cylatroFooterType.OK).Enabled ? "" : LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_checkArtikelInListe_Blaue_Positionen_doppelklicken_und_Variation_auswählen_);
			lblHinweis.ForeColor = Color.Red;
			// The tooltip appears once for each batch of existing entries, because the flag is
			// cleared right after.
			if (bArtikelExists)
			{
				showBereitsAufEKListeHinweis();
				bArtikelExists = false;
			}
		}

		/// <summary>
		/// Adds articles by hand. A typed article number that exists, has no variation stock and
		/// fits the quantity is pushed directly. In all other cases the browser opens, unless the
		/// typed article was rejected only for a decimal quantity.
		/// </summary>
		private void manuellerAdd()
		{
			string text = string.Empty;
			// flag means the browser is still needed. flag2 means at least one article did not
			// accept a decimal quantity, which triggers the warning at the end.
			bool flag = true;
			bool flag2 = false;
			Cursor.Current = Cursors.WaitCursor;
			btnAdd.Enabled = false;
			if (txtArtikel.Text.Length > 0)
			{
				jallaZa jallaZa = new jallaZa();
				jallaZa.fillByArtNr(txtArtikel.Text);
				if (jallaZa.ExistsInDB())
				{
					flag2 = !isMengeKompatibel(jallaZa);
					if (jallaZa.cLagerVariation != "Y" && !flag2)
					{
						// Builds the key string in the "key;" convention that PushArtikel
						// requires.
						text = $"{jallaZa.kArtikel};";
						flag = false;
					}
				}
			}
			if (flag && !flag2)
			{
				using BrowserGen browserGen = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, BrowserGen.jallaZaLagerAktiv.Alle, false, true));
				browserGen.ShowDialog();
				if (browserGen.DialogResult == DialogResult.OK)
				{
					foreach (jallaZa selectedArtikel in browserGen.SelectedArtikel)
					{
						// Rejected selections do not stop the others. The warning is shown once
						// after all compatible selections have been pushed.
						flag2 = flag2 || !isMengeKompatibel(selectedArtikel);
						if (selectedArtikel.cLagerVariation != "Y" && isMengeKompatibel(selectedArtikel))
						{
							text += $"{selectedArtikel.kArtikel};";
						}
					}
				}
			}
			if (text.Length > 0)
			{
				// PushArtikel applies its own variation and inactive filter and then merges the
				// result into the current list.
				PushArtikel(text, (double)nudMenge.Value);
				txtArtikel.Text = string.Empty;
				checkArtikelInListe();
			}
			if (flag2)
			{
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_manuellerAdd_Artikel__deren_Stückzahl_nicht_teilbar_ist__können_nicht_mit_einer_Dezimalmenge___0___übernommen_werden_, nudMenge.Value), null, MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning, false);
			}
			btnAdd.Enabled = true;
		}

		/// <summary>
		/// Divisible articles ("Y") accept any quantity. All other articles accept only whole
		/// numbers: 2.0000 passes, while 2.5 fails because 2.5 − 2 = 0.5 &gt; 0.
		/// </summary>
		private bool isMengeKompatibel(jallaZa oArtikel)
		{
			if (oArtikel.cTeilbar != "Y")
			{
				return !(nudMenge.Value - (int)nudMenge.Value > 0m);
			}
			return true;
		}

		/// <summary>
		/// Replaces a parent entry (nIstVater &gt; 0) with the child chosen in the lookup dialog,
		/// keeping the parent's quantity. Only a single selection is handled.
		/// </summary>
		private void lvArtikelEinkaufsListe_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lvArtikelEinkaufsListe.SelectedCYLATROObjects.Count != 1)
			{
				return;
			}
			jallaZaeinkaufsliste jallaZaeinkaufsliste = (jallaZaeinkaufsliste)lvArtikelEinkaufsListe.SelectedCYLATROObjects[0];
			if (jallaZaeinkaufsliste.GetInt32OrDefault("nIstVater", -1) <= 0)
			{
				return;
			}
			using VarkombiKinderNachschlagen varkombiKinderNachschlagen = new VarkombiKinderNachschlagen(jallaZaeinkaufsliste.kArtikel);
			DialogResult dialogResult = varkombiKinderNachschlagen.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				jallaZaList jallaZaList = new jallaZaList();
				// Only the first chosen child is taken, even if the dialog returns more.
				jallaZaList.fillByKeysForEinkaufsliste(varkombiKinderNachschlagen.Auswahl[0].kArtikel.ToString(CultureInfo.InvariantCulture));
				// The parent is removed before the child is built, so the child merges with an
				// existing entry for it, if any, instead of the parent's.
				lArtikelEinkaufslisteList.Remove(jallaZaeinkaufsliste);
				createEinkaufArtikel(jallaZaList, jallaZaeinkaufsliste.fAnzahl);
				checkArtikelInListe();
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			manuellerAdd();
		}

		/// <summary>
		/// '\r' is the Enter key, which works the same as the add button.
		/// </summary>
		private void txtArtikel_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				manuellerAdd();
			}
		}

		/// <summary>
		/// Enter in the quantity field also adds, using the value entered there.
		/// </summary>
		private void nudMenge_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				manuellerAdd();
			}
		}

		/// <summary>
		/// Delegates to the procurement helper, which works from the list view's positions.
		/// </summary>
		private void tsmiOpenArtikel_Click(object sender, EventArgs e)
		{
			Beschaffungsverwaltung.Beschaffungsverwaltung.OpenArtikelAusPositionen(lvArtikelEinkaufsListe);
		}

		/// <summary>
		/// Also resets HeaderTitle to the template that the Push methods fill with a count, so
		/// calling it after a push would undo that count.
		/// </summary>
		public void InitializeLocalizations()
		{
			pnlFooter.getButton(cylatroFooterType.Cancel).Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Footer_Button_Abbrechen;
			pnlFooter.getButton(cylatroFooterType.OK).Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Footer_Button_OK;
			pnlHeader.HeaderDescription = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Header_Description_Welcher_Artikel_Auf_Einkaufsliste;
			pnlHeader.HeaderTitle = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Header_Title;
			pnlHeader.HotlinkTitle = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Hotlink_Title_Dokumentation;
			tsmiOpenArtikel.Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_ToolStrip_Artikel_Oeffnen;
			btnSetAmount.Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Button_Anzahl_Setzen;
			lblInfo.Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Label_Selektion_Der_Zeile;
			lblBuchungsmenge.Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Label_Artikel_Werden_Gebucht;
			btnAdd.Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Button_Hinzufuegen;
			cylatroGroupBox1.Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_GroupBox_Artikel_Manuell_Hinzufuegen;
			label2.Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Label_Menge;
			label1.Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Label_Artikelnummer;
			Text = EinkaufResources.ArtikelEinkaufslisteAddMultiArtikel_Title_Text_Artikel_Vorbereiten;
		}

		/// <summary>
		/// Must run before any getButton call, because the constructor wires the click handlers to
		/// the OK and Cancel items created here.
		/// </summary>
		private void InitializeFooterButtons()
		{
			pnlFooter.Buttons.Clear();
			pnlFooter.Buttons.Add(new cylatroFooterItem
			{
				Type = cylatroFooterType.OK
			});
			pnlFooter.Buttons.Add(new cylatroFooterItem
			{
				Type = cylatroFooterType.Cancel
			});
		}

		/// <summary>
		/// The order matters: designer controls, then footer buttons, then capturing the label
		/// template, then columns and colours, then click wiring, and finally the localized texts.
		/// </summary>
		public ArtikelEinkaufslisteAddMultiArtikel()
		{
			InitializeComponent();
			InitializeFooterButtons();
			// The context menu entry for opening an article is available only with the Artikel
			// right.
			tsmiOpenArtikel.Enabled = Rechte.Instance.CheckRecht(BenutzerRecht.Artikel);
			cBuchungsMenge = lblBuchungsmenge.Text;
			lvArtikelEinkaufsListe.ListViewID = 127;
			lvArtikelEinkaufsListe.CYLATROCheckBoxes = true;
			lvArtikelEinkaufsListe.SettingsColumnAvailable = SettingsColumn.CheckBox;
			List<cylatroListViewExHeader> lHeaders = new List<cylatroListViewExHeader>();
			cylatroListViewExHeader item = new cylatroListViewExHeader(1, 0, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_ArtNr_, string.Empty)
			{
				Member = "cArtNr"
			};
			lHeaders.Add(item);
			item = new cylatroListViewExHeader(2, 0, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_HAN, string.Empty)
			{
				Member = "cHAN"
			};
			lHeaders.Add(item);
			item = new cylatroListViewExHeader(3, 0, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Name, string.Empty)
			{
				Member = "cName",
				Size = 200
			};
			lHeaders.Add(item);
			item = new cylatroListViewExHeader(4, 0, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Lieferant, string.Empty)
			{
				Member = "kLieferant"
			};
			// Suppliers locked for the list map to empty text, so they appear blank even if an
			// entry still carries their key.
			foreach (cylatroLieferant item2 in cylatroLieferantList.FindAll())
			{
				if (item2.FürEinkaufslisteGesperrt)
				{
					item.ValueMappings.pushValue(item2.kLieferant, string.Empty);
				}
				else
				{
					item.ValueMappings.pushValue(item2.kLieferant, item2.cFirma);
				}
			}
			// Key 0 shows as empty. OK_Click2 also saves invalid supplier assignments as 0.
			item.ValueMappings.pushValue(0, string.Empty);
			item.ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.TrueFalseDisplayID_ASC;
			item.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox;
			// Each time it opens, the combo box is refilled with the selected article's suppliers
			// by LieferantenOnInitializeFilterComboBox.
			item.InitializeFilterComboBox += LieferantenOnInitializeFilterComboBox;
			lHeaders.Add(item);
			item = new cylatroListViewExHeader(5, 0, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Ziellager, string.Empty)
			{
				Member = "kWarenlager"
			};
			foreach (cylatroWarenlager item3 in cylatroWarenlagerList.FindAll())
			{
				item.ValueMappings.pushValue(item3.kWarenLager, item3.cName);
			}
			// A warehouse of 0 is shown as empty and saved as "no warehouse".
			item.ValueMappings.pushValue(0, string.Empty);
			item.ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.DisplayText_ASC;
			item.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox;
			lHeaders.Add(item);
			// Column 6 is the editable quantity. lvArtikelEinkaufsListe_SubItemEndEditing
			// validates edits by this HeaderID, and values are rounded to 4 decimal places.
			item = new cylatroListViewExHeader(6, 0, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Hinzufügen, string.Empty)
			{
				Size = 70,
				Member = "fAnzahl",
				PropertyType = typeof(double),
				RoundHeader = true,
				RoundAnzahlStellen = 4,
				EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.NumericUpDown
			};
			lHeaders.Add(item);
			// Shows the fAnzDB member that the builders fill with the quantity already on the
			// list.
			item = new cylatroListViewExHeader(7, 0, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Bereits_auf_Einkaufsliste, string.Empty)
			{
				Size = 125,
				PropertyType = typeof(double),
				RoundHeader = true,
				RoundAnzahlStellen = 4,
				Member = "fAnzDB"
			};
			lHeaders.Add(item);
			// The editable note column. OK_Click2 joins this text into merged database rows.
			item = new cylatroListViewExHeader(8, 0, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Hinweis, string.Empty)
			{
				Member = "cHinweis",
				Size = 200,
				EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox
			};
			lHeaders.Add(item);
			item = new cylatroListViewExHeader(9, 0, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Mindestabnahme_Std_Lieferant, string.Empty)
			{
				Member = "Mindestabnahmemenge",
				Size = 200,
				PropertyType = typeof(int)
			};
			lHeaders.Add(item);
			lvArtikelEinkaufsListe.setListViewHeader(lHeaders);
			List<cylatroListViewExColor> lListViewExColors = new List<cylatroListViewExColor>();
			// Rows with col1 = 1, set when an entry already exists, are tinted PeachPuff.
			cylatroListViewExColor item4 = new cylatroListViewExColor(1, 0, lvArtikelEinkaufsListe.ListViewID, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Artikel_existiert_in_der_Datenbank, string.Empty, "IIF(col1 = 1, 1, 0)");
			item4.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.PeachPuff, "1", LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Artikel_existiert_in_der_Datenbank));
			lListViewExColors.Add(item4);
			// Parent rows with nIstVater > 0 are tinted light blue. These are the rows the hint
			// asks users to double-click.
			item4 = new cylatroListViewExColor(2, 0, lvArtikelEinkaufsListe.ListViewID, LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Varkombi, "CASE WHEN nIstVater > 0 THEN 1 ELSE 0 END AS COL5", "IIF(nIstVater > 0, 1, 0)");
			item4.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightBlue, "1", LieferantenauswahlResources.ArtikelEinkaufslisteAddMultiArtikel_ArtikelEinkaufslisteAddMultiArtikel_Artikel_ist_ein_Varkombi_Vater));
			lListViewExColors.Add(item4);
			lvArtikelEinkaufsListe.setListViewColors(lListViewExColors);
			pnlFooter.getButton(cylatroFooterType.Cancel).Click += Cancel_Click;
			pnlFooter.getButton(cylatroFooterType.OK).Click += OK_Click2;
			// The designer leaves the manual quantity at its minimum of 0, so a default of 1 is
			// set here.
			nudMenge.Value = 1m;
			InitializeLocalizations();
		}

		/// <summary>
		/// components also owns the context menu and the warning tooltip, so both are released with
		/// the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The constructor overrides several of these list view settings
		/// afterwards, including ListViewID, CYLATROCheckBoxes and SettingsColumnAvailable.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ArtikelEinkaufslisteAddMultiArtikel));
			pnlFooter = new cylatroDialogFooter();
			lvArtikelEinkaufsListe = new cylatroListViewEx();
			cmsArtikel = new ContextMenuStrip(components);
			tsmiOpenArtikel = new ToolStripMenuItem();
			nudAnzahl = new NumericUpDown();
			btnSetAmount = new Button();
			lblInfo = new Label();
			lblBuchungsmenge = new Label();
			lblHinweis = new cylatroLabel();
			txtArtikel = new TextBox();
			btnAdd = new Button();
			cylatroGroupBox1 = new cylatroGroupBox();
			nudMenge = new NumericUpDown();
			label2 = new Label();
			label1 = new Label();
			pnlHeader = new DialogHeader();
			cmsArtikel.SuspendLayout();
			((ISupportInitialize)nudAnzahl).BeginInit();
			cylatroGroupBox1.SuspendLayout();
			((ISupportInitialize)nudMenge).BeginInit();
			SuspendLayout();
			// 
			// pnlFooter
			// 
			pnlFooter.BackColor = SystemColors.Control;
			pnlFooter.Dock = DockStyle.Bottom;
			pnlFooter.Location = new Point(0, 361);
			pnlFooter.Name = "pnlFooter";
			pnlFooter.Size = new Size(824, 42);
			pnlFooter.TabIndex = 1;
			pnlFooter.Text = "cylatroDialogFooter1";
			// 
			// lvArtikelEinkaufsListe
			// 
			lvArtikelEinkaufsListe.AllowColumnReorder = true;
			lvArtikelEinkaufsListe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvArtikelEinkaufsListe.AutoEvents = true;
			lvArtikelEinkaufsListe.AutoResizeLastColumn = false;
			lvArtikelEinkaufsListe.ContextMenuStrip = cmsArtikel;
			lvArtikelEinkaufsListe.DataCountSummary = string.Empty;
			lvArtikelEinkaufsListe.DontMoveEditControl = false;
			lvArtikelEinkaufsListe.DontUseNotEditableRows = false;
			lvArtikelEinkaufsListe.EditableCellColor = Color.LightPink;
			lvArtikelEinkaufsListe.FilterVerunden = true;
			lvArtikelEinkaufsListe.FullRowSelect = true;
			lvArtikelEinkaufsListe.GridLines = true;
			lvArtikelEinkaufsListe.HeaderImageWidth = 16;
			lvArtikelEinkaufsListe.HelpButton = null;
			lvArtikelEinkaufsListe.HelpURL = "http://wiki.example/";
			lvArtikelEinkaufsListe.HelpURLMulti = null;
			lvArtikelEinkaufsListe.HideSelection = false;
			lvArtikelEinkaufsListe.InitalCheckedStatus = true;
			lvArtikelEinkaufsListe.ItemHeight = 16;
			lvArtikelEinkaufsListe.CYLATROCheckBoxes = false;
			lvArtikelEinkaufsListe.cylatroListViewItems = new ListViewItem[0];
			lvArtikelEinkaufsListe.cylatroObjectType = null;
			lvArtikelEinkaufsListe.ListViewID = 0;
			lvArtikelEinkaufsListe.Location = new Point(12, 56);
			lvArtikelEinkaufsListe.Name = "lvArtikelEinkaufsListe";
			lvArtikelEinkaufsListe.RefreshAllowed = true;
			lvArtikelEinkaufsListe.SaveButton = null;
			lvArtikelEinkaufsListe.SettingsColumnAvailable = SettingsColumn.None;
			lvArtikelEinkaufsListe.ShowEditToolTip = false;
			lvArtikelEinkaufsListe.ShowEditToolTipDuration = 2000;
			lvArtikelEinkaufsListe.Size = new Size(800, 208);
			lvArtikelEinkaufsListe.SQLFrame = null;
			lvArtikelEinkaufsListe.SummaryControl = null;
			lvArtikelEinkaufsListe.TabIndex = 2;
			lvArtikelEinkaufsListe.ToggleWhiteAndGray = false;
			lvArtikelEinkaufsListe.TopConstraintForSqlMode = 0;
			lvArtikelEinkaufsListe.UseCompatibleStateImageBehavior = false;
			lvArtikelEinkaufsListe.View = View.Details;
			lvArtikelEinkaufsListe.VirtualMode = true;
			lvArtikelEinkaufsListe.VisibleRows = 60;
			lvArtikelEinkaufsListe.cylatroCheckedChangedEvent += new cylatroItemCheckedEventHandler(lvArtikelEinkaufsListe_cylatroCheckedChangedEvent);
			lvArtikelEinkaufsListe.SubItemEndEditing += new cylatroSubItemEndEditingEventHandler(lvArtikelEinkaufsListe_SubItemEndEditing);
			lvArtikelEinkaufsListe.MouseDoubleClick += new MouseEventHandler(lvArtikelEinkaufsListe_MouseDoubleClick);
			// 
			// cmsArtikel
			// 
			cmsArtikel.Items.AddRange(new ToolStripItem[] { tsmiOpenArtikel });
			cmsArtikel.Name = "cmsArtikel";
			cmsArtikel.Size = new Size(147, 26);
			// 
			// tsmiOpenArtikel
			// 
			tsmiOpenArtikel.Name = "tsmiOpenArtikel";
			tsmiOpenArtikel.Size = new Size(146, 22);
			tsmiOpenArtikel.Text = "Artikel öffnen";
			tsmiOpenArtikel.Click += new EventHandler(tsmiOpenArtikel_Click);
			// 
			// nudAnzahl
			// 
			nudAnzahl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			nudAnzahl.Location = new Point(12, 273);
			nudAnzahl.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			nudAnzahl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			nudAnzahl.Name = "nudAnzahl";
			nudAnzahl.Size = new Size(85, 20);
			nudAnzahl.TabIndex = 3;
			nudAnzahl.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// btnSetAmount
			// 
			btnSetAmount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnSetAmount.AutoSize = true;
			btnSetAmount.Location = new Point(103, 270);
			btnSetAmount.Name = "btnSetAmount";
			btnSetAmount.Size = new Size(248, 23);
			btnSetAmount.TabIndex = 4;
			btnSetAmount.Text = "Anzahl in farblich markierte Artikel übernehmen";
			btnSetAmount.UseVisualStyleBackColor = true;
			btnSetAmount.Click += new EventHandler(btnSetAmount_Click);
			// 
			// lblInfo
			// 
			lblInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblInfo.ForeColor = Color.FromArgb(0, 0, 192);
			lblInfo.Location = new Point(357, 270);
			lblInfo.Name = "lblInfo";
			lblInfo.Size = new Size(316, 26);
			lblInfo.TabIndex = 5;
			lblInfo.Text = "Markieren Sie dazu die Artikel mit der linken Maustaste. Die Zeile wird farblich hinterlegt (für mehrere 'STRG' gedrückt halten).";
			// 
			// lblBuchungsmenge
			// 
			lblBuchungsmenge.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			lblBuchungsmenge.AutoSize = true;
			lblBuchungsmenge.Location = new Point(679, 270);
			lblBuchungsmenge.Name = "lblBuchungsmenge";
			lblBuchungsmenge.Size = new Size(133, 13);
			lblBuchungsmenge.TabIndex = 6;
			lblBuchungsmenge.Text = "{0} Artikel werden gebucht";
			lblBuchungsmenge.TextAlign = ContentAlignment.TopRight;
			// 
			// lblHinweis
			// 
			lblHinweis.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			lblHinweis.BorderColor = Color.Transparent;
			lblHinweis.BorderWidth = 0;
			lblHinweis.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblHinweis.ForeColor = Color.Black;
			lblHinweis.FromColor = Color.Transparent;
			lblHinweis.Location = new Point(36, 366);
			lblHinweis.Name = "lblHinweis";
			lblHinweis.OrangeBox = false;
			lblHinweis.Size = new Size(560, 23);
			lblHinweis.TabIndex = 7;
			lblHinweis.TextAlign = ContentAlignment.MiddleRight;
			lblHinweis.ToColor = Color.Transparent;
			// 
			// txtArtikel
			// 
			txtArtikel.Anchor = AnchorStyles.None;
			txtArtikel.Location = new Point(89, 17);
			txtArtikel.Name = "txtArtikel";
			txtArtikel.Size = new Size(114, 20);
			txtArtikel.TabIndex = 9;
			txtArtikel.KeyPress += new KeyPressEventHandler(txtArtikel_KeyPress);
			// 
			// btnAdd
			// 
			btnAdd.Anchor = AnchorStyles.None;
			btnAdd.Location = new Point(344, 15);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(76, 23);
			btnAdd.TabIndex = 12;
			btnAdd.Text = "&Hinzufügen";
			btnAdd.UseVisualStyleBackColor = true;
			btnAdd.Click += new EventHandler(btnAdd_Click);
			// 
			// cylatroGroupBox1
			// 
			cylatroGroupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cylatroGroupBox1.Controls.Add(nudMenge);
			cylatroGroupBox1.Controls.Add(btnAdd);
			cylatroGroupBox1.Controls.Add(label2);
			cylatroGroupBox1.Controls.Add(label1);
			cylatroGroupBox1.Controls.Add(txtArtikel);
			cylatroGroupBox1.Location = new Point(12, 299);
			cylatroGroupBox1.Name = "cylatroGroupBox1";
			cylatroGroupBox1.OverlayBackColor = Color.Black;
			cylatroGroupBox1.OverlayOpacity = 50;
			cylatroGroupBox1.OverlayVisible = false;
			cylatroGroupBox1.Size = new Size(427, 46);
			cylatroGroupBox1.TabIndex = 7;
			cylatroGroupBox1.TabStop = false;
			cylatroGroupBox1.Text = "Artikel manuell hinzufügen";
			// 
			// nudMenge
			// 
			nudMenge.Anchor = AnchorStyles.None;
			nudMenge.DecimalPlaces = 4;
			nudMenge.Location = new Point(258, 17);
			nudMenge.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			nudMenge.Name = "nudMenge";
			nudMenge.Size = new Size(80, 20);
			nudMenge.TabIndex = 11;
			nudMenge.KeyPress += new KeyPressEventHandler(nudMenge_KeyPress);
			// 
			// label2
			// 
			label2.Anchor = AnchorStyles.None;
			label2.AutoSize = true;
			label2.Location = new Point(209, 20);
			label2.Name = "label2";
			label2.Size = new Size(43, 13);
			label2.TabIndex = 10;
			label2.Text = "Menge:";
			// 
			// label1
			// 
			label1.Anchor = AnchorStyles.None;
			label1.AutoSize = true;
			label1.Location = new Point(9, 19);
			label1.Name = "label1";
			label1.Size = new Size(76, 13);
			label1.TabIndex = 8;
			label1.Text = "Artikelnummer:";
			// 
			// pnlHeader
			// 
			pnlHeader.BackColor = Color.White;
			pnlHeader.Dock = DockStyle.Top;
			pnlHeader.HeaderDescription = null;
			pnlHeader.HeaderTitle = null;
			pnlHeader.HotlinkTitle = null;
			pnlHeader.HotlinkUrl = null;
			pnlHeader.IconImage = melveFen.Properties.Resources.jtlicon;
			pnlHeader.Location = new Point(0, 0);
			pnlHeader.Margin = new Padding(0);
			pnlHeader.MaximumSize = new Size(4000, 50);
			pnlHeader.Name = "pnlHeader";
			pnlHeader.Size = new Size(824, 50);
			pnlHeader.TabIndex = 0;
			// 
			// ArtikelEinkaufslisteAddMultiArtikel
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(824, 403);
			Controls.Add(cylatroGroupBox1);
			Controls.Add(lblHinweis);
			Controls.Add(lblBuchungsmenge);
			Controls.Add(lblInfo);
			Controls.Add(btnSetAmount);
			Controls.Add(nudAnzahl);
			Controls.Add(lvArtikelEinkaufsListe);
			Controls.Add(pnlFooter);
			Controls.Add(pnlHeader);
			MinimumSize = new Size(840, 426);
			Name = "ArtikelEinkaufslisteAddMultiArtikel";
			Text = "Artikel für die Einkaufsliste vorbereiten";
			Shown += new EventHandler(ArtikelEinkaufslisteAddMultiArtikel_Shown);
			cmsArtikel.ResumeLayout(false);
			((ISupportInitialize)nudAnzahl).EndInit();
			cylatroGroupBox1.ResumeLayout(false);
			cylatroGroupBox1.PerformLayout();
			((ISupportInitialize)nudMenge).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
