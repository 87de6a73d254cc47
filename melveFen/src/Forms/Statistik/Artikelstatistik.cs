/*
 * Fills the ranking, purchasing, stock and miscellaneous sections of an article statistics form
 * for the article held in this.Artikel. The purchasing, stock and miscellaneous sections each have
 * an entry method that runs its chart and list view steps in a fixed order and then sets a flag
 * marking the section as loaded. Charts are created on first use, docked into a panel, filled with
 * object lists, and then have their series restyled. List views take their column headers from the
 * properties of the first object in a data list. The ranking list view reads its colours back from
 * the ranking chart's series, and the stock list view reads the chart's merged data, so in both
 * cases the chart must be filled first.
 */
using CYLATRO.Domain.Base;
using CYLATRO.Wawi.Contracts;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using talteNor.Statistik;
using melveFen.Forms.Statistik.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


#nullable disable
namespace melveFen.Forms.Statistik
{
  public partial class Artikelstatistik : cylatroForm, ILocalizable
  {
    /// <summary>
    /// Loads ranking-over-time rows for the article and the given cType and adds them to the
    /// ranking chart. It draws every series as a line and widens any series that carries a Tag to a
    /// border width of 5. The same rows then fill the ranking list view, so the chart and the table
    /// show one data set.
    /// </summary>
    private void initializeRankingZeitraumChart(string cType)
    {
      cylatroObjectList<cylatroObject> objectListForChart = jallaZarankingzeitraumList.getObjectListForChart(this.Artikel.kArtikel, cType);
      // The caption includes the text currently shown in cbRankingZeitraumChartTyp, so it follows
      // the selected chart type.
      this.gbRankingsZeitraumChart.Text = string.Format(SubStatistikResources.Artikelstatistik_Ranglisten_GroupBox_Entwicklung, (object) this.cbRankingZeitraumChartTyp.Text);
      // Unlike the purchasing, stock and miscellaneous charts, oRankingsZeitraumChart is not
      // created here and must already exist when this runs.
      this.oRankingsZeitraumChart.addObjectList((cylatroObjectList<prireTec.cylatroObject>) objectListForChart, false, false);
      foreach (object series in (Collection<Series>) this.oRankingsZeitraumChart.Series)
        (series as Series).ChartType = SeriesChartType.Line;
      // This second pass runs after the chart type is set. Series without a Tag keep their default
      // border width.
      foreach (Series series in (Collection<Series>) this.oRankingsZeitraumChart.Series)
      {
        if (series.Tag != null)
          series.BorderWidth = 5;
      }
      // The chained assignment gives all three buttons the same value, so print, save and full
      // screen are usable only when the chart ended up with at least one series.
      this.btnRankingsChartDrucken.Enabled = this.btnRankingsChartSpeichern.Enabled = this.btnRankingsChartVollbild.Enabled = this.oRankingsZeitraumChart.Series.Count > 0;
      // The list view gets the exact list the chart was filled from, so its column names match the
      // chart's series names, which the colouring step relies on.
      this.initializeRankingVerlaufListView(objectListForChart);
    }

