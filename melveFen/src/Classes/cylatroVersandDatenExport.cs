/*
 * Builds the text lines of a delimited shipping-data export from an address export template that
 * is loaded from the database: a header line of field names, an optional extra line, and one data
 * line per order and delivery note. Each field value comes from GetValue. For most keys it fills
 * template variables through a cached TextvorlagenFuellen. For a set of special keys it computes a
 * value from extended per-field entries matched by zone, shipping method, payment method or
 * thresholds. The instance carries state between calls in Data, strTemp, the cached
 * TextvorlagenFuellen and the cached extended list, so one instance should serve one export run at
 * a time.
 */
using System;
using System.Linq;
using System.Text;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Classes.Tools;

namespace melveFen.Classes
{
  /// <summary>
  /// A new instance is needed per template, because the template and its field list are fixed once
  /// the constructor has run.
  /// </summary>
  public class cylatroVersandDatenExport
  {
    private cylatroAdressexportvorlage AdressExportVorlage;
    private cylatroAdressexportfelderList AEVorlagefelder;
    private StringBuilder Data;
    /// <summary>
    /// This is a shared scratch string. GetValue, GetErweiterterWert and
    /// GetVersandUndZahlungsKostenWaehrung each reset or overwrite it, so it is only meaningful
    /// right after the call that last set it.
    /// </summary>
    private string strTemp;
    /// <summary>
    /// This is reused across fields and lines while the order and delivery note keys stay the same.
    /// GetValue and GetZeile discard it when those keys change.
    /// </summary>
    private TextvorlagenFuellen TVFuellen;
    /// <summary>
    /// This is cached per template key by GetErweiterterWert, so the database is queried again only
    /// when a field from another template arrives.
    /// </summary>
    private cylatroAdressexportfeldererweitertList Adressexportfeldererweitert;
    /// <summary>
    /// These are only assigned while one of them is still null. Later GetZeile calls therefore
    /// compare against the first pair seen, not against the previous line's pair.
    /// </summary>
    private cylatroBestellung oBestellung;
    private cylatroLieferschein oLieferschein;

    public cylatroVersandDatenExport(int kAdressExportVorlage)
    {
      this.Data = new StringBuilder();
      this.strTemp = "";
      this.AdressExportVorlage = new cylatroAdressexportvorlage();
      this.AdressExportVorlage.fillFromDB(kAdressExportVorlage);
      // If the template cannot be loaded, the field list stays null. The Get methods iterate
      // AEVorlagefelder, so callers need a template with a positive key before requesting lines.
      if (this.AdressExportVorlage.kAdressExportVorlage <= 0)
        return;
      this.AEVorlagefelder = new cylatroAdressexportfelderList();
      ((cylatroObjectList<cylatroAdressexportfelder>) this.AEVorlagefelder).fillListFromDB(string.Format(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008536), this.AdressExportVorlage.kAdressExportVorlage.ToString()), true);
    }

