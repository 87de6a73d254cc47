/*
 * Sets up the form used to create or edit a pick list template for a warehouse. The constructor
 * stores the mode and resolves the fixed warehouse first, because that warehouse's options decide
 * whether the box list view is built and whether MHD controls are hidden. It then fills four
 * choice combo boxes and up to fifteen filter list views. It ends by either loading an existing
 * template or applying defaults for a new one. Most list views follow one pattern: ID, SQL
 * overfill members, SQL frame, a single header, then refreshData. A few are instead fed from
 * object lists built in memory, and read-only mode is applied last.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.WawiKern;
using CYLATRO.Wawi.License.Core.Contracts;
using static talteNor.cylatroListViewEx.ComboBoxDataSet;
using static talteNor.cylatroListViewEx.cylatroListViewExHeader;

namespace melveFen.Forms.WMS
{
	public partial class PicklistenVorlage : talteNor.cylatroForm.cylatroForm
	{
		#region [ CONSTRUCTOR ]
		/// <summary>
		/// bEinArtikelPickliste chooses between single-article and standard initialisation.
		/// nVorlagenModus 0 shows the pick list panel and any other value shows the template panel.
		/// A positive kWarenlager fixes the warehouse and hides its picker, and the value is also
		/// fed into the box and storage-area filters. A positive kPicklisteVorlage loads that
		/// template and switches to edit mode. nNurAnzeigen makes the form display-only once
		/// everything is populated.
		/// </summary>
		public PicklistenVorlage(bool bEinArtikelPickliste, int nVorlagenModus = 0, int kWarenlager = 0, int kPicklisteVorlage = 0, bool nNurAnzeigen = false)
		{
			// The license service is resolved through the connector's instance resolver directly
			// after the designer controls are created, and is kept in _licenseService.
			this.InitializeComponent(); this._licenseService = WawiCoreConnector.InstanceResolver.GetInstance<ILicenseService>();

			// Starts the filter tab control with no pages, whatever the designer placed in it.
			this.tabControlFilter.TabPages.Clear();
			this.header.Description = Properties.Resources.WMS_PicklisteVorlage_Header_Description;
			// A fresh, empty template object exists from the start, so the form always has one
			// before LadeVorlage possibly fills it further down.
			this._picklisteVorlage = new cylatroPicklistevorlage();
			// Soll die Picklistenvorlage zur Bearbeitung angezeigt werden
			this._nVorlagenModus = nVorlagenModus;
			// The template mode is stored before InitFormular and InitEreignisse run.
			this.InitFormular();
			this.InitEreignisse();

			// The chained assignment disables the selection checkbox and both selection controls
			// in one statement.
			this.checkBoxAuswahl.Enabled = this.controlAuswahlA.Enabled = this.controlAuswahlB.Enabled = false;
			// Fills the warehouse combo with active warehouses plus a "please choose" entry. It is
			// then preselected by kWarenlager, so a caller that passes a warehouse sees it
			// selected even before the combo is hidden.
			this.comboBoxWarenlager.Init(ComboBoxSelect.WarenlagerActive, true, Properties.Resources.Bitte_waehlen, (string) default, null, false, new object[] { 1 }, null);
			this.comboBoxWarenlager.SelectByValue(kWarenlager);

			// Single-article pick lists get their own initialisation; every other call takes the
			// standard path.
			if (bEinArtikelPickliste)
			{
                this.InitEinArtikelModus();
            }
			else
			{
                this.InitStandardModus();
            }

			// Only a positive ID loads a warehouse record; 0, the default, leaves the warehouse
			// combo visible so the user picks one.
			if (kWarenlager > 0)
			{
				this._warenlager = new cylatroWarenlager();
				this._warenlager.fillFromDB(kWarenlager);
				// Die WarenlagerID muss nicht angegeben werden bzw. ist jetzt fest gesetzt, somit die entsprechenden Controls ausblenden
				this.comboBoxWarenlager.Visible = this.labelWarenlager.Visible = false;
			}
			// Both option flags are cached here and steer later branches: _bIstMHD decides whether
			// MHD controls are hidden for a new template, and _bVersandboxenProzess decides
			// whether the box list view is set up.
			this._bIstMHD = this._warenlager.WarenlagerOptionen.IstMHD;
			// Only an option value of exactly 1 enables the shipping-box process; 0 or any other
			// number gives false.
			this._bVersandboxenProzess = this._warenlager.WarenlagerOptionen.nVersandboxenProzess == 1;

			// The two conditions are complementary, so exactly one of the two panels is visible:
			// pick list for mode 0, template for anything else.
			this.panelPickliste.Visible = nVorlagenModus == 0;
            this.panelVorlage.Visible = nVorlagenModus != 0;

			this.InitStandardModus();

			{
				// Initialisieren der comboBoxen
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikel, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_SortiernummerAufsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_LagerplatznummerAufsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_SortiernummerAbsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_LagerplatznummerAbsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannSortiernummerAufsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannLagerplatznummerAufsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannSortiernummerAbsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannLagerplatznummerAbsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannSortiernummerAufsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannLagerplatznummerAufsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannSortiernummerAbsteigend, "", null, null));
				this.comboBoxSortierung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannLagerplatznummerAbsteigend, "", null, null));
				// Index 0 preselects the first option added, the oldest-articles sort.
				this.comboBoxSortierung.SelectedIndex = 0;

				// Three best-before (MHD) handling choices; the first, which excludes expired
				// stock, is preselected.
				this.comboBoxMHD.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_MHD_Filter_KeineAbgelaufenen, "", null, null));
				this.comboBoxMHD.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_MHD_Filter_AbgelaufeneZuerst, "", null, null));
				this.comboBoxMHD.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_MHD_Filter_NichtAbgelaufeneZuerst, "", null, null));
				this.comboBoxMHD.SelectedIndex = 0;

				// Three order/relocation scopes, with all orders preselected.
				this.comboBoxAuftragUmlagerung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_AuftragUmlag_Filter_AlleAufträge, "", null, null));
				this.comboBoxAuftragUmlagerung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_AuftragUmlag_Filter_NurUmlagerungen, "", null, null));
				this.comboBoxAuftragUmlagerung.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_AuftragUmlag_Filter_OhneUmlagerungen, "", null, null));
				this.comboBoxAuftragUmlagerung.SelectedIndex = 0;

				// Three pick list types, with the box pick list preselected.
				this.comboBoxPicklistenTyp.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_PicklistenTyp_Filter_BoxenPickliste, "", null, null));
				this.comboBoxPicklistenTyp.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_PicklistenTyp_Filter_EazyshippingPickliste, "", null, null));
				this.comboBoxPicklistenTyp.Items.Add(new cylatroComboBoxFilterItem(Properties.Resources.WMS_PicklisteVorlage_PicklistenTyp_Filter_MobilerPacktischPickliste, "", null, null));
				this.comboBoxPicklistenTyp.SelectedIndex = 0;
			}

			// Initialisieren der Listviews
			{
				// These three locals are reused for every list view below; each list view receives
				// a newly created header list, so no header object is shared between two lists.
				List<cylatroListViewExHeader> headers;
				cylatroListViewExHeader header;
				cylatroListViewExFilter filter;

				// The marking list has no SQL frame; its rows are built in memory. The eight
				// entries are four flags followed by their negated forms in the same order, for
				// example Priorisierte first and NichtPriorisierte fifth.
				this.listViewKennzeichnung.ListViewID = 321;
				cylatroObjectList<cylatroObject> kennzeichnungen = new cylatroObjectList<cylatroObject>();
				kennzeichnungen.Add(this.ErzeugeKennzeichnung(Properties.Resources.WMS_PicklisteVorlage_Kennzeichnung_Filter_Priorisierte, ""));
				kennzeichnungen.Add(this.ErzeugeKennzeichnung(Properties.Resources.WMS_PicklisteVorlage_Kennzeichnung_Filter_Vorkommissionieren, ""));
				kennzeichnungen.Add(this.ErzeugeKennzeichnung(Properties.Resources.WMS_PicklisteVorlage_Kennzeichnung_Filter_Teillieferungen, ""));
				kennzeichnungen.Add(this.ErzeugeKennzeichnung(Properties.Resources.WMS_PicklisteVorlage_Kennzeichnung_Filter_PriorisierteVersandart, ""));
				kennzeichnungen.Add(this.ErzeugeKennzeichnung(Properties.Resources.WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtPriorisierte, ""));
				kennzeichnungen.Add(this.ErzeugeKennzeichnung(Properties.Resources.WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtVorkommissionieren, ""));
				kennzeichnungen.Add(this.ErzeugeKennzeichnung(Properties.Resources.WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtTeillieferungen, ""));
				kennzeichnungen.Add(this.ErzeugeKennzeichnung(Properties.Resources.WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtPriorisierteVersandart, ""));
				// The data list is attached before headers are set and the view is refreshed;
				// Plattform and Prioritaet use the same order.
				this.listViewKennzeichnung.setDataObjectList(kennzeichnungen, false);
				headers = new List<cylatroListViewExHeader>();
				// Each header is built with column number 1 and data index 0, so it shows the
				// first column of the row data.
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Kennzeichnung, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungNone;
				headers.Add(header);
				this.listViewKennzeichnung.setListViewHeader(headers);
				this.listViewKennzeichnung.refreshData(false);

				// The box list is only configured when the warehouse runs the shipping-box
				// process. Otherwise the box checkbox is forced unchecked and disabled, so no box
				// filter can be chosen.
				if (this._bVersandboxenProzess)
				{
					this.listViewBoxen.ListViewID = 322;
					// Like the other SQL-backed lists, it gets its SQL overfill member and frame
					// before its headers and filters, and refreshData comes last.
					this.listViewBoxen.addSqlOverfillMember("");
					this.listViewBoxen.SQLFrame = "";
					headers = new List<cylatroListViewExHeader>();
					header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_BoxID, "");
					header.Size = 150;
					header.StdOrderBy = OrderBy.SortierungAufsteigend;
					headers.Add(header);
					this.listViewBoxen.setListViewHeader(headers);
					filter = new cylatroListViewExFilter("", "");
					this.listViewBoxen.addFilter(filter);
					// This second filter is built with kWarenlager as its format argument, tying
					// the box list to the warehouse passed in.
					filter = new cylatroListViewExFilter("", string.Format("", kWarenlager));
					this.listViewBoxen.addFilter(filter);
					this.listViewBoxen.refreshData(false);
				}
				else
				{
					this.checkBoxBoxen.Checked = false;
					this.checkBoxBoxen.Enabled = false;
				}

				// The payment type, shipping class, company and customer group lists differ only
				// in ID, header text and, for company, an extra filter.
				this.listViewZahlungsart.ListViewID = 325;
				this.listViewZahlungsart.addSqlOverfillMember("");
				this.listViewZahlungsart.SQLFrame = "";
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Zahlungsart, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungNone;
				headers.Add(header);
				this.listViewZahlungsart.setListViewHeader(headers);
				this.listViewZahlungsart.refreshData(false);

				this.listViewVersandklasse.ListViewID = 326;
				this.listViewVersandklasse.addSqlOverfillMember("");
				this.listViewVersandklasse.SQLFrame = "";
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Versandklasse, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungNone;
				headers.Add(header);
				this.listViewVersandklasse.setListViewHeader(headers);
				this.listViewVersandklasse.refreshData(false);

				this.listViewFirma.ListViewID = 323;
				this.listViewFirma.addSqlOverfillMember("");
				this.listViewFirma.SQLFrame = "";
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Firma, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungNone;
				headers.Add(header);
				this.listViewFirma.setListViewHeader(headers);
				filter = new cylatroListViewExFilter("", "");
				this.listViewFirma.addFilter(filter);
				this.listViewFirma.refreshData(false);

				this.listViewKundengruppe.ListViewID = 324;
				this.listViewKundengruppe.addSqlOverfillMember("");
				this.listViewKundengruppe.SQLFrame = "";
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Kundengruppe, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungNone;
				headers.Add(header);
				this.listViewKundengruppe.setListViewHeader(headers);
				this.listViewKundengruppe.refreshData(false);

				// The shipping method list registers two overfill members and is filled through
				// AktualisiereVersandarten(true) instead of a direct refreshData call.
				this.listViewVersandart.ListViewID = 177;
				this.listViewVersandart.addSqlOverfillMember("");
				this.listViewVersandart.addSqlOverfillMember("");
				this.listViewVersandart.SQLFrame = "";
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Versandart, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungNone;
				headers.Add(header);
				this.listViewVersandart.setListViewHeader(headers);
				this.AktualisiereVersandarten(true);

				this.listViewWarengruppe.ListViewID = 234;
				this.listViewWarengruppe.addSqlOverfillMember("");
				this.listViewWarengruppe.SQLFrame = "";
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Warengruppe, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungNone;
				headers.Add(header);
				this.listViewWarengruppe.setListViewHeader(headers);
				this.listViewWarengruppe.refreshData(false);

				// Platforms are read from the database into an object list, with
				// MissingPropertiesMode.Ignore passed to the load. This list view gets no
				// ListViewID, and its header is wider than the others at 200.
				cylatroObjectList<cylatroObject> plattformen = new cylatroObjectList<cylatroObject>();
				plattformen.fillListFromDB("", MissingPropertiesMode.Ignore);
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Plattform, "");
				header.Size = 200;
				header.StdOrderBy = OrderBy.SortierungNone;
				headers.Add(header);
				this.listViewPlattform.setListViewHeader(headers);
				this.listViewPlattform.setDataObjectList(plattformen, false);
				this.listViewPlattform.refreshData(false);

				// The delivery country list, like the shipping method list, registers two overfill
				// members.
				this.listViewLieferland.ListViewID = 316;
				this.listViewLieferland.addSqlOverfillMember("");
				this.listViewLieferland.addSqlOverfillMember("");
				this.listViewLieferland.SQLFrame = "";
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Lieferland, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungNone;
				headers.Add(header);
				this.listViewLieferland.setListViewHeader(headers);
				this.listViewLieferland.refreshData(false);

				// Users and storage areas are sorted ascending by default, unlike the lists above,
				// which have no default sort.
				this.listViewBenutzer.ListViewID = 369;
				this.listViewBenutzer.addSqlOverfillMember("");
				this.listViewBenutzer.SQLFrame = "";
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_BenutzerName, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungAufsteigend;
				headers.Add(header);
				this.listViewBenutzer.setListViewHeader(headers);
				this.listViewBenutzer.refreshData(false);

				this.listViewLagerbereich.ListViewID = 376;
				this.listViewLagerbereich.addSqlOverfillMember("");
				this.listViewLagerbereich.SQLFrame = "";
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Name, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungAufsteigend;
				headers.Add(header);
				this.listViewLagerbereich.setListViewHeader(headers);
				// The storage-area filter is built with kWarenlager as its format argument, like
				// the box list.
				filter = new cylatroListViewExFilter("", string.Format("", kWarenlager));
				this.listViewLagerbereich.addFilter(filter);
				this.listViewLagerbereich.refreshData(false);

				this.listViewEigeneFelder.ListViewID = 401;
				this.listViewEigeneFelder.addSqlOverfillMember("");
				// The SQL frame is formatted with the localised yes/no texts and the template ID,
				// so the custom fields shown depend on the template passed in.
				this.listViewEigeneFelder.SQLFrame = string.Format("", Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Ja, Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Nein, kPicklisteVorlage);
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_EigenesFeld, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungAufsteigend;
				headers.Add(header);
				// The second column reads data index 1 and is the only column in this form with an
				// edit mode, a text box, so values can be typed in the list.
				header = new cylatroListViewExHeader(2, 1, Properties.Resources.WMS_PicklisteVorlage_Header_Wert, "");
				header.Size = 150;
				header.EditMode = cylatroListViewExHeaderSelect.TextBox;
				headers.Add(header);
				this.listViewEigeneFelder.setListViewHeader(headers);
				this.listViewEigeneFelder.refreshData(false);

				this.listViewZustand.ListViewID = 402;
				// The condition list is scoped by the template ID through its frame and, unlike
				// most lists, registers no overfill member.
				this.listViewZustand.SQLFrame = string.Format("", kPicklisteVorlage);
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Zustand, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungAufsteigend;
				headers.Add(header);
				this.listViewZustand.setListViewHeader(headers);
				this.listViewZustand.refreshData(false);

				this.listViewPrioritaet.ListViewID = 403;
				cylatroObjectList<cylatroObject> prioritaeten = new cylatroObjectList<cylatroObject>();
				// Counting down from 5 to -5 inclusive gives eleven priority rows, added in the
				// order 5, 4, …, 0, …, -5.
				for (int nPrioritaet = 5; nPrioritaet >= -5; nPrioritaet--)
				{
					cylatroObject prioritaet = new cylatroObject();
					// Each row carries its priority as text from ToString, for example "-3".
					prioritaet.AddVirtualProperty("", nPrioritaet.ToString());
					prioritaeten.Add(prioritaet);
				}
				this.listViewPrioritaet.setDataObjectList(prioritaeten, false);
				headers = new List<cylatroListViewExHeader>();
				header = new cylatroListViewExHeader(1, 0, Properties.Resources.WMS_PicklisteVorlage_Header_Priorität, "");
				header.Size = 150;
				header.StdOrderBy = OrderBy.SortierungAufsteigend;
				headers.Add(header);
				this.listViewPrioritaet.setListViewHeader(headers);
				this.listViewPrioritaet.refreshData(false);
			}
			// A positive template ID means editing. The template is loaded first, and only
			// afterwards is the edit mode set to 1.
			if (kPicklisteVorlage > 0)
			{
				// Editieren Die Vorlage reinladen.
				this.LadeVorlage(kPicklisteVorlage);

				this._nBearbeitungsModus = 1;
			}
			else
			{
				// For new templates only, MHD controls are hidden when the warehouse does not
				// manage best-before dates; on the edit path this constructor does not call
				// BlendeMhdAus.
				if (!this._bIstMHD)
				{
                    this.BlendeMhdAus();
				}
                // The chained assignment sets all three limits, orders, positions and articles, to
                // 9999 for a new template.
                this.numericUpDownMaxAuftraege.Value = this.numericUpDownMaxPositionen.Value = this.numericUpDownMaxArtikel.Value = 9999;
			}

			// Display-only mode is applied after loading and defaults, so it covers every control
			// as finally filled.
			if (nNurAnzeigen)
			{
				this.SetzeNurAnzeigen();
			}
		}
#endregion

		/// <summary>
		/// Builds one in-memory marking row with two virtual properties, name first and value
		/// second. This is the shape the marking list's single header reads through data index 0.
		/// </summary>
		private cylatroObject ErzeugeKennzeichnung(string cName, string cWert)
		{
			cylatroObject kennzeichnung = new cylatroObject();
			kennzeichnung.AddVirtualProperty("", cName);
			kennzeichnung.AddVirtualProperty("", cWert);
			return kennzeichnung;
		}
    }
}