    /// <summary>
    /// Builds one header per property of the first row, hands the rows to the list view and then
    /// applies the series colours. An empty list disables the list view.
    /// </summary>
    private void initializeRankingVerlaufListView(cylatroObjectList<prireTec.cylatroObject> lObjectList)
    {
      this.gbRankingVerlaufListView.Text = string.Format(SubStatistikResources.Artikelstatistik_Ranglisten_GroupBox_Entwicklung, (object) this.cbRankingZeitraumChartTyp.Text);
      this.lvRankingverlauf.SettingsColumnAvailable = SettingsColumn.Article;
      List<cylatroListViewExHeader> headerList = new List<cylatroListViewExHeader>();
      int index = 0;
      // Only the first object is inspected. The break after the inner loop leaves the outer loop,
      // so the headers mirror that object's properties, and an empty list yields no headers at
      // all.
      foreach (cylatroObject cylatroObject in (List<prireTec.cylatroObject>) lObjectList)
      {
        foreach (IPropertyInfo property in cylatroObject.GetProperties())
        {
          // Header IDs start at 1 and follow property order. The first column is 80 wide and each
          // later one is 120 wide, and the caption is the raw property name.
          cylatroListViewExHeader listViewExHeader = new cylatroListViewExHeader(index + 1, 0, property.Name, property.Name)
          {
            Removable = false,
            Sortable = false,
            Size = index == 0 ? 80 : 120
          };
          ++index;
          headerList.Add(listViewExHeader);
        }
        break;
      }
      // When there are no headers, neither the data nor the colours are set.
      if (headerList.Count > 0)
      {
        this.lvRankingverlauf.Enabled = true;
        this.lvRankingverlauf.setListViewHeader(headerList);
        this.lvRankingverlauf.setDataObjectList(lObjectList, false);
        // This runs after the headers are set, because the colour step reads getEnabledHeader, and
        // before refreshData, so the refresh draws the colours.
        this.setRankingVerlaufListViewColors();
        this.lvRankingverlauf.refreshData(false);
      }
      else
        this.lvRankingverlauf.Enabled = false;
    }

    /// <summary>
    /// Creates one colour rule for each data column, tinting it in the colour of the chart series
    /// with the same name. Column 1 gets no rule.
    /// </summary>
    private void setRankingVerlaufListViewColors()
    {
      // num1 is the ID of each colour rule. It starts at 1 and only rises when a rule is added.
      int num1 = 1;
      List<cylatroListViewExColor> colorList = new List<cylatroListViewExColor>();
      SeriesCollection seriesCollection = (SeriesCollection) null;
      if (this.oRankingsZeitraumChart != null)
        seriesCollection = this.oRankingsZeitraumChart.Series;
      // If there is no chart or it has no series, no rules are built and an empty list is applied
      // below.
      if (seriesCollection != null && seriesCollection.Count > 0)
      {
        foreach (cylatroListViewExHeader listViewExHeader in this.lvRankingverlauf.getEnabledHeader())
        {
          // HeaderID 1 is the first column (index 0 when the headers were built) and is skipped,
          // as is any ID above the count of enabled headers. Example: with enabled headers 1 to 4,
          // rules are made for headers 2, 3 and 4 with rule IDs 1, 2 and 3.
          if (listViewExHeader.HeaderID > 1 && listViewExHeader.HeaderID <= this.lvRankingverlauf.getEnabledHeader().Count)
          {
            int num2 = this.lvRankingverlauf.ListViewID;
            // Both branches of the IIF expression give 1, the same value the sub colour below is
            // keyed on, so the rule's outcome does not depend on the row.
            cylatroListViewExColor lvEC = new cylatroListViewExColor(num1, listViewExHeader.HeaderID, num2, "Auffaecherung", "", "IIF(1=1, 1, 1)");
            SeriesCollection ssCollection = seriesCollection;
            string seriesname = listViewExHeader.Name;
            // The series is looked up by the column name, which is the property name, so the
            // lookup needs a series named exactly like that column.
            Color color = (ssCollection[seriesname] as DataPointCustomProperties).Color;
            cylatroListViewExSubColorObject lvSCO = new cylatroListViewExSubColorObject(1, color, "1", "Auffaecherung");
            lvEC.lSubColors.Add(lvSCO);
            colorList.Add(lvEC);
            ++num1;
          }
        }
      }
      // This is applied even when the list is empty.
      this.lvRankingverlauf.setListViewColors(colorList);
    }

    /// <summary>
    /// Runs the purchase price chart first, then the per-supplier chart, which also fills the
    /// per-supplier list view. The flag is set only after both have returned.
    /// </summary>
    private void initializeEinkauf()
    {
      this.initializeEinkaufEKPreisentwicklung();
      this.initializeGesamtJeLieferantNachZeitraum();
      this.bEinkaufIsInitialized = true;
    }

