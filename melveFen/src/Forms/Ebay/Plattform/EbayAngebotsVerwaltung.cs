/*
 * A partial WinForms user control for viewing eBay listings, holding the list view, its filter
 * controls and the eBay account and marketplace choosers. Filter combos feed typed properties such
 * as the selected site or user, where index 0 means all entries. Context actions are wired through
 * handler factories that first check the list view's selection, so each action receives only rows
 * that pass an optional selector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes;
using prireTec;
using talteNor;
using privaNix;

namespace melveFen.Forms.Ebay.Plattform
{
    public partial class EbayAngebotsVerwaltung : cylatroUserControl
    {
		public const int nKeyKategorieToShowAll = 0;

		#region Filter

		const string cAnschauen    = "&Anschauen";
		const string EbayKontoWechseln    = "eBay-Konto wechseln";

		private EbayHelper.Mode oMode;

		private EbayHelper.HeaderHelper oHeaderHelper;

		readonly ToolStripMenuItem toolStripMenuItemNeueKategorieZuweisen;

		#region Abonnements

		private ToolStripMenuItem toolStripMenuItemChangeEbayUserProfiles;
		#endregion

		#endregion

		DateTime? dtPrevious                         = null;

		const string SandBox = "Sandbox";

		private IContainer components;
		private DateTimePicker dtp;
		private cylatroTextBox tbAngebotsTitel;
		private cylatroTextBox tbAngebotsArtikelNummer;
		private cylatroTextBox tbEbayName;
		private talteNor.cylatroListViewEx.cylatroListViewEx lv;
		private Label lblAnzahl;
		private Button btnDateTimePickerForward;
		private Button btnDateTimePickerBackward;
		private cylatroIconButton btnHelp;
		private cylatroIconButton btnFilterLoesen;
		private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbEbayKonto;
		private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbFilter1;
		private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbEbayMarktplatz;
		private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbFilter2;
		private GroupBox gbAngebotsfehler;
		private TextBox tbAngebotsfehler;

		/// <summary>
		/// A null selection yields null, and a value of another type throws InvalidCastException.
		/// </summary>
		private prireTec.classes.solsaTec.cylatroEbay_xx_sites SelectedEbaySite
		{
			get
			{
				return (prireTec.classes.solsaTec.cylatroEbay_xx_sites)cmbEbayMarktplatz.SelectedValueObject;
			}
		}

		/// <summary>
		/// Builds a click handler for actions on a single row. With no selection it shows the
		/// no-row message and stops. Otherwise it uses only the first selected object, so extra
		/// selected rows are ignored. The selector can cancel silently, and the cast to T throws if
		/// the row is not a T.
		/// </summary>
		private EventHandler getSingleSelectedCylatroObjectEventHandler<T>(System.Action<T> oAction, Func<object, bool> selector = null) where T : cylatroObject
		{
			return (sender, e) =>
			{
				if (lv.SelectedCYLATROObjects.Count == 0)
				{
					messageNoRowSelected();
					return;
				}

				var oCylatroObject = lv.SelectedCYLATROObjects[0];

				if (selector != null && !selector(oCylatroObject))
				{
					return;
				}

				oAction((T)oCylatroObject);
			};
		}

		/// <summary>
		/// Unlike the single-row variant, if the selector rejects every row, oAction still runs
		/// with an empty sequence.
		/// </summary>
		private EventHandler getMultipleSelectedCylatroObjectsEventHandler<T>(System.Action<IEnumerable<T>> oAction, Func<object, bool> selector = null) where T : cylatroObject
		{
			return (sender, e) =>
			{
				if (lv.SelectedCYLATROObjects.Count == 0)
				{
					messageNoRowSelected();
					return;
				}

				var oCylatroObjects = (IEnumerable<object>) lv.SelectedCYLATROObjects;

				if (selector != null)
				{
					// Where and Cast are deferred, so filtering and casting happen only as oAction
					// enumerates.
					oCylatroObjects = oCylatroObjects.Where(selector);
				}

				oAction(oCylatroObjects.Cast<T>());
			};
		}

		private Button btn8;
		private Button btn9;
		private Button btn1;
		private Button btn2;
		private Button btn3;
		private Button btn4;
		private Button btn5;
		private Button btn6;
		private Button btn7;

		private prireTec.classes.solsaTec.cylatroEbay_user SelectedEbayUser
		{
			get
			{
				return (prireTec.classes.solsaTec.cylatroEbay_user)cmbEbayKonto.SelectedValueObject;
			}
		}

		/// <summary>
		/// Index 0 is the catch-all entry, so choosing it lifts the marketplace restriction.
		/// </summary>
		private bool AlleEbayMarktplaetze => cmbEbayMarktplatz.SelectedIndex == 0;

		private bool AlleEbayBenutzer => cmbEbayKonto.SelectedIndex == 0;
	}
}
