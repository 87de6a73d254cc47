/*
 * Shows a read-mostly details form for one Amazon offer and fills every control from the offer,
 * its extension record and direct database lookups. The constructor does all the work in sequence:
 * it loads the offer's FBA stock, reads handling-time and shipping timestamps, and binds the
 * order-positions list view. It then fills the text fields and takes a state snapshot with
 * getCurrentState. After that it binds the tax-code and shipping-group combos, the B2B, sale,
 * restock and repricing controls, and subscribes the change handlers last. The fields hold the
 * loaded records and values that later handlers compare against, such as the handling time and the
 * sale flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Marktplatzverwaltung.AmazonForms.Resources;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonForms
{
	public partial class AmazonAngeboteDetails : cylatroForm, ILocalizable
	{
		/// <summary>
		/// Builds the whole form from the two passed records; the order matters because several
		/// later steps read values set by earlier ones (User, value, scalar, the sale checkbox).
		/// </summary>
		public AmazonAngeboteDetails(cylatroPf_amazon_angebot oAngebot, cylatroPf_amazon_angebot_ext oAngebotExt)
		{
			// This call is required by the designer.
			this.InitializeComponent();
			this.oAngebot = oAngebot;
			this.initSteuercodes();
			this.initShippingGroups();
			this.oAngebotExt = oAngebotExt;
			this.xFBABestand = new cylatroPf_amazon_angebot_fba();
			// Raises the upper limit so that a large handling time read from the database can
			// still be assigned to Value further down.
			this.numHandlingtime.Maximum = decimal.MaxValue;
			// Loads FBA stock for this SKU and user; when no row matches, cFNSKU stays empty and
			// the FBA group shows its no-FBA text instead.
			this.xFBABestand.fillFromDB("SELECT * FROM dbo.tPf_amazon_angebot_fba WHERE cSellerSKU = @cSellerSKU AND kUser = @kUser", false, new pelriTix[]
			{
				new pelriTix("@cSellerSKU", this.oAngebot.cSellerSKU),
				new pelriTix("@kUser", this.oAngebot.kUser)
			});
			this.User = new miroDex(this.oAngebotExt.kUser);
			// A non-empty result here later decides between showing the exclusive shipping cost
			// and showing the "no exclusive shipping" label.
			string scalar = DB.getScalar("SELECT dPrepDetailsLastChanged FROM tPf_amazon_angebot_ext WITH(NOLOCK) WHERE cSellerSKU = @cSellerSKU AND kUser = @kUser AND nPlattform = 2", new pelriTix[]
			{
				new pelriTix("@cSellerSKU", this.oAngebotExt.cSellerSKU),
				new pelriTix("@kUser", this.oAngebotExt.kUser),
				new pelriTix("@nPlattform", this.oAngebotExt.nPlattform)
			});
			// Any non-empty value in dEigeneBearbeitungszeitAktiv counts as an active individual
			// preparation time for this offer.
			if (DB.getScalar("SELECT dEigeneBearbeitungszeitAktiv FROM dbo.tPf_amazon_angebot_ext WITH(NOLOCK) WHERE cSellerSKU = @cSellerSKU AND kUser = @kUser", new pelriTix[]
			{
				new pelriTix("@cSellerSKU", this.oAngebotExt.cSellerSKU),
				new pelriTix("@kUser", this.oAngebotExt.kUser)
			}).Length > 0)
			{
				this.hasIndiviualPrepTime = true;
			}
			string value = "";
			// The handling time comes from the offer extension only when the offer has its own
			// preparation time and the user setting is Bearbeitungszeit; otherwise the user-level
			// value dBearbeitungszeitWennLagerbestand0 is used.
			if (this.hasIndiviualPrepTime && this.User.nBearbeitungszeitAnpassen == miroDex.BearbeitungszeitAendernBeiBestand0.Bearbeitungszeit)
			{
				value = DB.getScalar("SELECT dHandlingtimeDetailsLastChanged FROM tPf_amazon_angebot_ext WITH(NOLOCK) WHERE cSellerSKU = @cSellerSKU AND kUser = @kUser", new pelriTix[]
				{
					new pelriTix("@cSellerSKU", this.oAngebotExt.cSellerSKU),
					new pelriTix("@kUser", this.oAngebotExt.kUser)
				});
			}
			else
			{
				value = DB.getScalar("SELECT dBearbeitungszeitWennLagerbestand0 FROM dbo.tPf_user WITH(NOLOCK) WHERE kPf_user = @kUser", new pelriTix[]
				{
					new pelriTix("@cSellerSKU", this.oAngebotExt.cSellerSKU),
					new pelriTix("@kUser", this.oAngebotExt.kUser),
					new pelriTix("@nPlattform", this.oAngebotExt.nPlattform)
				});
			}
			// The list view gets its ID and column headers before data is bound; the unit price
			// and total columns round to two decimals.
			this.ctrlBestelleingaenge.ListViewID = ListView.Amazon_AngebotDetails;
			this.ctrlBestelleingaenge.setListViewHeader(new List<cylatroListViewExHeader>
			{
				new cylatroListViewExHeader(1, 0, AmazonFormsResources.AmazonAngeboteDetails_ListViewHeader_Artikelname, "cItemName"),
				new cylatroListViewExHeader(2, 0, AmazonFormsResources.AmazonAngeboteDetails_ListViewHeader_Kaeufername, "cBuyer"),
				new cylatroListViewExHeader(3, 0, AmazonFormsResources.AmazonAngeboteDetails_ListViewHeader_Kaufdatum, "dPurchaseDate"),
				new cylatroListViewExHeader(4, 0, AmazonFormsResources.AmazonAngeboteDetails_ListViewHeader_Einzelpreis, "fUnitPrice")
				{
					SqlAggregation = true,
					RoundHeader = true,
					RoundAnzahlStellen = 2
				},
				new cylatroListViewExHeader(5, 0, AmazonFormsResources.AmazonAngeboteDetails_ListViewHeader_Gesamtsumme, "fItemPrice")
				{
					RoundHeader = true,
					RoundAnzahlStellen = 2
				},
				new cylatroListViewExHeader(6, 0, AmazonFormsResources.AmazonAngeboteDetails_ListViewHeader_Verkaufskanal, "cSalesChannel"),
				new cylatroListViewExHeader(7, 0, AmazonFormsResources.AmazonAngeboteDetails_ListViewHeader_Anzahl, "nQuantityOrdered")
			});
			this.oBestellungpos = new cylatroPf_amazon_bestellungposList();
			// Reads all order positions for this SKU, newest purchase first, joined to the buyer
			// through the ASIN; when cItemName is null the article name from tArtikel with the
			// same article number is shown instead.
			this.oBestellungpos.fillListFromDB("\r\n\t\tDECLARE @MarketplaceId INT = (SELECT TOP 1 bp.nNodeID FROM tPf_amazon_bestellungpos bp WHERE bp.cSellerSKU = @cSellerSKU)\r\n\t\t\r\n\t\tSELECT *, (CASE WHEN cItemName IS NULL\r\n                            THEN (SELECT TOP 1 a.cName FROM tArtikel a WHERE a.cArtNr = cSellerSKU COLLATE DATABASE_DEFAULT)\r\n                            WHEN (SELECT TOP 1 a.cArtNr FROM tArtikel a WHERE a.cArtNr = cSellerSKU COLLATE DATABASE_DEFAULT) IS NULL\r\n                            THEN cItemName\r\n\t\t\t\t\t\t\tELSE cItemName END)  AS 'cItemName'\r\n  FROM   tPf_amazon_bestellungpos\r\n        LEFT JOIN (SELECT a.cANr AS 'cBuyer',\r\n                          b.cASIN\r\n                   FROM   tPf_amazon_bestellung a\r\n                          INNER JOIN tPf_amazon_bestellungpos b\r\n                             ON a.cBestellNr = b.cBestellNr COLLATE DATABASE_DEFAULT) bestellung\r\n          ON tPf_amazon_bestellungpos.cASIN = bestellung.cASIN COLLATE DATABASE_DEFAULT\r\nWHERE  cSellerSKU = @cSellerSKU COLLATE DATABASE_DEFAULT\r\nORDER  BY dPurchaseDate DESC \r\n\t\t", MissingPropertiesMode.Ignore, new pelriTix[]
			{
				new pelriTix("cSellerSKU", this.oAngebot.cSellerSKU)
			});
			this.ctrlBestelleingaenge.setDataObjectList(this.oBestellungpos, false);
			this.InitializeLocalizations();
			// Window caption and title bar get the same formatted text containing the Amazon item
			// name.
			this.Text = (this.TitleBarText.Text = string.Format(AmazonFormsResources.AmazonAngeboteDetails_Header_Und_Form_Text, this.oAngebot.cItemName));
			this.TitleBarText.Description = AmazonFormsResources.AmazonAngeboteDetails_Header_Description;
			this.ctrlArtikelnameAmazon.Text = this.oAngebot.cItemName;
			this.txtMarketplace.Text = this.oAngebot.GetMarktplatzName();
			this.txtAccountname.Text = this.oAngebot.GetAccountName();
			this.ctrlArtikelname.Text = this.oAngebot.Artikel.cName;
			this.ctrlSKU.Text = this.oAngebot.cSellerSKU;
			this.txtASIN.Text = this.oAngebot.cASIN1;
			this.ctrlBarcode.Text = this.oAngebot.Artikel.cBarcode;
			this.txtDatumHinzugefuegt.Text = this.oAngebot.dOpenDate.ToShortDateString();
			// Quantities and prices are rounded to two places away from zero, e.g. 2.125 becomes
			// 2.13, and amounts get the offer currency or the default currency appended.
			this.txtLagerbestand.Text = Math.Round(oAngebotExt.Artikel.LagerbestandEx.fVerfuegbar, 2, MidpointRounding.AwayFromZero).ToString();
			this.ctrlReserviert.Text = Math.Round(oAngebotExt.Artikel.LagerbestandEx.fReserviert, 2, MidpointRounding.AwayFromZero).ToString();
			this.ctrlPriceAmazon.Text = Math.Round(this.oAngebot.fPrice, 2, MidpointRounding.AwayFromZero).ToString() + " " + this.oAngebot.cWaehrung;
			this.ctrlQuantityAmazon.Text = this.oAngebot.nQuantity.ToString();
			this.txtShippingCharge.Text = Math.Round(this.oAngebotExt.fVersandkosten, 2, MidpointRounding.AwayFromZero).ToString() + " " + this.oAngebot.cWaehrung;
			this.ctrlWeight.Text = Math.Round(this.oAngebot.Artikel.fGewicht, 2, MidpointRounding.AwayFromZero).ToString();
			this.txtWholesaleprice.Text = Math.Round(this.oAngebot.Artikel.fVKBrutto, 2, MidpointRounding.AwayFromZero).ToString() + " " + cylatroWaehrung.getStdWaehrung().cName;
			this.ctrlBestandWawi.Text = Math.Round(oAngebotExt.Artikel.LagerbestandEx.fLagerbestand, 2, MidpointRounding.AwayFromZero).ToString();
			this.ctrlRemarks.Text = this.oAngebotExt.cConditionNote;
			this.ctrlFBAPriceCurrency.Text = this.oAngebot.cWaehrung;
			this.comboCurrencyMinPrice.Text = this.oAngebot.cWaehrung;
			// The purchase price is shown only when the current user has the
			// EinkaufspreiseAnzeigen right; otherwise the field shows the no-permission text.
			this.txtPkgWaehrung.Text = (Rechte.Instance.CheckRecht(BenutzerRecht.EinkaufspreiseAnzeigen) ? string.Format("{0} {1}", Math.Round(this.oAngebot.Artikel.fEKNetto, 2, MidpointRounding.AwayFromZero), cylatroWaehrung.getStdWaehrung().cName) : AmazonFormsResources.AmazonAngeboteDetails_Label_Keine_Berechtigung);
			this.txtRetailPrice.Text = Math.Round(this.oAngebot.Artikel.fUVP, 2, MidpointRounding.AwayFromZero).ToString() + " " + cylatroWaehrung.getStdWaehrung().cName;
			this.txtEigBestand.Text = this.oAngebot.Artikel.LagerbestandEx.fEigenerBestand.ToString();
			this.txtPuffer.Text = this.oAngebot.Artikel.nPuffer.ToString();
			this.txtBestellterBestand.Text = this.oAngebot.Artikel.BestellterBestand.ToString();
			// The snapshot is taken here, so it covers the text fields set above but none of the
			// combos, checkboxes and numeric fields filled below.
			this.initialState = this.getCurrentState();
			this.ctrlSteuercode.DataSource = cylatroPf_amazon_steuercodesList.FindAllWithEmptyLeadingElement();
			this.ctrlSteuercode.DisplayMember = lanvaFen.Reflection.PropertyAccessHelper<cylatroPf_amazon_steuercodes>.GetPropertyName<string>((cylatroPf_amazon_steuercodes p) => p.cName);
			// If no tax code matches kSteuercode, FirstOrDefault yields null and reading cName
			// throws; the empty catch then leaves the combo at its default selection.
			try
			{
				this.ctrlSteuercode.SelectedIndex = this.ctrlSteuercode.FindStringExact(cylatroPf_amazon_steuercodesList.FindBySteuercode(this.oAngebotExt.kSteuercode).FirstOrDefault<cylatroPf_amazon_steuercodes>().cName);
			}
			catch (Exception)
			{
			}
			cylatroPf_amazon_versandgruppenList list = cylatroPf_amazon_versandgruppenList.FindByUser(this.oAngebot.kUser);
			// A blank group with key 0 is put first so an offer without a shipping group can still
			// be shown and selected.
			list.Insert(0, new cylatroPf_amazon_versandgruppen
			{
				kAmazonVersandgruppe = 0,
				cName = ""
			});
			this.ctrlVersandgruppe.DataSource = list;
			this.ctrlVersandgruppe.DisplayMember = lanvaFen.Reflection.PropertyAccessHelper<cylatroPf_amazon_versandgruppen>.GetPropertyName<string>((cylatroPf_amazon_versandgruppen p) => p.cName);
			// Same fallback as for the tax code: an unknown shipping group key ends in the empty
			// catch and keeps the default selection.
			try
			{
				this.ctrlVersandgruppe.SelectedIndex = this.ctrlVersandgruppe.FindStringExact(cylatroPf_amazon_versandgruppenList.FindByAmazonVersandgruppe(this.oAngebotExt.kAmazonVersandgruppe).FirstOrDefault<cylatroPf_amazon_versandgruppen>().cName);
			}
			catch (Exception)
			{
			}
			this.cbB2BPS.Checked = this.oAngebotExt.nB2BPreiseSenden;
			// The stored net B2B price is turned into a gross price with the user's company and
			// the article's tax class, then rounded to two places.
			double b2bPriceNetto = AmazonAngebotsTools.GetB2bPriceNetto(this.oAngebotExt.cSellerSKU, this.oAngebotExt.kUser);
			double num = Math.Round((double)new Steuer().GibBruttopreis(this.User.kFirma, (decimal)b2bPriceNetto, this.oAngebot.Artikel.kSteuerklasse), 2, MidpointRounding.AwayFromZero);
			// A gross result below zero is shown as "not set"; otherwise the checkbox text carries
			// the amount with the default currency.
			this.cbB2BPS.Text = string.Format(AmazonFormsResources.AmazonAngeboteDetails_CheckBox_B2B_Preise_Senden_Nicht_Festgelegt_Oder_Preis, (num < 0.0) ? AmazonFormsResources.AmazonAngeboteDetails_CheckBox_B2B_Preise_Senden_Nicht_Festgelegt : string.Format("{0} {1}", num, cylatroWaehrung.getStdWaehrung().cName));
			if (!string.IsNullOrEmpty(this.xFBABestand.cFNSKU))
			{
				// The inventory date of the FBA data appears in the group title only for a user
				// with a positive key.
				if (this.User.kUser > 0)
				{
					this.groupFBA.Text = string.Format(AmazonFormsResources.AmazonAngeboteDetails_GroupBox_FBA_Informationen, this.User.dInventardatenFBA);
				}
				this.txtFNSKU.Text = this.xFBABestand.cFNSKU;
				this.txtVolume.Text = this.xFBABestand.fVolume.ToString("f2");
				this.txtQuantity.Text = this.xFBABestand.nQuantity.ToString();
				this.txtQuantityWarehouse.Text = this.xFBABestand.nQtyWarehouse.ToString();
				this.txtQuantityUnsellable.Text = this.xFBABestand.nQtyUnsellable.ToString();
				this.txtQuantityReserved.Text = this.xFBABestand.nQtyReserved.ToString();
				this.txtQuantityInboundWorking.Text = this.xFBABestand.nQtyInboundWorking.ToString();
				this.txtQuantityInboundShipped.Text = this.xFBABestand.nQtyInboundShipped.ToString();
				this.txtQuantityReceiving.Text = this.xFBABestand.nQtyReceiving.ToString();
				this.txtQuantityTotal.Text = this.xFBABestand.nQtyTotal.ToString();
			}
			else
			{
				this.groupFBA.Text = AmazonFormsResources.AmazonAngeboteDetails_GroupBox_FBA_Bestandsinformationen_Kein_FBA_Angebot;
			}
			// The extension price is shown with four decimals only when it is above zero;
			// otherwise numPrice keeps its designer value.
			if (this.oAngebotExt.fPreis > 0.0)
			{
				this.numPrice.Text = Math.Round(this.oAngebotExt.fPreis, 4, MidpointRounding.AwayFromZero).ToString();
			}
			string scalar2 = DB.getScalar("SELECT mAmazonTitel FROM tPf_amazon_angebot WITH (NOLOCK) WHERE cSellerSKU = @cSellerSKU and kUser =@kUser", new pelriTix[]
			{
				new pelriTix("@cSellerSKU", this.oAngebotExt.cSellerSKU),
				new pelriTix("@kUser", this.oAngebotExt.kUser)
			});
			if (!string.IsNullOrEmpty(scalar2))
			{
				this.txtOfferName.Text = scalar2;
			}
			// The TextChanged handler is attached after the stored title is written, so loading
			// the title does not raise it.
			this.txtOfferName.TextChanged += new EventHandler(this.txtOfferName_TextChanged);
			if (!string.IsNullOrEmpty(scalar))
			{
				// A shipping cost that rounds to -1 means shipping is being deleted; the label
				// says so and the charge field is cleared.
				if (Math.Round(this.oAngebotExt.fVersandkosten, 0) == -1.0)
				{
					this.lblFee.Text = AmazonFormsResources.AmazonAngeboteDetails_Label_Versand_Wird_Geloescht;
					this.txtShippingCharge.Text = "";
				}
				else if (this.oAngebotExt.dLetzteVersandAenderung.Year < 2010)
				{
					this.numFee.Text = Math.Round(this.oAngebotExt.fVersandkosten, 4, MidpointRounding.AwayFromZero).ToString();
				}
			}
			else
			{
				this.lblFee.Text = AmazonFormsResources.AmazonAngeboteDetails_Label_Kein_Exklusiver_Versand;
				this.txtShippingCharge.Text = "";
			}
			// Handling time trace: "3" parses and sets Value to 3; "-1" parses and clears the
			// text; a non-number leaves the raw text in place.
			this.numHandlingtime.Text = value;
			int num2;
			if (!string.IsNullOrEmpty(value) && int.TryParse(value, out num2))
			{
				if (num2 == -1)
				{
					this.numHandlingtime.Text = string.Empty;
				}
				else
				{
					this.numHandlingtime.Value = num2;
				}
			}
			// With an offer-specific preparation time the field is forced to the parsed value (0
			// if parsing fails) and disabled so it cannot be edited here.
			if (this.hasIndiviualPrepTime && this.User.nBearbeitungszeitAnpassen == miroDex.BearbeitungszeitAendernBeiBestand0.Bearbeitungszeit)
			{
				int value2;
				int.TryParse(value, out value2);
				this.numHandlingtime.Value = value2;
				this.numHandlingtime.Enabled = false;
			}
			// An empty field yields null, otherwise the whole-number Value, e.g. "-1" gives null
			// and "3" gives 3; this is the stored starting handling time.
			this.HandlingTime = ((string.IsNullOrEmpty(this.numHandlingtime.Text)) ? null : new int?((int)this.numHandlingtime.Value));
			if (!string.IsNullOrEmpty(this.oAngebotExt.GetStringOrDefault("dFutureDate", null)))
			{
				// A restock date still in the future preselects rbDONT_DO_WITH; if the date cannot
				// be assigned to the picker, that choice is undone.
				if (this.oAngebotExt.dRestockDate > DateTime.Now)
				{
					this.rbDONT_DO_WITH.Checked = true;
				}
				try
				{
					this.dtFutureDate.Value = this.oAngebotExt.dRestockDate;
				}
				catch (Exception)
				{
					this.rbDONT_DO_WITH.Checked = false;
				}
			}
			this.comboCurrency.Text = this.oAngebot.cWaehrung;
			// A stored sale start turns the sale checkbox on; a start date the picker rejects
			// turns it back off, while a rejected end date is ignored.
			if (!string.IsNullOrEmpty(this.oAngebotExt.GetStringOrDefault("dSaleStart", null)))
			{
				this.cbSale.Checked = true;
				this.txtPrice.Text = this.oAngebotExt.fSalePrice.ToString();
				try
				{
					this.dtSaleStart.Value = this.oAngebotExt.dSaleStart;
				}
				catch (Exception)
				{
					this.cbSale.Checked = false;
				}
				try
				{
					this.dtSaleEnd.Value = this.oAngebotExt.dSaleEnd;
				}
				catch (Exception)
				{
				}
			}
			// Competitor price, shipping and seller data are shown only when a first-seller price
			// above zero is stored.
			if (this.oAngebotExt.fPreisSeller1 > 0.0)
			{
				this.txtPreisSeller2.Text = Math.Round(this.oAngebotExt.fPreisSeller1, 2, MidpointRounding.AwayFromZero).ToString() + " " + this.oAngebot.cWaehrung;
				this.txtVersandSeller2.Text = Math.Round(this.oAngebotExt.fVersandSeller1, 2, MidpointRounding.AwayFromZero).ToString() + " " + this.oAngebot.cWaehrung;
				this.ctrlSellerLocation.Text = this.oAngebotExt.dSellerdaten.ToString();
			}
			// Index 0 of each fluctuation combo is the offer currency and index 1 is percent, so
			// the stored flag 0 selects currency and any other value selects percent.
			this.comboFluctuations.Items.Add(new cylatroComboBoxItem(this.oAngebot.cWaehrung, "euro.ico"));
			this.comboFluctuations.Items.Add(new cylatroComboBoxItem("%", "percentage.ico"));
			if (this.oAngebotExt.nIstAPAPreisabstandProzentual == 0)
			{
				this.comboFluctuations.SelectedIndex = 0;
			}
			else
			{
				this.comboFluctuations.SelectedIndex = 1;
			}
			this.comboFBAFluktuation.Items.Add(new cylatroComboBoxItem(this.oAngebot.cWaehrung, "euro.ico"));
			this.comboFBAFluktuation.Items.Add(new cylatroComboBoxItem("%", "percentage.ico"));
			if (this.oAngebotExt.nIstAPAPreisabstandFBAProzentual == 0)
			{
				this.comboFBAFluktuation.SelectedIndex = 0;
			}
			else
			{
				this.comboFBAFluktuation.SelectedIndex = 1;
			}
			this.cbPlanungsbereich.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.Buchungen);
			// Both selections are set before their handlers are attached, so filling the combos
			// does not trigger cbPlanungsbereich_SelectedIndexChanged.
			this.cbPlanungsbereich.SelectedIndex = 0;
			this.cbPlanungsbereich.SelectedIndexChanged += this.cbPlanungsbereich_SelectedIndexChanged;
			this.cbZeitspanne.Items.Add(new cylatroComboBoxItem(AmazonFormsResources.AmazonAngeboteDetails_ComboBoxItem_Gesamter_Zeitraum, "euro.ico"));
			this.cbZeitspanne.Items.Add(new cylatroComboBoxItem(AmazonFormsResources.AmazonAngeboteDetails_ComboBoxItem_Letzten_365_Tage, "percentage.ico"));
			this.cbZeitspanne.Items.Add(new cylatroComboBoxItem(AmazonFormsResources.AmazonAngeboteDetails_ComboBoxItem_Letzten_30_Tage, "clocknotfalse.ico"));
			this.cbZeitspanne.Items.Add(new cylatroComboBoxItem(AmazonFormsResources.AmazonAngeboteDetails_ComboBoxItem_Letzten_7_Tage, "clocknottrue.ico"));
			this.cbZeitspanne.SelectedIndex = 0;
			// Time span and planning area share one handler, so changing either reloads through
			// the same code.
			this.cbZeitspanne.SelectedIndexChanged += this.cbPlanungsbereich_SelectedIndexChanged;
			this.txtMinPrice.Text = Math.Round(this.oAngebotExt.fAPAMinPreis, 4, MidpointRounding.AwayFromZero).ToString();
			this.txtMaxPrice.Text = Math.Round(this.oAngebotExt.fAPAMaxPreis, 4, MidpointRounding.AwayFromZero).ToString();
			this.txtFluctuationsBetweenSellers.Text = Math.Round(this.oAngebotExt.fAPAPreisabstand, 4, MidpointRounding.AwayFromZero).ToString();
			this.txtFBAFluktuation.Text = Math.Round(this.oAngebotExt.fAPAPreisabstandFBA, 4, MidpointRounding.AwayFromZero).ToString();
			// Both calls are made with null sender and arguments, so they run their logic once
			// here without a real event.
			this.fillRepricingDataPrices(null, null);
			this.toggleCheckBox(null, null);
			// The three repricing fields are written again after those calls, so with repricing on
			// for the user and the offer they show the stored values whatever the calls left
			// there.
			if (this.oAngebot.User.nRepricing > 0 && this.oAngebotExt.nAPANutzen == 1)
			{
				this.txtMinPrice.Text = Math.Round(this.oAngebotExt.fAPAMinPreis, 4, MidpointRounding.AwayFromZero).ToString();
				this.txtMaxPrice.Text = Math.Round(this.oAngebotExt.fAPAMaxPreis, 4, MidpointRounding.AwayFromZero).ToString();
				this.txtFluctuationsBetweenSellers.Text = Math.Round(this.oAngebotExt.fAPAPreisabstand, 4, MidpointRounding.AwayFromZero).ToString();
			}
			// Stores the sale state as it stands after loading so later code can tell whether the
			// user changed it.
			this.lastSaleActive = this.cbSale.Checked;
			// The tax-code dropdown handler is attached last, after the combo has its data source
			// and selection.
			this.ctrlSteuercode.DropDown += this.CtrlSteuercode_DropDown;
			this.TitleBarText.HelpUrl = "Marktplatzverwaltung/Amazon/Amazon_Angebotsdetails";
		}

		private cylatroPf_amazon_angebot oAngebot;

		private cylatroPf_amazon_angebot_ext oAngebotExt;

		/// <summary>
		/// Order positions of this SKU, bound to ctrlBestelleingaenge.
		/// </summary>
		private cylatroPf_amazon_bestellungposList oBestellungpos;

		/// <summary>
		/// FBA stock row for this SKU and user; its cFNSKU decides whether FBA details are shown.
		/// </summary>
		private cylatroPf_amazon_angebot_fba xFBABestand;

		/// <summary>
		/// True when the extension record has a non-empty dEigeneBearbeitungszeitAktiv; together
		/// with the user setting it locks the handling-time field.
		/// </summary>
		private bool hasIndiviualPrepTime;

		/// <summary>
		/// Handling time as loaded, or null when the field is empty, including the stored value -1.
		/// </summary>
		private int? HandlingTime;

		private bool lastSaleActive;

		/// <summary>
		/// Built from the extension's kUser; supplies the handling-time setting, the company for
		/// tax and the FBA inventory date.
		/// </summary>
		private miroDex User;
	}
}