    private void initializeEinkaufEKPreisentwicklung()
    {
      // The date of the article's first history entry bounds the start of the price chart below.
      DateTime dateTime = jallaZahistoryList.getErsterArtikelEintrag(Convert.ToInt32(this.Artikel.kArtikel));
      // The chart is created and docked on the first call only. Later calls reuse it and add data
      // to it.
      if (this.oEinkaufEKPreisentwicklungChart == null)
      {
        this.oEinkaufEKPreisentwicklungChart = new cylatroChart(true);
        this.oEinkaufEKPreisentwicklungChart.Dock = DockStyle.Fill;
        this.pnEinkaufEKEntwicklungChart.Controls.Add((Control) this.oEinkaufEKPreisentwicklungChart);
      }
      // The start date is the later of the first history entry and two years ago. Example: a first
      // entry five years back starts the chart two years back, while one six months back starts it
      // six months back.
      this.oEinkaufEKPreisentwicklungChart.addObjectList((cylatroObjectList<prireTec.cylatroObject>) jallaZahistoryList.getEKVerlaufMonatlich(Convert.ToInt32(this.Artikel.kArtikel), dateTime > DateTime.Now.AddYears(-2) ? dateTime : DateTime.Now.AddYears(-2), DateTime.Now), false, true);
      foreach (object series in (Collection<Series>) this.oEinkaufEKPreisentwicklungChart.Series)
      {
        Series series1 = series as Series;
        series1.ChartType = SeriesChartType.Line;
        if (series1.Tag != null)
          series1.BorderWidth = 5;
      }
      // The chart title is taken from the group box caption.
      this.oEinkaufEKPreisentwicklungChart.Titles.Add(this.gbEinkaufspreisEntwicklung.Text);
    }

    /// <summary>
    /// Puts one set of purchase price series per supplier of the article into a single chart, then
    /// fills the per-supplier list view.
    /// </summary>
    private void initializeGesamtJeLieferantNachZeitraum()
    {
      // This flag is true only for the first supplier, so addObjectList gets false as its second
      // argument for the first supplier and true for every later one.
      bool addAxisLabeledByDateToChart = true;
      cylatroLieferantList artikelLieferanten = cylatroLieferantList.getArtikelLieferanten(Convert.ToInt32(this.Artikel.kArtikel));
      // The earliest goods-in date across the article's suppliers is clipped to two years back in
      // the same way as the price chart.
      DateTime waereneingangDatum = cylatroWarenlagereingangList.getErsterLieferantenArtikelWareneingangDatum(Convert.ToInt32(this.Artikel.kArtikel), artikelLieferanten);
      if (this.oEinkaufGesamtJeLieferantnachZeitraumChart == null)
      {
        this.oEinkaufGesamtJeLieferantnachZeitraumChart = new cylatroChart(true);
        this.oEinkaufGesamtJeLieferantnachZeitraumChart.Dock = DockStyle.Fill;
        this.pnEinkaufGesamtjeLieferantChart.Controls.Add((Control) this.oEinkaufGesamtJeLieferantnachZeitraumChart);
      }
      foreach (cylatroLieferant cylatroLieferant in (List<cylatroLieferant>) artikelLieferanten)
      {
        Trace.WriteLine(cylatroLieferant.cFirma);
        // Each supplier's monthly purchase prices are queried over the same date range and added
        // to the shared chart.
        this.oEinkaufGesamtJeLieferantnachZeitraumChart.addObjectList((cylatroObjectList<prireTec.cylatroObject>) cylatroWarenlagereingangList.getEKVerlaufJeLieferantArtikelJeMonat(Convert.ToInt32(cylatroLieferant.kLieferant), Convert.ToInt32(this.Artikel.kArtikel), waereneingangDatum > DateTime.Now.AddYears(-2) ? waereneingangDatum : DateTime.Now.AddYears(-2), DateTime.Now), !addAxisLabeledByDateToChart, true);
        // All series are restyled on every pass, including those added for earlier suppliers, so
        // the series just added also get the line style.
        foreach (object series in (Collection<Series>) this.oEinkaufGesamtJeLieferantnachZeitraumChart.Series)
        {
          Series series1 = series as Series;
          series1.ChartType = SeriesChartType.Line;
          if (series1.Tag != null)
            series1.BorderWidth = 5;
        }
        addAxisLabeledByDateToChart = false;
      }
      this.oEinkaufGesamtJeLieferantnachZeitraumChart.Titles.Add(this.gbEinkaufGesamtjeLieferantChart.Text);
      // The list view runs its own query and does not read from this chart, so the order here is
      // not required by data flow.
      this.initializeEinkaufEKPreisentwicklungjeLieferantListView();
    }