    public string GetKopfzeile()
    {
      // Data is reset before the early return, so an earlier line's content never leaks into this
      // result.
      this.Data = new StringBuilder();
      if (this.AdressExportVorlage.nKopfzeile == 0)
        return "";
      foreach (cylatroAdressexportfelder aeVorlagefelder in (cylatroObjectList<cylatroAdressexportfelder>) this.AEVorlagefelder)
        this.Data.Append(aeVorlagefelder.cName + this.AdressExportVorlage.cTrennzeichen);
      // Remove drops exactly one character, so the trailing separator is fully stripped only when
      // cTrennzeichen is one character long. For example, names A and B with ";" become "A;B;",
      // then "A;B", and then the terminator text is appended.
      if (this.Data.ToString().Length > 0)
        this.Data.Remove(this.Data.ToString().Length - 1, 1);
      this.Data.Append(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008668));
      return this.Data.ToString();
    }

    /// <summary>
    /// This uses each field's cZusatzzeile key instead of cWert and passes no kVersand. Unlike the
    /// header, the last separator is not removed, so values x and y with ";" give "x;y;" before the
    /// terminator, unless a value equals the fixed text that suppresses its separator.
    /// </summary>
    public string GetZusatzzeile(cylatroBestellung Bestellung, cylatroLieferschein Lieferschein)
    {
      this.Data = new StringBuilder();
      this.strTemp = "";
      if (this.AdressExportVorlage.nZusatzzeile == 0)
        return "";
      foreach (cylatroAdressexportfelder aeVorlagefelder in (cylatroObjectList<cylatroAdressexportfelder>) this.AEVorlagefelder)
      {
        this.strTemp = this.GetValue(aeVorlagefelder, Bestellung, Lieferschein, true);
        this.Data.Append(this.strTemp);
        if (this.strTemp != eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008676))
          this.Data.Append(this.AdressExportVorlage.cTrennzeichen);
      }
      this.Data.Append(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008684));
      return this.Data.ToString();
    }

    public string GetZeile(cylatroBestellung Bestellung, cylatroLieferschein Lieferschein, int kVersand)
    {
      this.Data = new StringBuilder();
      this.strTemp = "";
      // The first call adopts the given pair. After that, the cached TVFuellen is dropped here
      // only when both new objects are non-null and both their keys differ from the stored pair.
      // GetValue still rebuilds it on any single-key change.
      if (this.oBestellung == null || this.oLieferschein == null)
      {
        this.oBestellung = Bestellung;
        this.oLieferschein = Lieferschein;
        this.TVFuellen = null;
      }
      else if (Bestellung != null && Lieferschein != null && (Bestellung.kBestellung != this.oBestellung.kBestellung && Lieferschein.kLieferschein != this.oLieferschein.kLieferschein))
        this.TVFuellen = null;
      foreach (cylatroAdressexportfelder aeVorlagefelder in (cylatroObjectList<cylatroAdressexportfelder>) this.AEVorlagefelder)
      {
        // The delivery key is passed through so that GetValue can replace a matching field with
        // it.
        this.strTemp = this.GetValue(aeVorlagefelder, Bestellung, Lieferschein, false, kVersand);
        this.Data.Append(this.strTemp);
        if (this.strTemp != eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008692))
          this.Data.Append(this.AdressExportVorlage.cTrennzeichen);
      }
      this.Data.Append(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008700));
      return this.Data.ToString();
    }

    /// <summary>
    /// This runs two passes, so an exact country match anywhere in the list wins over the fallback
    /// zones even when a fallback entry comes first. Comparisons ignore case. When nothing matches,
    /// the result is an empty string, which GetValue later replaces with the field's standard
    /// value.
    /// </summary>
    private string GetAdresse(cylatroAdressexportfelder Adressexportfeld, cylatroBestellung Bestellung, cylatroLieferadresse Lieferadresse, bool isDeutsch, cylatroAdressexportfeldererweitertList Adressexportfeldererweitert2)
    {
      foreach (cylatroAdressexportfeldererweitert adressexportfeldererweitert in (cylatroObjectList<cylatroAdressexportfeldererweitert>) Adressexportfeldererweitert2)
      {
        if (adressexportfeldererweitert.cZone.ToLower() == Lieferadresse.cLand.ToLower())
          return adressexportfeldererweitert.cWert;
      }
      foreach (cylatroAdressexportfeldererweitert adressexportfeldererweitert in (cylatroObjectList<cylatroAdressexportfeldererweitert>) Adressexportfeldererweitert2)
      {
        if (adressexportfeldererweitert.cZone.ToLower() == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008708).ToLower() && isDeutsch)
          return adressexportfeldererweitert.cWert;
        if (adressexportfeldererweitert.cZone.ToLower() == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008724).ToLower() && !isDeutsch)
          return adressexportfeldererweitert.cWert;
      }
      return "";
    }

    /// <summary>
    /// An entry matches when its cName equals either the shipping method or the payment method,
    /// ignoring case. A country match in the first pass takes priority. The second pass compares
    /// cZone case-sensitively, unlike GetAdresse.
    /// </summary>
    private string GetVersandUndZahlungsKosten(cylatroAdressexportfelder Adressexportfeld, cylatroBestellung Bestellung, TextvorlagenFuellen TVFuellen, cylatroLieferadresse Lieferadresse, bool isDeutsch, cylatroAdressexportfeldererweitertList Adressexportfeldererweitert2)
    {
      string VersandArt = TVFuellen.GetVersandArt();
      string str2 = TVFuellen.GetZahlungsart();
      foreach (cylatroAdressexportfeldererweitert adressexportfeldererweitert in (cylatroObjectList<cylatroAdressexportfeldererweitert>) Adressexportfeldererweitert2)
      {
        if (adressexportfeldererweitert.cZone.ToLower() == Lieferadresse.cLand.ToLower() && (adressexportfeldererweitert.cName.ToLower() == VersandArt.ToLower() || adressexportfeldererweitert.cName.ToLower() == str2.ToLower()))
          return adressexportfeldererweitert.cWert;
      }
      foreach (cylatroAdressexportfeldererweitert adressexportfeldererweitert in (cylatroObjectList<cylatroAdressexportfeldererweitert>) Adressexportfeldererweitert2)
      {
        if (adressexportfeldererweitert.cZone == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008742) && isDeutsch && (adressexportfeldererweitert.cName.ToLower() == VersandArt.ToLower() || adressexportfeldererweitert.cName.ToLower() == str2.ToLower()))
          return adressexportfeldererweitert.cWert;
        if (adressexportfeldererweitert.cZone == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008758) && !isDeutsch && (adressexportfeldererweitert.cName.ToLower() == VersandArt.ToLower() || adressexportfeldererweitert.cName.ToLower() == str2.ToLower()))
          return adressexportfeldererweitert.cWert;
        if (adressexportfeldererweitert.cName.ToLower().Contains(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008776)))
        {
          string s1 = adressexportfeldererweitert.cName.ToLower().Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008788), "");
          double num1 = Convert.ToDouble(s1);
          // This query runs once for every threshold entry reached in the loop, not once per call.
          string s2 = DB.getScalar(string.Format(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008802), Bestellung.kBestellung.ToString()));
          double num2 = Math.Round(Convert.ToDouble(s2), 4, MidpointRounding.AwayFromZero);
          if (adressexportfeldererweitert.cZone == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008924) && isDeutsch && (num1 > 0.0 && num2 >= num1))
            return adressexportfeldererweitert.cWert;
          if (adressexportfeldererweitert.cZone == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008940) && !isDeutsch && (num1 > 0.0 && num2 >= num1))
            return adressexportfeldererweitert.cWert;
        }
      }
      return "";
    }

    private string GetVersandUndZahlungsKostenWaehrung(cylatroAdressexportfelder Adressexportfeld, cylatroBestellung Bestellung, TextvorlagenFuellen TVFuellen, cylatroLieferadresse Lieferadresse, bool isDeutsch, cylatroAdressexportfeldererweitertList Adressexportfeldererweitert2, string key, string kostenUndWaehrung)
    {
      this.strTemp = "";
      string lower1 = TVFuellen.GetVersandArt().ToLower();
      string lower2 = TVFuellen.GetZahlungsart().ToLower();
      // Unless the shipping or payment method contains the fixed text, strTemp stays empty and the
      // method returns an empty string.
      if (lower1.Contains(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008958)) || lower2.Contains(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2008980)))
      {
        foreach (cylatroAdressexportfeldererweitert adressexportfeldererweitert in (cylatroObjectList<cylatroAdressexportfeldererweitert>) Adressexportfeldererweitert2)
        {
          // strTemp tracks the last entry visited. When no zone entry matches, it ends up holding
          // the last entry's cWert, which is what the single-entry case and the final return hand
          // back.
          this.strTemp = adressexportfeldererweitert.cWert;
          if (adressexportfeldererweitert.cZone == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009002) && isDeutsch)
            return adressexportfeldererweitert.cWert;
          if (adressexportfeldererweitert.cZone == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009018) && !isDeutsch)
            return adressexportfeldererweitert.cWert;
        }
        if (((cylatroObjectList<cylatroAdressexportfeldererweitert>) Adressexportfeldererweitert2).getCount() == 1)
          return this.strTemp;
        // kostenUndWaehrung is a local copy of the caller's open amount. Both fixed texts are
        // turned into cKomma, and a text with no cKomma character gets cKomma plus a fixed suffix.
        // For example, "12" with "," becomes "12," followed by that suffix. Split treats every
        // character of cKomma as a separator.
        if (key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009036))
        {
          kostenUndWaehrung = kostenUndWaehrung.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009094), this.AdressExportVorlage.cKomma);
          kostenUndWaehrung = kostenUndWaehrung.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009100), this.AdressExportVorlage.cKomma);
          if (kostenUndWaehrung.Split(this.AdressExportVorlage.cKomma.ToCharArray()).Count() == 1)
            kostenUndWaehrung = kostenUndWaehrung + this.AdressExportVorlage.cKomma + eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009106);
          return kostenUndWaehrung;
        }
        if (key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009114))
          return Bestellung.cWaehrung;
      }
      return this.strTemp;
    }

    private string GetErweiterterWert(cylatroAdressexportfelder Adressexportfeld, cylatroBestellung Bestellung, cylatroLieferschein Lieferschein, TextvorlagenFuellen TVFuellen, string key)
    {
      this.strTemp = "";
      cylatroLieferadresse Lieferadresse = Bestellung.Lieferadresse;
      cylatroFirma Firma = Bestellung.Firma;
      // Domestic handling applies when the company's country equals the delivery country, ignoring
      // case. GetAdresse and both cost helpers use it to choose between their two fallback zones.
      bool isDeutsch = false;
      if (Firma.cLand.ToLower() == Lieferadresse.cLand.ToLower())
        isDeutsch = true;
      if (this.Adressexportfeldererweitert == null || this.Adressexportfeldererweitert.kAdressExportVorlage != Adressexportfeld.kAdressExportVorlage)
      {
        this.Adressexportfeldererweitert = new cylatroAdressexportfeldererweitertList();
        this.Adressexportfeldererweitert.fillListFromDBByKey(Adressexportfeld.kAdressExportVorlage);
      }
      // Only the extended entries that getFeld returns for this field's nFeldNr take part in the
      // helpers below.
      cylatroAdressexportfeldererweitertList Adressexportfeldererweitert2 = this.Adressexportfeldererweitert.getFeld(Adressexportfeld.nFeldNr);
      // The open amount is value minus credit plus voucher minus payment, rounded half away from
      // zero to 2 decimals. For example, 100 - 10 + 5 - 50 gives "45". ToString uses the current
      // culture's decimal separator, which GetValue later normalizes to cKomma.
      string offenerBetrag = Math.Round(Convert.ToDouble(Bestellung.BestellungEckdaten.fWert - Bestellung.BestellungEckdaten.fGutschrift + Bestellung.BestellungEckdaten.fGutschein - Bestellung.BestellungEckdaten.fZahlung), 2, MidpointRounding.AwayFromZero).ToString();
      if (key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009176) || key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009218))
        this.strTemp = this.GetAdresse(Adressexportfeld, Bestellung, Lieferadresse, isDeutsch, Adressexportfeldererweitert2);
      else if (key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009264) || key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009310))
        this.strTemp = this.GetVersandUndZahlungsKosten(Adressexportfeld, Bestellung, TVFuellen, Lieferadresse, isDeutsch, Adressexportfeldererweitert2);
      else if (key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009352) || key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009410) || key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009462))
        this.strTemp = this.GetVersandUndZahlungsKostenWaehrung(Adressexportfeld, Bestellung, TVFuellen, Lieferadresse, isDeutsch, Adressexportfeldererweitert2, key, offenerBetrag);
      // A placeholder in any helper's result is filled with the open amount. Keys that match no
      // branch yield an empty string.
      this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009524), offenerBetrag);
      return this.strTemp;
    }

    private string GetValue(cylatroAdressexportfelder Adressexportfeld, cylatroBestellung Bestellung, cylatroLieferschein Lieferschein, bool isZusatzzeile, int kVersand = -1)
    {
      this.strTemp = "";
      string str1 = Adressexportfeld.cWert;
      // With && binding tighter than ||, the cache is rebuilt when it is null, or when a stored
      // order or delivery note exists whose key differs from the given one.
      if (this.TVFuellen == null || this.TVFuellen.Bestellung != null && this.TVFuellen.Bestellung.kBestellung != Bestellung.kBestellung || this.TVFuellen.Lieferschein != null && this.TVFuellen.Lieferschein.kLieferschein != Lieferschein.kLieferschein)
        this.TVFuellen = new TextvorlagenFuellen(Bestellung, Lieferschein);
      if (isZusatzzeile)
        str1 = Adressexportfeld.cZusatzzeile;
      string key = str1;
      // This key goes through the extended value and then separator normalization. If the result
      // contains no cKomma character, cKomma plus a fixed suffix is appended.
      if (key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009536))
      {
        this.strTemp = this.GetErweiterterWert(Adressexportfeld, Bestellung, Lieferschein, this.TVFuellen, str1);
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009884), this.AdressExportVorlage.cKomma);
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009890), this.AdressExportVorlage.cKomma);
        if (this.strTemp.Split(this.AdressExportVorlage.cKomma.ToCharArray()).Count() == 1)
          this.strTemp = this.strTemp + this.AdressExportVorlage.cKomma + eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009896);
      }
      else if (key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009594) || key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009636) || key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009682) || key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009728) || key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009770) || key == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009822))
      {
        this.strTemp = this.GetErweiterterWert(Adressexportfeld, Bestellung, Lieferschein, this.TVFuellen, str1);
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009904), this.AdressExportVorlage.cKomma);
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009910), this.AdressExportVorlage.cKomma);
      }
      else
        this.TVFuellen.FuelleVariablen(str1, out this.strTemp);
      // This post-processing tests str1 separately from the branch above, so a value that was
      // already normalized there may be normalized again.
      if (str1 == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009916))
      {
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010160), this.AdressExportVorlage.cKomma);
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010166), this.AdressExportVorlage.cKomma);
        if (this.strTemp.Split(this.AdressExportVorlage.cKomma.ToCharArray()).Count() == 1)
          this.strTemp = this.strTemp + this.AdressExportVorlage.cKomma + eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010172);
      }
      else if (str1 == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2009966) || str1 == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010008) || str1 == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010060) || str1 == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010120))
      {
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010180), this.AdressExportVorlage.cKomma);
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010186), this.AdressExportVorlage.cKomma);
      }
      // This key discards whatever was computed before and takes a database scalar for the order
      // instead, with its separator texts turned into cKomma.
      if (str1 == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010242))
      {
        this.strTemp = DB.getScalar(string.Format(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2010324), Bestellung.kBestellung.ToString()));
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2013812), this.AdressExportVorlage.cKomma);
        this.strTemp = this.strTemp.Replace(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2013818), this.AdressExportVorlage.cKomma);
      }
      // The standard value applies to null or empty results only. A value made only of spaces is
      // kept.
      if (string.IsNullOrEmpty(this.strTemp))
        this.strTemp = Adressexportfeld.cStandardWert;
      this.strTemp = string.Format(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2013824), Adressexportfeld.cPrefix, this.strTemp, Adressexportfeld.cSuffix);
      // Truncation counts the prefix and suffix too. With nMaxlen 5, "ABCDEFG" becomes "ABCDE". A
      // value of zero or less disables the limit.
      if (Adressexportfeld.nMaxlen > 0)
      {
        int length = this.strTemp.Length;
        if (length > Adressexportfeld.nMaxlen)
          length = Adressexportfeld.nMaxlen;
        if (length > 0)
          this.strTemp = this.strTemp.Substring(0, length);
      }
      // This override tests cWert, not str1, and runs last, so a positive delivery key replaces
      // the whole result, including the prefix, suffix and length limit. GetZusatzzeile passes the
      // default of -1, so extra lines never take this path.
      if (Adressexportfeld.cWert == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(2013846) && kVersand > 0)
        this.strTemp = kVersand.ToString();
      return this.strTemp;
    }
  }
}
