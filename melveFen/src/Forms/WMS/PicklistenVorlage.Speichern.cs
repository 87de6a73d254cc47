/*
 * Copies the state of the pick list template form's controls onto a template object and saves it,
 * together with its box, order filter and advanced filter rows. Scalar settings come first; most
 * are gated by a checkbox and store 0 when it is unchecked. Multi-select lists become
 * comma-separated strings. Existing box and country rows for the current key are then deleted, and
 * the template is either updated in place or inserted as a new record. Filter rows are written
 * last because they use the key the template holds after saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Classes.WMS;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using lormeDor;
using lanvaFen;
using lanvaFen.Classes;

namespace melveFen.Forms.WMS
{
  public partial class PicklistenVorlage : cylatroForm
  {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Speichern(cylatroPicklistevorlage vorlage, int nSpeicherModus)
    {
      // Every save stamps the logged-in user and the local current time, so both are overwritten
      // even when an existing template is updated.
      vorlage.kBenutzer  = BenutzerManager.Current.kAngemeldeterBenutzer;
      vorlage.dAngelegt  = DateTime.Now;
      vorlage.kWarenlager = this.lWarenlagerVorlage.SelectedPKInteger;
      vorlage.cName       = this.txtName.Text;
      vorlage.cKommentar  = this.txtKommentar.Text;
      // The save mode is stored as the template flag; it also decides later whether the record is
      // updated or inserted.
      vorlage.nIstVorlage = (short) nSpeicherModus;
      // The order count only applies when the day-range checkbox is ticked; otherwise 0 is stored.
      vorlage.nAnzahlBestellungen      = this.cbKundenbestellungAnzahlDayRange.Checked ? (int) this.nudAnzahlBestellungenTage.Value : 0;
      vorlage.nAnzahlArtikelAuftragMin = (int) this.nudAnzahlArtikelMin.Value;
      // A maximum of exactly 1000 is replaced by the control's own Maximum, so that value acts as
      // "no upper limit" rather than a literal 1000.
      vorlage.nAnzahlArtikelAuftragMax = (int) this.nudAnzahlArtikelMax.Value == 1000
                                           ? (int) this.nudAnzahlArtikelMax.Maximum
                                           : (int) this.nudAnzahlArtikelMax.Value;
      vorlage.nNichtBezahltAutomatischAufVorkommi   = this.cbNichtBezahltAutomatischVorkommissionieren.Checked ? 1 : 0;
      vorlage.nNichtBezahltVorkommissionieren        = this.rbNichtBezahltVorkommissioneren.Checked ? 1 : 0;
      // Options tied to hidden controls store 0 even if the hidden checkbox is still checked.
      vorlage.nBoxenNurGanzeStuecklistenAufPL        = this.cbBoxenNurGanzeStuecklistenAufPL.Checked && this.cbBoxenNurGanzeStuecklistenAufPL.Visible ? 1 : 0;
      vorlage.nPlatzPrioBeruecksichtigen     = this.cbPlatzprioBeruecksichtigen.Checked ? 1 : 0;
      vorlage.nMobileAppPicklistenVorlage    = this.cbMobileAppPicklistenVorlage.Checked && this.cbMobileAppPicklistenVorlage.Visible ? 1 : 0;
      vorlage.nWEPlatzReservieren            = (short) (this.cbWEPlatzzuweisungBeiWE.Checked ? 1 : 0);
      vorlage.nRetourenplatzReservieren      = (short) (this.cbRetourenPlatzreservierung.Checked ? 1 : 0);
      vorlage.nSortenrein                    = (short) (this.cbSortenrein.Checked ? 1 : 0);
      vorlage.nStuecklisteVonGleichenPlatz   = (short) (this.cbStueckliste.Checked ? 1 : 0);
      // This sub-option is only kept when the parent bill-of-materials checkbox is ticked;
      // otherwise it is forced to 0.
      vorlage.nStuecklisteNurWennAlleAufPlatz =
        this.cbStueckliste.Checked ? (this.cbStuecklistenUebergreifendVomGleichenPlatz.Checked ? 1 : 0) : 0;
      vorlage.nLadenlokalEinbeziehen = (short) (this.cbLadenLokalEinbeziehen.Checked ? 1 : 0);
      vorlage.nMaxAnzahlArtikel      = this.cbMaxAnzahlArtikel.Checked ? (int) this.nudMaxAnzahlArtikel.Value : 0;

      // The rolling picking cart is always cleared on save, whatever it held before.
      vorlage.kRollendeKommissionierungPickwagen = 0;
      vorlage.nAngebrocheneBoxenImmerVervollstaendigen =
        this.cbBrokenBoxes.Checked && this.cbBrokenBoxes.Visible ? 1 : 0;
      short result;
      // If the selected item's value does not parse as a short, the assignment is skipped and the
      // template keeps its previous sort order; the same applies to order type and best-before
      // handling below.
      if (short.TryParse(((cylatroComboBoxFilterItem) this.cbSortierung.SelectedItem).Value, out result))
        vorlage.nSortierung = (int) result;
      short num;
      if (short.TryParse(((cylatroComboBoxFilterItem) this.cbAuftragsArt.SelectedItem).Value, out num))
        vorlage.nAuftragsArt = (cylatroPicklistevorlageBase.AuftragsArt) (int) num;
      short mhdHandling;
      if (short.TryParse(((cylatroComboBoxFilterItem) this.cbMHDHandling.SelectedItem).Value, out mhdHandling))
        vorlage.nMHDHandling = (cylatroPicklistevorlageBase.MHDHandling) mhdHandling;
      short pickart;
      // A failed parse leaves pickart at 0, which selects case 0 below. Any value other than 0, 1
      // or 2 leaves both flags unchanged.
      short.TryParse(((cylatroComboBoxFilterItem) this.cbPickart.SelectedItem).Value, out pickart);
      switch (pickart)
      {
        case 1:
          vorlage.nEinArtikelPickliste = 1;
          vorlage.nMobilerPacktisch    = 0;
          break;
        case 2:
          vorlage.nEinArtikelPickliste = 1;
          vorlage.nMobilerPacktisch    = 1;
          break;
        case 0:
          vorlage.nEinArtikelPickliste = 0;
          vorlage.nMobilerPacktisch    = 0;
          break;
      }

      // When the weight checkbox is unticked, both bounds are stored as 0.0; price, volume and
      // article dimension ranges below follow the same rule.
      vorlage.fGewichtVon          = this.cbGewicht.Checked ? Convert.ToDouble(this.txGewichtVon.Value) : 0.0;
      vorlage.fGewichtBis          = this.cbGewicht.Checked ? Convert.ToDouble(this.numericUpDown6.Value) : 0.0;
      vorlage.fPreisAuftragMax     = this.cbTotal.Checked ? Convert.ToDouble(this.nudPreisMax.Value) : 0.0;
      vorlage.fPreisAuftragMin     = this.cbTotal.Checked ? Convert.ToDouble(this.nudPreisMin.Value) : 0.0;
      vorlage.nAuftragsVolumenVon  = this.cbVolume.Checked ? (int) this.nudVolumenVon.Value : 0;
      vorlage.nAuftragsVolumenBis  = this.cbVolume.Checked ? (int) this.nudMaximumVolume.Value : 0;
      // Excluding orders without volume only counts when the volume filter is active.
      vorlage.nOhneVolumenAusschliessen =
        this.cbVolume.Checked ? (this.rbWithVolumeExcludeEmptyVolume.Checked ? 1 : 0) : 0;
      vorlage.nArtikelBreiteBis = this.cbArtikelBreite.Checked ? (int) this.nudArtikelbreiteBis.Value : 0;
      vorlage.nArtikelBreiteVon = this.cbArtikelBreite.Checked ? (int) this.nudArtikelbreiteVon.Value : 0;
      vorlage.nArtikelHoeheBis  = this.cbArtikelHoehe.Checked ? (int) this.nudArtikelhoeheBis.Value : 0;
      vorlage.nArtikelHoeheVon  = this.cbArtikelHoehe.Checked ? (int) this.nudArtikelhoeheVon.Value : 0;
      vorlage.nArtikelLaengeBis = this.cbArtikelLaenge.Checked ? (int) this.nudArtikelLängeBis.Value : 0;
      vorlage.nArtikelLaengeVon = this.cbArtikelLaenge.Checked ? (int) this.nudArtikelLängeVon.Value : 0;
      // Direct packing also requires the checkbox to be enabled, not just checked.
      vorlage.nDirektVerpacken =
        this.cbDirektVerpacken.Checked && this.cbDirektVerpacken.Enabled ? 1 : 0;
      // The minimum shelf life is only stored when its checkbox is both visible and checked.
      vorlage.nMHDMinHaltbarkeit = this.cbMHDMinHaltbarkeit.Visible && this.cbMHDMinHaltbarkeit.Checked
                                     ? (int) this.nudMHDMinHaltbarkeit.Value
                                     : 0;
      // The checked order markers are joined with commas. For example, markers A and B give "A,B".
      // With the filter off or nothing checked, an empty string is stored.
      var empty2 = string.Empty;
      if (this.cbAuftragkennzeichnung.Checked && this.clbAuftragKennzeichnungen.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbAuftragKennzeichnungen.CheckedCYLATROObjects)
          empty2 += checkedCylatroObject.GetStringOrDefault("cKennzeichen") + ",";
        empty2 = empty2.TrimEnd(',');
      }

      vorlage.cAuftragkennzeichnung = empty2;
      // All box rows for the current key are removed first, so an unticked box filter leaves the
      // template with no boxes. This uses the key from before the save.
      cylatroPicklistevorlageboxenList.DeleteAllFromVorlage(vorlage.kPicklisteVorlage);
      var plardList = new cylatroPicklistevorlageboxenList();
      if (this.cbBoxen.Checked)
      {
        foreach (prireTec.cylatroObject dataObject in (List<prireTec.cylatroObject>) this.clbBoxen.DataObjectList)
        {
          if (dataObject.Checked)
          {
            var obj = new cylatroPicklistevorlageboxen
            {
              kLHM               = dataObject.GetInt32OrDefault("kLHM", -1),
              kPicklisteVorlage = vorlage.kPicklisteVorlage
            };
            plardList.Add(obj);
          }
        }

        // Box rows are only inserted when the box filter is ticked, and they use the pre-save key.
        plardList.insertInDB(false);
      }

      // Manufacturers, customer groups, shipping methods, payment methods, shipping classes and
      // article groups are each stored as a comma-joined list of names. The same empty-string rule
      // applies when the filter is off or nothing is checked.
      string       empty3 = "";
      if (this.cbManufacturer.Checked && this.clbManufacturers.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbManufacturers.CheckedCYLATROObjects)
          empty3 += checkedCylatroObject.GetStringOrDefault("cName") + ",";
        empty3 = empty3.TrimEnd(',');
      }

      vorlage.cFirmen = empty3;
      var str1 = "";
      if (this.cbSelectCustomerGroupBuy.Checked && this.clbCustomerGroupsBuying.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbCustomerGroupsBuying.CheckedCYLATROObjects)
          str1 = str1 + checkedCylatroObject.GetStringOrDefault("cName") + ",";
        str1 = str1.TrimEnd(',');
      }

      vorlage.cKundengruppen = str1;
      var str2 = "";
      if (this.cbSelectShippingMethods.Checked && this.clbShippingMethods.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbShippingMethods.CheckedCYLATROObjects)
          str2 = str2 + checkedCylatroObject.GetStringOrDefault("cName") + ",";
        str2 = str2.TrimEnd(',');
      }

      vorlage.cVersandartNr = str2;
      // The "also orders without shipping method" flag only counts when the shipping method filter
      // itself is ticked; payment methods and article groups follow the same rule.
      vorlage.nAlleOhneVersandart =
        this.cbAnyShippingMethod.Checked && this.cbSelectShippingMethods.Checked ? 1 : 0;
      vorlage.nNurAusgewaehlteVersandartenAnzeigen =
        this.cbOnlySelectedShippingMethods.Checked && this.cbSelectShippingMethods.Checked ? 1 : 0;
      var str3 = "";
      if (this.cbSelectPaymentMethods.Checked && this.clbPaymentMethods.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbPaymentMethods.CheckedCYLATROObjects)
          str3 = str3 + checkedCylatroObject.GetStringOrDefault("cName") + ",";
        str3 = str3.TrimEnd(',');
      }

      vorlage.cZahlungsarten = str3;
      vorlage.nAlleOhneZahlungsart =
        this.cbAnyPaymentMethod.Checked && this.cbSelectPaymentMethods.Checked ? 1 : 0;
      var str4 = "";
      if (this.cbVersandklasse.Checked && this.clbShippingClass.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbShippingClass.CheckedCYLATROObjects)
          str4 = str4 + checkedCylatroObject.GetStringOrDefault("cName") + ",";
        str4 = str4.TrimEnd(',');
      }

      vorlage.cVersandklassen = str4;
      var str5 = "";
      if (this.cbArticleGroups.Checked && this.clbArticleGroups.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbArticleGroups.CheckedCYLATROObjects)
          str5 = str5 + checkedCylatroObject.GetStringOrDefault("cName") + ",";
        str5 = str5.TrimEnd(',');
      }

      vorlage.cWarengruppen                = str5;
      vorlage.nEnthaeltArtAusWarengruppe   = this.cbSelectSubgroupsArticleGroups.Checked ? 1 : 0;
      // The include option wins over the exclude option: 1 means include, 2 means exclude, 0 means
      // neither. The article condition on the next line works the same way.
      vorlage.nEnthaeltArtAusEigeneFelder  = this.cbCustomfieldsIncludesArticle.Checked ? 1 : (this.cbCustomfieldsExcludingArticle.Checked ? 2 : 0);
      vorlage.nEnthaeltArtArtikelZustand   = this.cbArtikelZustandEinschliessen.Checked ? 1 : (this.cbArtikelZustand.Checked ? 2 : 0);
      vorlage.nAlleOhneWarengruppe         = this.cbAnyArticleGroups.Checked && this.cbArticleGroups.Checked ? 1 : 0;
      var str6 = "";
      if (this.cbShipsFrom.Checked && this.clbShipsFrom.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbShipsFrom.CheckedCYLATROObjects)
          str6 = str6 + ";" + checkedCylatroObject.GetStringOrDefault("nOrder") + ";";
        str6 = str6.TrimEnd(',');
      }

      vorlage.cLieferlaender = str6;
      var str7 = "";
      if (this.cbOnlyCollectedByEmployees.Checked && this.clbEmployees.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbEmployees.CheckedCYLATROObjects)
          str7 = str7 + checkedCylatroObject.GetStringOrDefault("cName") + ",";
        str7 = str7.TrimEnd(',');
      }

      vorlage.cBenutzer = str7;
      var str8 = "";
      if (this.cbOnlySelectedStorageArea.Checked && this.cbStorageAreas.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.cbStorageAreas.CheckedCYLATROObjects)
          str8 = str8 + checkedCylatroObject.GetStringOrDefault("cName") + ",";
        str8 = str8.TrimEnd(',');
      }

      vorlage.cLagerbereiche         = str8;
      // Picking replenishment last only counts when the storage area filter is ticked.
      vorlage.nNachschubPickenLast = this.cbNachschubpickenLast.Checked && this.cbOnlySelectedStorageArea.Checked ? 1 : 0;
      var str9 = "";
      var str10 = "";
      if (this.cbPlatformsAndShops.Checked && this.clbPlatformsAndShops.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbPlatformsAndShops.CheckedCYLATROObjects)
        {
          // Checked entries are split by their cart value: "shopicon" entries go to the shop list,
          // and all others go to the platform list.
          if (checkedCylatroObject.GetStringOrDefault("cart") == "shopicon")
            str10 = str10 + checkedCylatroObject.GetStringOrDefault("cName") + ",";
          else
            str9 = str9 + checkedCylatroObject.GetStringOrDefault("cName") + ",";
        }
      }

      var str11 = "";
      if (this.cbAuftragsPrio.Checked && this.clbAuftragsPrio.CheckedCYLATROObjects.Count > 0)
      {
        foreach (prireTec.cylatroObject checkedCylatroObject in this.clbAuftragsPrio.CheckedCYLATROObjects)
          str11 = str11 + checkedCylatroObject.GetStringOrDefault("kAuftragsPrio") + ",";
        str11 = str11.TrimEnd(',');
      }

      vorlage.cAuftragsPrio = str11;
      // Country rows for the pre-save key are deleted before the template is saved.
      DB.executeCommandSQL(string.Format("DELETE FROM tPicklisteVorlageLandTop WHERE kPicklisteVorlage={0}",
                                         vorlage.kPicklisteVorlage), new pelriTix[0]);
      DB.executeCommandSQL(string.Format("DELETE FROM tPicklisteVorlageLand WHERE kPicklisteVorlage={0}",
                                         vorlage.kPicklisteVorlage), new pelriTix[0]);
      // A trailing comma is trimmed only from a non-empty list; an empty list stays "".
      vorlage.cShops = str10.Length > 0 ? str10.TrimEnd(',') : "";
      vorlage.cPlattformen = str9.Length > 0 ? str9.TrimEnd(',') : "";
      // An existing record is updated only when both this call's mode and the form-wide mode are
      // 1. Every other combination saves a new copy.
      if (nSpeicherModus == 1 && iSpeicherModeGlobal == 1)
      {
        vorlage.updateInDB();
      }
      else
      {
        // The old key is kept so it can be passed to BoxenKopieren after the new key has been
        // assigned.
        int kPicklisteVorlage = vorlage.kPicklisteVorlage;
        // The key is cleared so the insert creates a new row instead of reusing the old identity.
        vorlage.SetValue("kPicklisteVorlage", null);
        // A new copy takes its warehouse from the activated warehouse selector, or 0 if there is
        // none. This replaces the warehouse chosen earlier from lWarenlagerVorlage.
        vorlage.kWarenlager       = this.cxwCBWarehouseActivated?.kWarenLager ?? 0;
        vorlage.kPicklisteVorlage = vorlage.insertInDB();
        vorlage.BoxenKopieren(kPicklisteVorlage);
      }

      if (this.cbSimpleOrderFilter.Checked)
      {
        var stringList = new List<string>();
        // Only checked entries are turned into filter rows, and they are written against the key
        // as it stands after saving.
        foreach (prireTec.cylatroObject feld in Enumerable.Where<prireTec.cylatroObject>((IEnumerable<prireTec.cylatroObject>) this.clbOrderFilter.DataObjectList,
                                                                                       (Func<prireTec.cylatroObject, bool>) (feld => feld.Checked)))
        {
          var orderFilterField = this.GetPLVOrderFilterField(feld);
          // Entries whose field resolves to "description" produce no row.
          if (!(orderFilterField == "description"))
          {
            // Single quotes in the field name are doubled because the value is placed inside a SQL
            // string literal.
            var sqlField = (orderFilterField ?? string.Empty).Replace("'", "''");
            // Each row starts with the template key and the filter type. For example, key 5 with
            // filter type 2 gives "(5, 2".
            var str12 = string.Format("({0}, {1}", vorlage.kPicklisteVorlage, feld.GetInt32OrDefault("nFilterType", 0));
            // A missing nCondition defaults to 2, which, like any other unmatched value, falls
            // through to "=". The values 0, 1 and 3 map to ">=", "<=" and "==".
            switch (feld.GetInt32OrDefault("nCondition", 2))
            {
              case 0:
                stringList.Add(str12 + ",'" + sqlField + "','>=',0)");
                continue;
              case 1:
                stringList.Add(str12 + ",'" + sqlField + "','<=',0)");
                continue;
              case 3:
                stringList.Add(str12 + ",'" + sqlField + "','==',0)");
                continue;
            }
            stringList.Add(str12 + ",'" + sqlField + "','=',0)");
          }
        }
        if (stringList.Count > 0)
        {
          // All rows go into one multi-row INSERT, so a single failure writes none of them.
          var str12 = "INSERT INTO dbo.tPickVorlageFilter(kPicklisteVorlage, kFilterType, kFilter, cValue, nWeighting) VALUES " + string.Join(",", (IEnumerable<string>) stringList);
          try
          {
            DB.executeCommandSQL(str12, new pelriTix[0]);
          }
          catch (Exception ex)
          {
            // A failed insert is shown to the user but not rethrown, so the method goes on to the
            // advanced filters.
            cylatroMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
          }
        }
      }

      if (this.cbAdvancedOrderFilter.Checked)
      {
        string str12 = string.Empty;
        // Each checked entry is prepended, so rows end up in reverse list order. For example, with
        // key 5 and filter types 1 then 2, the result is "(5, 2), (5, 1)".
        foreach (prireTec.cylatroObject feld in this.dgvOrderFilterAdvanced.DataObjectList)
        {
          if (feld.Checked)
          {
            if (str12.Length > 0)
              str12 = string.Format(", {0}", str12);
            str12 = string.Format("({0}, {1}){2}",
                              vorlage.kPicklisteVorlage,
                              feld.GetInt32OrDefault("nFilterType", 0),
                              str12);
          }
        }
        // Nothing is inserted when no entry is checked.
        if (!string.IsNullOrEmpty(str12))
        {
          str12 = string.Format(
            "INSERT INTO dbo.tPickVorlageAdvancedFilter (kPicklisteVorlage, kFilterType) VALUES {0}",
            str12);
          // Unlike the simple filter insert, this call has no try/catch, so an exception leaves
          // Speichern.
          DB.executeCommandSQL(str12, new pelriTix[0]);
        }
      }
    }
  }
}