    /// <summary>
    /// Shows every goods receipt of the article from the last two years, newest first, with the
    /// supplier, unit price, quantity, tax and net and gross totals.
    /// </summary>
    private void initializeEinkaufEKPreisentwicklungjeLieferantListView()
    {
      // The net total is unit purchase price times quantity, and the gross total is net times (1 +
      // tax/100). Nulls become 0 and a missing company becomes a fixed text. Example: price 2.5,
      // quantity 4 and tax 19 give net 10 and gross 11.9. Style 104 formats the date as
      // dd.mm.yyyy, and #ARTIKEL# is replaced by the article key.
      cylatroObjectList<prireTec.cylatroObject> cylatroObjectList = new cylatroObjectList<prireTec.cylatroObject>("SELECT CONVERT(VARCHAR(10), tWarenLagerEingang.dErstellt, 104) AS Tag ,\r\n                                                                                (ISNULL(tlieferant.cFirma, 'Keine Firma eingetragen')) AS Lieferant,\r\n                                                                                (ISNULL(CONVERT(DECIMAL(18, 4), tWarenLagerEingang.fEKEinzel), 0.0)) AS 'EK (Einzel)',\r\n                                                                                (ISNULL(CONVERT(DECIMAL(18, 4), tWarenLagerEingang.fAnzahl), 0.0)) AS Menge,\r\n                                                                                CONVERT(DECIMAL(18, 4), (ISNULL(CONVERT(DECIMAL(18, 4), tWarenLagerEingang.fEKEinzel), 0.0) * ISNULL(CONVERT(DECIMAL(18, 4), tWarenLagerEingang.fAnzahl), 0.0))) AS 'Gesamtpreis (Netto)',\r\n                                                                                ISNULL(CONVERT(DECIMAL(18, 4), tLieferantenBestellungPos.fUST), 0.0) AS 'Steuer (%)',\r\n                                                                                CONVERT(DECIMAL(18, 4), (ISNULL(CONVERT(DECIMAL(18, 4), tWarenLagerEingang.fEKEinzel), 0.0) * ISNULL(CONVERT(DECIMAL(18, 4), tWarenLagerEingang.fAnzahl), 0.0) * ( 1 + (ISNULL(CONVERT(DECIMAL(18, 4), tLieferantenBestellungPos.fUST), 0.0) / 100)))) AS 'Gesamtpreis (Brutto)'\r\n                                                                                FROM tLieferantenBestellungPos\r\n                                                                                JOIN tLieferantenBestellung ON tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung\r\n                                                                                JOIN tlieferant ON tLieferantenBestellung.kLieferant = tlieferant.kLieferant\r\n                                                                                JOIN tWarenLagerEingang ON tLieferantenBestellungPos.kLieferantenBestellungPos = tWarenLagerEingang.kLieferantenBestellungPos\r\n                                                                                WHERE tLieferantenBestellungPos.kArtikel = #ARTIKEL# \r\n                                                                                AND tWarenLagerEingang.dErstellt >= DATEADD(YEAR, -2, GETDATE())\r\n                                                                                ORDER BY tWarenLagerEingang.dErstellt DESC".Replace("#ARTIKEL#", this.Artikel.kArtikel.ToString()));
      this.lvEinkaufEKEntwicklungJeLieferant.SettingsColumnAvailable = SettingsColumn.Article;
      List<cylatroListViewExHeader> headerList = new List<cylatroListViewExHeader>();
      int index1 = 0;
      foreach (cylatroObject cylatroObject in (List<prireTec.cylatroObject>) cylatroObjectList)
      {
        foreach (IPropertyInfo property in cylatroObject.GetProperties())
        {
          string str = string.Empty;
          string name;
          // The switch is on the name's length and then compares the exact name, mapping each SQL
          // column alias to its localized caption. Any other name leaves str empty, so that column
          // gets a blank caption.
          switch ((name = property.Name) != null ? name.Length : 0)
          {
            case 3:
              if (name == "Tag")
              {
                str = SubStatistikResources.Artikelstatistik_Einkauf_ListView_PreisentwicklungJeLieferant_Column_Tag;
                break;
              }
              break;
            case 5:
              if (name == "Menge")
              {
                str = SubStatistikResources.Artikelstatistik_Einkauf_ListView_PreisentwicklungJeLieferant_Column_Menge;
                break;
              }
              break;
            case 9:
              if (name == "Lieferant")
              {
                str = SubStatistikResources.Artikelstatistik_Einkauf_ListView_PreisentwicklungJeLieferant_Column_Lieferant;
                break;
              }
              break;
            case 10:
              if (name == "Steuer (%)")
              {
                str = SubStatistikResources.Artikelstatistik_Einkauf_ListView_PreisentwicklungJeLieferant_Column_Steuer;
                break;
              }
              break;
            case 11:
              if (name == "EK (Einzel)")
              {
                str = SubStatistikResources.Artikelstatistik_Einkauf_ListView_PreisentwicklungJeLieferant_Column_EK_Einzel;
                break;
              }
              break;
            case 19:
              if (name == "Gesamtpreis (Netto)")
              {
                str = SubStatistikResources.Artikelstatistik_Einkauf_ListView_PreisentwicklungJeLieferant_Column_Gesamtpreis_Netto;
                break;
              }
              break;
            case 20:
              if (name == "Gesamtpreis (Brutto)")
              {
                str = SubStatistikResources.Artikelstatistik_Einkauf_ListView_PreisentwicklungJeLieferant_Column_Gesamtpreis_Brutto;
                break;
              }
              break;
          }
          // The caption is the localized text, while the property name still goes in as the second
          // name, as in the other list views.
          cylatroListViewExHeader listViewExHeader = new cylatroListViewExHeader(index1 + 1, 0, str, property.Name)
          {
            Removable = false,
            Sortable = false,
            Size = index1 == 0 ? 80 : 120
          };
          ++index1;
          headerList.Add(listViewExHeader);
        }
        break;
      }
      // Unlike the ranking list view, no colour rules are applied here.
      if (headerList.Count > 0)
      {
        this.lvEinkaufEKEntwicklungJeLieferant.Enabled = true;
        this.lvEinkaufEKEntwicklungJeLieferant.setListViewHeader(headerList);
        this.lvEinkaufEKEntwicklungJeLieferant.setDataObjectList(cylatroObjectList, false);
        this.lvEinkaufEKEntwicklungJeLieferant.refreshData(false);
      }
      else
        this.lvEinkaufEKEntwicklungJeLieferant.Enabled = false;
    }

