/*
 * A Windows Forms list of orders. The constructor fills an order-type filter combo box and two
 * more filter combo boxes, and it keeps, for each of those two, a dictionary from filter value to
 * the item's index. Lookup combo boxes for shipping method, payment method and country are set up
 * through Init, and the WMS-related controls are shown only with the WMS license. Then the main
 * list view gets its ID, loses editing on double-click if the user lacks permission, and receives
 * its column headers and colour legend from Header_Zuweisen. That call has to come last, because
 * the colour entries read the ID already set on the list view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using cylatroConnector;
using privaNix;
using privaNix.Helper;
using privaNix.Helper.DataSetConverter;
using privaNix.Helper.Extensions;
using privaNix.InputControl.cylatroComboBoxExBasic;
using talteNor.cylatroListViewEx;
using talteNor.cylatroListViewEx.ComboBoxDataSet;
using talteNor.cylatroListViewEx.Filter;
using talteNorWPF.cylatroSQLDatenbankEbene;
using melveFen.Classes;
using melveFen.Classes.BatchQT;
using melveFen.Classes.License;
using melveFen.Forms.Artikel;
using melveFen.Forms.Kunden;
using melveFen.Forms.Verkauf.Angebote;
using melveFen.Forms.Verkauf.Auftraege;
using melveFen.Forms.Verkauf.Rechnungen;
using melveFen.Forms.Versand.Datev;
using melveFen.LocalForms.BestandsAendern;
using melveFen.Threads;
using melveFen.Winform_Helper;
using melveFen.Forms.Versand.WMS;
using melveFen.PrintForms.PrintForms;
using prireTec;
using prireTec.classes;
using prireTec.classes.Models;
using prireTec.classes.Models.Kampagne;
using prireTec.Helper;
using lormeDor;
using mellaRel.Containers;
using mellaRel.EnumExtension;
using mellaRel.cylatroListViewEx;
using mellaRel.SQLBuilder;
using mellaRel.StructsAndEnums;
using mellaRel.Workflows.Classes.Main.TemplateEngine.VariableHandler;
using Convert = System.Convert;
using Timer = System.Windows.Forms.Timer;

namespace melveFen.Forms.Versand
{
	public partial class Auftragsliste : talteNor.cylatroForm.cylatroForm, talteNor.cylatroForm.IRefreshAble
	{
		#region "Init Methoden"

		public Auftragsliste()
		{
		    #region AutoGenerierte Variablen Initialisierung

		    // Both dictionaries have to exist before the Items.Add calls below, because each Add
		    // result is stored in them at once.
		    FE1MHWYOFH = new Dictionary<ZusatzinfoFilter, int>();
		    VVPMwZmLl5 = new Dictionary<WMSFreigabeFilter, int>();
		    TcHMm9Xkgv = true;

		    #endregion AutoGenerierte Variablen Initialisierung

		    // Every control reference after this point needs the designer-created controls, so no
		    // field access may move above this call.
		    InitializeComponent();

		    IyxMBTJifg.Visible = Handler.HasLicense(Config.Applications.APP_WMS);

		    // The list's help link comes from the language-specific article ID for the order-list
		    // manual entry.
		    YA22zL5tqx.HelpURL = LanguageTools.GetLangArticleID(cylatroListView_Manual_Frm.Auftragsliste);

			// The wait cursor is set here and is not reset anywhere in this constructor.
			Cursor.Current = Cursors.WaitCursor;

			// Nine order-type entries are added in a fixed order, each carrying its
			// AuftragslisteType value. Unlike the two filters below, no index map is kept and no
			// initial selection is made here.
			vTwMCaxsyF.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.bwBfclkuDWzSmRxQJiq), AuftragslisteType.Alle));
			vTwMCaxsyF.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.JkHa0Eot9d2oh275npb), AuftragslisteType.KategorieLieferbar));
			vTwMCaxsyF.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.BZdVueOcxA71MMEB0v6), AuftragslisteType.KomplettLieferbar));
			vTwMCaxsyF.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.URss6v3EKhS3TPGWcMx), AuftragslisteType.Teillieferbar));
			vTwMCaxsyF.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.bxGPFfOg0olIMycgCGq), AuftragslisteType.DropshippingMoeglich));
			vTwMCaxsyF.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.dRLfv4tFypIWixtZVPI), AuftragslisteType.KategorieNichtLieferbar));
			vTwMCaxsyF.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.xjsfaQGtteadY1b8o10), AuftragslisteType.ZahlungErforderlich));
			vTwMCaxsyF.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.YMGMGEgyRFtyu6BrkxP), AuftragslisteType.NichtLieferbar));
			vTwMCaxsyF.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.xG4ErVaEvj5fPxRn9oq), AuftragslisteType.EinkaufErforderlich));

			// Items.Add returns the index of the new item, and the dictionary remembers it per
			// filter value. On an empty combo box, Alle maps to 0, MitZusatzinfos to 1 and
			// OhneZusatzinfos to 2.
			FE1MHWYOFH.Add(ZusatzinfoFilter.Alle, MPEM5XLJgj.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.zP86oH6zcr0uSjQ5XMa), ZusatzinfoFilter.Alle)));
			FE1MHWYOFH.Add(ZusatzinfoFilter.MitZusatzinfos, MPEM5XLJgj.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.OVpho1JN7zlvnKgiypO), ZusatzinfoFilter.MitZusatzinfos)));
			FE1MHWYOFH.Add(ZusatzinfoFilter.OhneZusatzinfos, MPEM5XLJgj.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.ES7mLjTCyZ7mwwIMrZg), ZusatzinfoFilter.OhneZusatzinfos)));

			// The handler is detached while index 0 is chosen, so the filter event does not fire
			// during construction, and then it is attached again.
			MPEM5XLJgj.SelectedIndexChanged -= cbZusatzinfo_SelectedIndexChanged;
			MPEM5XLJgj.SelectedIndex = 0;
			MPEM5XLJgj.SelectedIndexChanged += cbZusatzinfo_SelectedIndexChanged;
		    // The extra-info filter is shown only with the WMS license, like the WMS release
		    // filter and IyxMBTJifg.
		    MPEM5XLJgj.Visible = Handler.HasLicense(Config.Applications.APP_WMS);
            

			// The same index-mapping pattern as the extra-info filter, here for the three WMS
			// release states.
			VVPMwZmLl5.Add(WMSFreigabeFilter.Alle, a1nM0QbI2Y.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.jZp4GDTlfXsIonjMM6Q), WMSFreigabeFilter.Alle)));
			VVPMwZmLl5.Add(WMSFreigabeFilter.MitWMSFreigabe, a1nM0QbI2Y.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.CYE7c7mUx9EdqxgxIcm), WMSFreigabeFilter.MitWMSFreigabe)));
			VVPMwZmLl5.Add(WMSFreigabeFilter.OhneWMSFreigabe, a1nM0QbI2Y.Items.Add(new cylatroComboBoxItem(LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.OPsOJ7o6WIAsFIai60g), WMSFreigabeFilter.OhneWMSFreigabe)));

			// The detach, select, reattach steps keep construction from running
			// cbWMSFreigabe_SelectedIndexChanged.
			a1nM0QbI2Y.SelectedIndexChanged -= cbWMSFreigabe_SelectedIndexChanged;
			a1nM0QbI2Y.SelectedIndex = 0;
			a1nM0QbI2Y.SelectedIndexChanged += cbWMSFreigabe_SelectedIndexChanged;

            a1nM0QbI2Y.Visible = Handler.HasLicense(Config.Applications.APP_WMS);
			IyxMBTJifg.Visible = Handler.HasLicense(Config.Applications.APP_WMS);
            
			// Each lookup combo box is filled from its ComboBoxSelect source with a localized
			// first entry. Index 0 is selected before the change handler is attached, so the
			// starting selection raises no handler.
			JkxMQroe6C.Init(ComboBoxSelect.ekey_versandart, true, null, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.wfK3cN3Dis3IZ95c7PG), null, false, null);
			JkxMQroe6C.SelectedIndex = 0;
			JkxMQroe6C.SelectedIndexChanged += cbVersandart_SelectedIndexChanged;

			vXLMFkAXQc.Init(ComboBoxSelect.ekey_zahlweise, true, null, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.KF0Mv9IY2ioTgoZ6FQT), null, false, null);
			vXLMFkAXQc.SelectedIndex = 0;
			vXLMFkAXQc.SelectedIndexChanged += cbZahlungsart_SelectedIndexChanged;

			KcoMDFx4cA.Init(ComboBoxSelect.countries, true, null, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.XyOAhOqtzHjXAhkN1Ti), null, false, null);
			KcoMDFx4cA.SelectedIndex = 0;
			KcoMDFx4cA.SelectedIndexChanged += cbLand_SelectedIndexChanged;

			// The date control starts at the current date and time.
			Vb7Mxnkm0p.ValueSelected = DateTime.Now;

			// The ID has to be set before Header_Zuweisen, because the colour entry built there
			// passes GkVM8ksdXy.ListViewID.
			GkVM8ksdXy.ListViewID = 268;

			// Without permission to edit articles, double-clicking a row does nothing and
			// dOvMcHJJBx is disabled. Removing a handler that is not attached has no effect, so
			// this is harmless either way.
			if (!cylatroRechteVerwaltung.DarfArtikelBearbeiten)
			{
				GkVM8ksdXy.MouseDoubleClick -= lvAuftraege_MouseDoubleClick;
				dOvMcHJJBx.Enabled = false;
			}

			// The settings column is switched off on both list views.
			YA22zL5tqx.SettingsColumnAvailable = SettingsColumn.Off;
			GkVM8ksdXy.SettingsColumnAvailable = SettingsColumn.Off;

			// setListView runs after the ID and the permission setup, and before the headers are
			// assigned.
			setListView();
			Header_Zuweisen();
        }

		#endregion

		#region "Hilferoutinen"

		/// <summary>
		/// Header Initialisierung
		/// </summary>
		private void Header_Zuweisen()
		{
			// The first two numbers of each header run in step, with the second one less than the
			// first. Columns 1 to 13 are always present. Float columns are rounded to four decimal
			// places, and several of them get a width of 150.
			var headers = new List<cylatroListViewExHeader>
				{
                   new cylatroListViewExHeader(1, 0, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.x6dwyuOG4vgdX8PQFGA), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.EYD4UH0AM0fzV29QyPn)),
                   new cylatroListViewExHeader(2, 1, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.HsKUXBpHv5AzVAmVehE), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.ULDXgEnMisxb63mbI0X)){Size = 150},
				  new cylatroListViewExHeader(3, 2, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.NfsPcVQHI7Rx3XxOmFt), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.mtNdxg9eJFZtTS0W2SM)){SQLDbType = SqlDbType.Float, RoundHeader = true, RoundAnzahlStellen = 4, Size = 150},
				  new cylatroListViewExHeader(4, 3, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.WT5JOtI3Nb18TOTFIE1), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.uayEq21qY6T2pwIYW9y)){SQLDbType = SqlDbType.Float, RoundHeader = true, RoundAnzahlStellen = 4, Size = 150},
				  new cylatroListViewExHeader(5, 4, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.aCEfUi1z40vVProBTgq), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.CqlvVHzHkDraderioAKVJTaQ)){SQLDbType = SqlDbType.Float, RoundHeader = true, RoundAnzahlStellen = 4, Size = 150},
				  new cylatroListViewExHeader(6, 5, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.APuLSSlbS2ocsawLrJg), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.hTBSNO2wIA939NEubkg)){SQLDbType = SqlDbType.Float, RoundHeader = true, RoundAnzahlStellen = 4, Size = 150},
				  new cylatroListViewExHeader(7, 6, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.ZG57bgY4tDXtmkS4I0F), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.G4AWnFBI9pyx8kGaBet)){Size = 150},
				  new cylatroListViewExHeader(8, 7, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.DY0yPHTK4QnGZa1xwwW), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.Ejlzy90QYlVLOVFftxA)),
				  new cylatroListViewExHeader(9, 8, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.gDQFtR1wE4lheh7Sz54), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.dERnVqAnhZOQZDTyxdm)),
				  new cylatroListViewExHeader(10, 9, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.khVz0EPH2ZaVFJ5l39e), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.bquD60aQHYYvmhf1OI6)),
				  new cylatroListViewExHeader(11, 10, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.WV63wqjneINabuhwG8y), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.opFummXd6xNUMZSYpOv)),
				  new cylatroListViewExHeader(12, 11, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.POR9YO8lw5HyPoI95rN), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.rZSJ7AwL34HRPBV16aA)){SQLDbType = SqlDbType.Float, RoundHeader = true, RoundAnzahlStellen = 4, Size = 150},
				  new cylatroListViewExHeader(13, 12, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.WhiXey76vD7P22ckMyE), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.icIbOL7pggvoOD8Fnkl)){SQLDbType = SqlDbType.Float, RoundHeader = true, RoundAnzahlStellen = 4, Size = 150}
			    };


		    // With the WMS license, two Decimal columns, 14 and 15, are appended and rounded to
		    // four places. So the list shows 13 columns without the license and 15 with it.
		    if(Handler.HasLicense(Config.Applications.APP_WMS))
		    {
		        headers.Add(new cylatroListViewExHeader(14, 13, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.DMlWxiSNxQRLVljCp9l), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.LKT4V7MmwpcAAf9bChW)){SQLDbType = SqlDbType.Decimal, RoundHeader = true, RoundAnzahlStellen = 4});
                headers.Add(new cylatroListViewExHeader(15, 14, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.ybikcVdvUW3tI1fFYAX), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.GhTtAP0G34XHeRHW2Ef)){SQLDbType = SqlDbType.Decimal, RoundHeader = true, RoundAnzahlStellen = 4});
            }

			// All headers, including the optional WMS ones, have to be in the list before this
			// single call hands them to the list view.
			GkVM8ksdXy.setListViewHeader(headers);

			// One colour group is built for this list view's ID. Its four shades are added below
			// before the group is handed to the list view.
			var colors = new List<cylatroListViewExColor>
							     {
								     new cylatroListViewExColor(1, 0, GkVM8ksdXy.ListViewID, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.R6Bmmg7fA4hBSda6i8f), "", LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.FueB4VHibP5UCy48mw5))
							     };

			// The sub-colours are numbered 1 to 4: white, light green, red and light yellow. Each
			// has its own two localized texts.
			colors[0].lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.White, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.VyU22CTki4MuB7WWOzU), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.PnQ4uBlLgXOh6ucQtWR)));
			colors[0].lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.LightGreen, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.pwY7qijgZdvfmvb9Eus), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.tGeSnNRa4yr59PT3qRY)));
			colors[0].lSubColors.Add(new cylatroListViewExSubColorObject(3, Color.Red, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.lFdzpxI6mSRk1PC6vKs), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.v3LADhBW23gIGdU2CXq)));
			colors[0].lSubColors.Add(new cylatroListViewExSubColorObject(4, Color.LightYellow, LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.rNNCWrOJnPlXTzhlzoI), LangClassAutoGen.Get(kS5QFPE8YC0F1yGv15k.r7j88n8fwQnZmSOzf4v)));

			// The colour list is passed only after all four sub-colours have been added to its
			// single entry.
			GkVM8ksdXy.setListViewColors(colors);
		}
		#endregion
	}
}