    /// <summary>
    /// The chart must run before the list view, because the list view reads the chart's
    /// MergedObjectList. The flag is set last.
    /// </summary>
    private void initializeLager()
    {
      this.initializeLagerMengeJeBuchungsArtChart();
      this.initializeLagerMengeJeBuchungsArtListView();
      this.initializeLagerInformations();
      this.bLagerIsInitialized = true;
    }

    private void initializeLagerMengeJeBuchungsArtChart()
    {
      // num counts the lists added, so only the first list is added with false as the second
      // argument and every later one with true.
      int num = 0;
      if (this.oLagerMengeJeBuchungsartChart == null)
      {
        this.oLagerMengeJeBuchungsartChart = new cylatroChart(true);
        this.oLagerMengeJeBuchungsartChart.Dock = DockStyle.Fill;
        this.pnLagerMengeJeBuchungsartChart.Controls.Add((Control) this.oLagerMengeJeBuchungsartChart);
      }
      // Each list returned here is added to the chart. The range runs from the first history entry
      // to now and, unlike the purchasing charts, is not clipped to two years.
      foreach (cylatroObjectList<prireTec.cylatroObject> allBuchungsartenChart in jallaZahistoryList.getArtikelMengenZuAllenBuchungsartenChart(Convert.ToInt32(this.Artikel.kArtikel), jallaZahistoryList.getErsterArtikelEintrag(Convert.ToInt32(this.Artikel.kArtikel)), DateTime.Now))
      {
        this.oLagerMengeJeBuchungsartChart.addObjectList(allBuchungsartenChart, num != 0, false);
        ++num;
      }
      foreach (object series in (Collection<Series>) this.oLagerMengeJeBuchungsartChart.Series)
        (series as Series).ChartType = SeriesChartType.Column;
      foreach (Series series in (Collection<Series>) this.oLagerMengeJeBuchungsartChart.Series)
      {
        if (series.Tag != null)
        {
          series.BorderWidth = 5;
        }
      }
    }

    private void initializeLagerMengeJeBuchungsArtListView()
    {
      List<cylatroListViewExHeader> headerList = new List<cylatroListViewExHeader>();
      int index = 0;
      // Headers come from the first object of the chart's merged list, so this only works after
      // the chart is filled. No column sizes are set here.
      foreach (cylatroObject cylatroObject in (List<prireTec.cylatroObject>) this.oLagerMengeJeBuchungsartChart.MergedObjectList)
      {
        foreach (IPropertyInfo property in cylatroObject.GetProperties())
        {
          cylatroListViewExHeader listViewExHeader = new cylatroListViewExHeader(index + 1, 0, property.Name, property.Name)
          {
            Removable = false,
            Sortable = false
          };
          ++index;
          headerList.Add(listViewExHeader);
        }
        break;
      }
      if (headerList.Count > 0)
      {
        this.lvLagerMengeJeBuchungsartList.Enabled = true;
        this.lvLagerMengeJeBuchungsartList.setListViewHeader(headerList);
        // The list view shows the same merged rows the chart holds.
        this.lvLagerMengeJeBuchungsartList.setDataObjectList(this.oLagerMengeJeBuchungsartChart.MergedObjectList, false);
        this.lvLagerMengeJeBuchungsartList.refreshData(false);
      }
      else
        this.lvLagerMengeJeBuchungsartList.Enabled = false;
    }

    private void initializeLagerInformations()
    {
      // The first history entry date is kept in a field, and the date pickers below are then set
      // up.
      this.dLagerErstesVorkommenInArtikelHistorie = jallaZahistoryList.getErsterArtikelEintrag(Convert.ToInt32(this.Artikel.kArtikel));
      this.initializeLagerInformationsDurchschnittlicheLagerdauer();
    }

    private void initializeLagerInformationsDurchschnittlicheLagerdauer()
    {
      // The pickers default to the range from the first history entry to now.
      this.dtpLagerFrom.Value = jallaZahistoryList.getErsterArtikelEintrag(Convert.ToInt32(this.Artikel.kArtikel));
      this.dtpLagerTill.Value = DateTime.Now;
      // The handlers are attached after the initial values are set, so setting those values does
      // not trigger them. The two set methods are instead called directly below.
      this.dtpLagerFrom.ValueChanged += new EventHandler(this.dtpDurchschnittlicheLagerdauer_ValueChanged);
      this.dtpLagerTill.ValueChanged += new EventHandler(this.dtpDurchschnittlicheLagerdauer_ValueChanged);
      this.setLagerInformationsDurchschnittlicheLagerdauer();
      this.setLagerInformationsWarenEinUndAusgang();
    }

    private void setLagerInformationsDurchschnittlicheLagerdauer()
    {
      // A fixed placeholder text is shown whatever range is chosen.
      this.lblLagerDurchschnittlicheLagerdauerWert.Text = "N/A";
    }

    private void setLagerInformationsWarenEinUndAusgang()
    {
      // Days is the whole number of days in the range, with any part day dropped.
      int num1 = (this.dtpLagerTill.Value - this.dtpLagerFrom.Value).Days;
      double num2 = jallaZahistoryList.getArtikelMengeWarenausgang(Convert.ToInt32(this.Artikel.kArtikel), this.dtpLagerFrom.Value, this.dtpLagerTill.Value);
      double num3 = jallaZahistoryList.getArtikelMengeWareneingang(Convert.ToInt32(this.Artikel.kArtikel), this.dtpLagerFrom.Value, this.dtpLagerTill.Value);
      this.lblLagerGesamtWarenausgangWert.Text = Math.Round(num2, 2, MidpointRounding.AwayFromZero).ToString();
      // The average per day is rounded to a whole number, away from zero. A range under one day
      // gives 0 and avoids dividing by zero. Example: 45 units out over 10 days gives 4.5, shown
      // as 5.
      this.lblLagerDurchschnittlicheWarenausgangWert.Text = (double) num1 != 0.0 ? Math.Round(num2 / (double) num1, MidpointRounding.AwayFromZero).ToString() : "0";
      // Totals are shown rounded to two decimals, while the daily averages are rounded to whole
      // numbers.
      this.lblLagerGesamtWareneingangWert.Text = Math.Round(num3, 2, MidpointRounding.AwayFromZero).ToString();
      this.lblLagerDurchschnittlicheWareneingangWert.Text = (double) num1 != 0.0 ? Math.Round(num3 / (double) num1, MidpointRounding.AwayFromZero).ToString() : "0";
    }

    /// <summary>
    /// Builds the revenue-by-salutation chart, the combination article list and the other
    /// information, in that order, then marks the section loaded.
    /// </summary>
    private void initializeSonstige()
    {
      this.initializeSonstigeUmsatzNachAnrede();
      this.initializeSonstigeKombinationsArtikelListView();
      this.initializeSonstigeSonstigeInformationen();
      this.bSonstigesIsInitialized = true;
    }

    /// <summary>
    /// Creates the chart on first use and fills it with revenue grouped by customer salutation.
    /// </summary>
    private void initializeSonstigeUmsatzNachAnrede()
    {
      if (this.oSonstigeUmsatzNachAnredeChart == null)
      {
        this.oSonstigeUmsatzNachAnredeChart = new cylatroChart(true);
        this.oSonstigeUmsatzNachAnredeChart.Dock = DockStyle.Fill;
        this.pnSonstigeUmsatzNachAnredeChart.Controls.Add((Control) this.oSonstigeUmsatzNachAnredeChart);
      }
      this.oSonstigeUmsatzNachAnredeChart.addObjectList((cylatroObjectList<prireTec.cylatroObject>) this.GetGesamtUmsatzNachKundenAnredeChart(this.Artikel.kArtikel), false, false);
      foreach (object series in (Collection<Series>) this.oSonstigeUmsatzNachAnredeChart.Series)
      {
        Series series1 = series as Series;
        // The chart uses a pie. The pie label style is set on every series as well.
        series1.ChartType = SeriesChartType.Pie;
        series1["PieLabelStyle"] = "Outside";
      }
    }

    /// <summary>
    /// The revenue of each order line is net price times quantity times (1 - discount/100), divided
    /// by the order's factor (1 if missing), and is summed per salutation of the customer's
    /// standard address of type 1. An empty or null salutation is grouped as 'ohne Anrede'.
    /// Example: price 10, quantity 3, discount 10 and factor 1 give 27.
    /// </summary>
    public cylatroObjectList<prireTec.cylatroObject> GetGesamtUmsatzNachKundenAnredeChart(int kArtikel)
    {
      // Cancelled orders are excluded, and only orders of type 'B' are counted.
      string sql = $"SELECT\r\n                                SUM(((ISNULL(tbestellpos.fVKNetto, 0.0) * ISNULL(tbestellpos.nAnzahl, 0.0) * (1 - (ISNULL(tbestellpos.fRabatt, 0)) / 100)) / ISNULL(tbestellung.fFaktor, 1.0)))\r\n                                AS Y,\r\n                                CASE WHEN tAdresse.cAnrede IS NULL OR tAdresse.cAnrede = '' THEN 'ohne Anrede' ELSE tAdresse.cAnrede END AS X,\r\n                                'Umsatz' AS Series\r\n                                FROM DEPRECATED.vBestellpos AS tBestellpos\r\n                                JOIN DEPRECATED.vBestellung AS tBestellung ON tbestellung.kBestellung = tbestellpos.tBestellung_kBestellung\r\n                                JOIN tkunde ON tbestellung.tKunde_kKunde = tkunde.kKunde\r\n                                JOIN tAdresse ON tkunde.kKunde = tAdresse.kKunde AND tAdresse.nStandard = 1 AND tAdresse.nTyp = 1\r\n                                WHERE (((tbestellung.nStorno = 0) AND tbestellung.cType = 'B') OR tbestellung.kBestellung IS NULL)\r\n                                AND tbestellpos.tArtikel_kArtikel = {kArtikel} \r\n                                GROUP BY CASE WHEN tAdresse.cAnrede IS NULL OR tAdresse.cAnrede = '' THEN 'ohne Anrede' ELSE tAdresse.cAnrede END";
      // The query returns columns named Y, X and Series with one series, 'Umsatz', and is read as
      // pivot rows under the name "Anrede".
      return cylatroStatistikvorlage.getPivotRowsBySQL("Anrede", sql, false, false);
    }

    /// <summary>
    /// Lists the other articles that appear in orders containing kArtikel, with their article
    /// number, their name in the standard language for platform 1, and a count of matching order
    /// lines, most frequent first.
    /// </summary>
    private cylatroObjectList<prireTec.cylatroObject> GetKombinationsArtikel(
      int kArtikel)
    {
      // The article key is concatenated into the SQL, and string.Format fills the {0} in the nType
      // condition with 1. The article itself is excluded from the results.
      return new cylatroObjectList<prireTec.cylatroObject>(string.Format("SELECT ISNULL(tartikel.cArtNr, '') AS Artikelnummer, ISNULL(tArtikelBeschreibung.cName, '') AS Artikelname, COUNT(tartikel.kArtikel) AS Anzahl FROM DEPRECATED.vBestellung AS tBestellung\r\n                                    JOIN DEPRECATED.vBestellpos AS tBestellpos ON tbestellung.kBestellung = tbestellpos.tBestellung_kBestellung\r\n                                    JOIN vStandardArtikel AS tartikel ON tbestellpos.tArtikel_kArtikel = tartikel.kArtikel\r\n                                    JOIN tSpracheUsed ON 1=1 AND tSpracheUsed.nStandard = 1\r\n                                    JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1\r\n                                    WHERE tbestellung.kBestellung IN (SELECT tbestellpos.tBestellung_kBestellung FROM DEPRECATED.vBestellpos AS tBestellpos WHERE tbestellpos.tArtikel_kArtikel = " + kArtikel.ToString() + " )\r\n                                    AND tbestellpos.tArtikel_kArtikel <> " + kArtikel.ToString() + " AND  tbestellpos.nType = {0}\r\n                                    GROUP BY tartikel.cArtNr, tArtikelBeschreibung.cName, tartikel.kArtikel\r\n                                    ORDER BY COUNT(tartikel.kArtikel) DESC", (object) 1));
    }
  }
}
