/*
 * Builds the statistics window for one article: texts for all tabs, the sales tab at once, and the
 * other tabs only when first selected. The tab control's Selecting handler checks one flag per tab
 * and calls that tab's initializer; the ranking initializer sets its flag at its end, so it is not
 * run again on later selections. The chart fields start as null, which is why the chart buttons
 * call through the null-conditional operator. The state shared across methods is the article
 * object, the per-tab flags and the charts created on demand.
 */
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using CYLATRO.Wawi.Contracts;
using talteNor.cylatroListViewEx;
using talteNor.Statistik;
using melveFen.Forms.Statistik.Resources;
using melveFen.Forms.Statistik.TypStatistiken;
using melveFen.Forms.Statistik.TypStatistiken.Einstellungen;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


#nullable disable
namespace melveFen.Forms.Statistik
{
  public partial class Artikelstatistik : ILocalizable
  {
    private IContainer components;
    /// <summary>
    /// The article whose key the queries and the sales data source of this window use.
    /// </summary>
    private jallaZa Artikel;
    private SubStatistikControl oVerkaufStatistik;
    private cylatroChart oRankingsZeitraumChart;
    private cylatroChart oEinkaufEKPreisentwicklungChart;
    private cylatroChart oEinkaufGesamtJeLieferantnachZeitraumChart;
    private cylatroChart oLagerMengeJeBuchungsartChart;
    private cylatroChart oSonstigeUmsatzNachAnredeChart;
    /// <summary>
    /// Checked when a tab is selected; while a flag is false, selecting its tab runs that tab's
    /// initializer.
    /// </summary>
    private bool bRankingsIsInitialized;
    private bool bEinkaufIsInitialized;
    private bool bLagerIsInitialized;
    private bool bSonstigesIsInitialized;
    private DateTime dLagerErstesVorkommenInArtikelHistorie;

    /// <summary>
    /// Opens the statistics of one article. The sales tab is filled at once; every other tab is
    /// filled the first time it is selected.
    /// </summary>
    public Artikelstatistik(int kArtikel)
    {
      // The designer controls must exist before the localization sets their texts and before the
      // sales tab adds its control to a panel. The article must be created before
      // initializeVerkauf reads its key.
      this.InitializeComponent();
      this.Artikel = new jallaZa((long) kArtikel);
      this.InitializeLocalizations();
      this.initializeVerkauf();
    }

    public void InitializeLocalizations()
    {
      this.Text = SubStatistikResources.Artikelstatistik_Form_Title;
      this.dhHeader.Text = SubStatistikResources.Artikelstatistik_Header_Title;
      this.dhHeader.Description = SubStatistikResources.Artikelstatistik_Header_Description;
      this.dhHeader.HelpText = SubStatistikResources.Artikelstatistik_Header_Dokumentation;
      this.tpVerkauf.Text = SubStatistikResources.Artikelstatistik_TabPage_Verkauf;
      this.tpRankings.Text = SubStatistikResources.Artikelstatistik_TabPage_Ranglisten;
      this.tpEinkauf.Text = SubStatistikResources.Artikelstatistik_TabPage_Einkauf;
      this.tpLager.Text = SubStatistikResources.Artikelstatistik_TabPage_Lager;
      this.tpSonstige.Text = SubStatistikResources.Artikelstatistik_TabPage_Sonstige;
      this.lblRankingsStand.Text = SubStatistikResources.Artikelstatistik_Ranglisten_Label_Stand;
      // The date and the average storage duration labels get default texts here; this method sets
      // no values from data.
      this.lblRankingsStandDatum.Text = SubStatistikResources.Artikelstatistik_Ranglisten_Label_StandDatum_Default;
      this.btnRankingverwaltung.Text = SubStatistikResources.Artikelstatistik_Ranglisten_Button_Einrichten;
      // One text serves both the chart group and the list group of the ranking development, and
      // the same holds for the two booking type groups below.
      this.gbRankingsZeitraumChart.Text = this.gbRankingVerlaufListView.Text = SubStatistikResources.Artikelstatistik_Ranglisten_GroupBox_Entwicklung_Default;
      this.gbRankingsGesamtUmsatz.Text = SubStatistikResources.Artikelstatistik_Ranglisten_GroupBox_Gesamt_Umsatz_Default;
      this.gbRankingsGesamtGewinn.Text = SubStatistikResources.Artikelstatistik_Ranglisten_GroupBox_Gesamt_Gewinn_Default;
      this.gbEinkaufspreisEntwicklung.Text = SubStatistikResources.Artikelstatistik_Einkauf_GroupBox_Entwicklung;
      this.gbEinkaufGesamtjeLieferantChart.Text = SubStatistikResources.Artikelstatistik_Einkauf_GroupBox_Entwicklung_Je_Lieferant;
      this.gbLagerInformationen.Text = SubStatistikResources.Artikelstatistik_Lager_GroupBox_Informationen;
      this.gbLagerMengeJeBuchungsartChart.Text = this.gbLagerMengeJeBuchungsartListView.Text = SubStatistikResources.Artikelstatistik_Lager_GroupBox_Buchungsart;
      this.lblLagerZeitraum.Text = SubStatistikResources.Artikelstatistik_Lager_Label_Zeitraum;
      this.lblLagerDurchschnittlichebis.Text = SubStatistikResources.Artikelstatistik_Lager_Label_Bis;
      this.lblLagerGesamtWareneingang.Text = SubStatistikResources.Artikelstatistik_Lager_Label_Wareneingang_Gesamt;
      this.lblLagerGesamtWarenausgang.Text = SubStatistikResources.Artikelstatistik_Lager_Warenausgang_Gesamt;
      this.lblLagerDurchschnittWareneingang.Text = SubStatistikResources.Artikelstatistik_Lager_Wareneingang_Durchschnitt;
      this.lblLagerDurchschnittWarenausgang.Text = SubStatistikResources.Artikelstatistik_Lager_Warenausgang_Duchschnitt;
      this.lblLagerLagerdauer.Text = SubStatistikResources.Artikelstatistik_Lager_Lagerdauer_Duchschnitt;
      this.lblLagerDurchschnittlicheLagerdauerWert.Text = SubStatistikResources.Artikelstatistik_Lager_Lagerdauer_Duchschnitt_Default;
      this.gbSonstigeUmsatzNachAnrede.Text = SubStatistikResources.Artikelstatistik_Sonstige_GroupBox_KundenAnrede;
      this.gbSonstigeKombinationsArtikel.Text = SubStatistikResources.Artikelstatistik_Sonstige_GroupBox_Kunde_Kauft_Auch;
      this.gbSonstigeSonstigeInformationen.Text = SubStatistikResources.Artikelstatistik_Sonstige_GroupBox_Kunde_Duchschnittsalter;
    }

    /// <summary>
    /// The sales tab shows the type statistics' control in its panel: the templates of the
    /// article statistics, each evaluated on this article's orders; their state is kept when the
    /// window closes.
    /// </summary>
    private void initializeVerkauf()
    {
      this.oVerkaufStatistik = new SubStatistikControl
      {
        Dock = DockStyle.Fill
      };
      this.subStatistikChartPanel.Controls.Add((Control) this.oVerkaufStatistik);
      // The data source is named after this class and restricted by the article selection filter
      // to this article's key.
      this.oVerkaufStatistik.DataSource = new SubStatistikDataSource(nameof (Artikelstatistik), BaukastenVerfuegbareFilter.ArtikelauswahlFilter, (int) this.Artikel.kArtikel);
      // The control's state is saved on every closing attempt, even one that another handler later
      // cancels.
      this.FormClosing += (sender, e) => this.oVerkaufStatistik.SichereZustand();
    }

    private void initializeRankings()
    {
      // The chart and the type box are set up only on the first call. Without this check, a
      // repeated call would add a second chart and a second event subscription.
      if (this.oRankingsZeitraumChart == null)
      {
        this.oRankingsZeitraumChart = new cylatroChart(true);
        this.oRankingsZeitraumChart.Dock = DockStyle.Fill;
        this.pnChartRankingsZeitraumContainer.Controls.Add((Control) this.oRankingsZeitraumChart);
        this.cbRankingZeitraumChartTyp.Items.Clear();
        this.cbRankingZeitraumChartTyp.Items.Add(SubStatistikResources.Artikelstatistik_Rangliste_ComboBox_ChartTyp_Value_Umsatz);
        this.cbRankingZeitraumChartTyp.Items.Add(SubStatistikResources.Artikelstatistik_Rangliste_ComboBox_ChartTyp_Value_GewinnDB1);
        // The first entry is selected before the handler is attached, so this selection does not
        // draw the chart; the call below does.
        this.cbRankingZeitraumChartTyp.SelectedIndex = 0;
        this.cbRankingZeitraumChartTyp.SelectedIndexChanged += new EventHandler(this.cbRankingZeitraumChartTyp_SelectedIndexChanged);
      }
      // Runs on every call and draws the chart for the type currently selected.
      this.initializeRankingZeitraumChart(this.RankingZeitraumTyp);
      this.bRankingsIsInitialized = true;
    }

    /// <summary>The first entry of the chart type box is the revenue share, the second the profit share.</summary>
    private string RankingZeitraumTyp => this.cbRankingZeitraumChartTyp.SelectedIndex == 1 ? jallaZarankingzeitraumList.cTypGewinn : jallaZarankingzeitraumList.cTypUmsatz;

    private void cbRankingZeitraumChartTyp_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Redraws with the type RankingZeitraumTyp derives: index 1 gives profit, and any other
      // index, even -1 with nothing selected, gives revenue.
      this.initializeRankingZeitraumChart(this.RankingZeitraumTyp);
    }

    private void initializeSonstigeKombinationsArtikelListView()
    {
      // The dictionary keys are the field names of the rows GetKombinationsArtikel returns, and
      // the values are the column captions.
      this.fillListView(this.lvSonstigeKombinationsArtikel, this.GetKombinationsArtikel(this.Artikel.kArtikel), new Dictionary<string, string>
      {
        { "Artikelnummer", SubStatistikResources.Artikelstatistik_Sonstige_ListView_KombinationsArtikel_Column_Artikelnummer },
        { "Artikelname", SubStatistikResources.Artikelstatistik_Sonstige_ListView_KombinationsArtikel_Column_Artikelname },
        { "Anzahl", SubStatistikResources.Artikelstatistik_Sonstige_ListView_KombinationsArtikel_Column_Anzahl }
      });
    }

    /// <summary>
    /// Orders, buyers and the buyers' average age in years for this article. Customers without a
    /// birthday count for the orders and buyers but not for the age.
    /// </summary>
    private void initializeSonstigeSonstigeInformationen()
    {
      cylatroObjectList<cylatroObject> lInformationen = new cylatroObjectList<cylatroObject>();
      // Only non-cancelled orders (nStorno = 0) of type B that contain the article count, and
      // DISTINCT keeps an order with several positions of the article from counting twice.
      // DATEDIFF with YEAR counts the year boundaries crossed, and AVG over whole numbers returns
      // a whole number. ISNULL turns an empty average into 0, so an article with no buyers or no
      // birthdays shows an age of 0.
      lInformationen.fillListFromDB("SELECT COUNT(DISTINCT tbestellung.kBestellung) AS AnzahlBestellungen, COUNT(DISTINCT tkunde.kKunde) AS AnzahlKunden, ISNULL(AVG(CASE WHEN tkunde.dGeburtstag IS NULL THEN NULL ELSE DATEDIFF(YEAR, tkunde.dGeburtstag, GETDATE()) END), 0) AS Durchschnittsalter\r\n                                    FROM DEPRECATED.vBestellpos AS tBestellpos\r\n                                    JOIN DEPRECATED.vBestellung AS tBestellung ON tbestellung.kBestellung = tbestellpos.tBestellung_kBestellung\r\n                                    JOIN tkunde ON tbestellung.tKunde_kKunde = tkunde.kKunde\r\n                                    WHERE tbestellung.nStorno = 0 AND tbestellung.cType = 'B' AND tbestellpos.tArtikel_kArtikel = @kArtikel", false, new pelriTix("@kArtikel", this.Artikel.kArtikel));
      // The keys match the column aliases of the query above, which returns one row of three
      // values.
      this.fillListView(this.lvSonstigeDurchschnittsalter, lInformationen, new Dictionary<string, string>
      {
        { "AnzahlBestellungen", SubStatistikResources.Artikelstatistik_Sonstige_ListView_Durchschnittsalter_Column_AnzahlBestellungen },
        { "AnzahlKunden", SubStatistikResources.Artikelstatistik_Sonstige_ListView_Durchschnittsalter_Column_AnzahlKunden },
        { "Durchschnittsalter", SubStatistikResources.Artikelstatistik_Sonstige_ListView_Durchschnittsalter_Column_Durchschnittsalter }
      });
    }

    /// <summary>One column per entry of lSpalten, in its order; an empty list disables the view.</summary>
    private void fillListView(cylatroListViewEx lvListe, cylatroObjectList<cylatroObject> lObjectList, Dictionary<string, string> lSpalten)
    {
      // Each entry becomes a header with the running number index + 1, so three entries are
      // numbered 1 to 3. Each also gets its caption, its field key and a size of 120, and is
      // neither removable nor sortable.
      List<cylatroListViewExHeader> headerList = new List<cylatroListViewExHeader>();
      int index = 0;
      foreach (KeyValuePair<string, string> spalte in lSpalten)
      {
        headerList.Add(new cylatroListViewExHeader(index + 1, 0, spalte.Value, spalte.Key)
        {
          Removable = false,
          Sortable = false,
          Size = 120
        });
        ++index;
      }
      lvListe.SettingsColumnAvailable = SettingsColumn.Article;
      // A list with no rows leaves the view disabled; a single row, as from the age query, enables
      // it.
      lvListe.Enabled = lObjectList.Count > 0;
      lvListe.setListViewHeader(headerList);
      lvListe.setDataObjectList(lObjectList, false);
      lvListe.refreshData(false);
    }

    private void tcArtikelstatistiken_Selecting(object sender, TabControlCancelEventArgs e)
    {
      // The wait cursor covers a tab's first build, and finally restores the default cursor even
      // when an initializer throws.
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        // The else-if chain runs at most one initializer per selection. A tab whose flag is
        // already set gets nothing more, and any tab not listed, such as sales, needs nothing
        // here.
        if (e.TabPage == this.tpRankings && !this.bRankingsIsInitialized)
          this.initializeRankings();
        else if (e.TabPage == this.tpEinkauf && !this.bEinkaufIsInitialized)
          this.initializeEinkauf();
        else if (e.TabPage == this.tpLager && !this.bLagerIsInitialized)
          this.initializeLager();
        else if (e.TabPage == this.tpSonstige && !this.bSonstigesIsInitialized)
          this.initializeSonstige();
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void dtpDurchschnittlicheLagerdauer_ValueChanged(object sender, EventArgs e)
    {
      // A date change refreshes both the average storage duration and the goods in and out figures
      // for the new date.
      this.setLagerInformationsDurchschnittlicheLagerdauer();
      this.setLagerInformationsWarenEinUndAusgang();
    }

    private void bnRankingverwaltung_Click(object sender, EventArgs e)
    {
      // Opened modally with this window as owner.
      new Rankingverwaltung().ShowDialog((IWin32Window) this);
    }

    /// <summary>
    /// Until initializeRankings creates the chart, the field is null and the click does nothing.
    /// Here and below, the buttons named for printing pass true and those named for saving pass
    /// false.
    /// </summary>
    private void btnRankingsChartDrucken_Click(object sender, EventArgs e) => this.oRankingsZeitraumChart?.exportChart(true);

    private void btnRankingsChartSpeichern_Click(object sender, EventArgs e) => this.oRankingsZeitraumChart?.exportChart(false);

    /// <summary>
    /// The maximized chart window is shown modeless, with this window as owner.
    /// </summary>
    private void btnRankingsChartVollbild_Click(object sender, EventArgs e) => this.oRankingsZeitraumChart?.MaximizedChartForm.Show((IWin32Window) this);

    private void btnEinkaufEKEntwicklungPrint_Click(object sender, EventArgs e) => this.oEinkaufEKPreisentwicklungChart?.exportChart(true);

    private void btnEinkaufEKEntwicklungSave_Click(object sender, EventArgs e) => this.oEinkaufEKPreisentwicklungChart?.exportChart(false);

    private void btnEinkaufEKEntwicklungMaximize_Click(object sender, EventArgs e) => this.oEinkaufEKPreisentwicklungChart?.MaximizedChartForm.Show((IWin32Window) this);

    private void btnEinkaufEKEntwicklungLieferantPrint_Click(object sender, EventArgs e) => this.oEinkaufGesamtJeLieferantnachZeitraumChart?.exportChart(true);

    private void btnEinkaufEKEntwicklungLieferantSave_Click(object sender, EventArgs e) => this.oEinkaufGesamtJeLieferantnachZeitraumChart?.exportChart(false);

    private void btnEinkaufEKEntwicklungLieferantMaximize_Click(object sender, EventArgs e) => this.oEinkaufGesamtJeLieferantnachZeitraumChart?.MaximizedChartForm.Show((IWin32Window) this);

    private void btnLagerMengeJeBuchungsartChartPrint_Click(object sender, EventArgs e) => this.oLagerMengeJeBuchungsartChart?.exportChart(true);

    private void btnLagerMengeJeBuchungsartChartSave_Click(object sender, EventArgs e) => this.oLagerMengeJeBuchungsartChart?.exportChart(false);

    private void btnLagerMengeJeBuchungsartChartMaximize_Click(object sender, EventArgs e) => this.oLagerMengeJeBuchungsartChart?.MaximizedChartForm.Show((IWin32Window) this);

    private void btnSonstigeUmsatzNachAnredePrint_Click(object sender, EventArgs e) => this.oSonstigeUmsatzNachAnredeChart?.exportChart(true);

    private void btnSonstigeUmsatzNachAnredeSave_Click(object sender, EventArgs e) => this.oSonstigeUmsatzNachAnredeChart?.exportChart(false);

    private void btnSonstigeUmsatzNachAnredeMaximize_Click(object sender, EventArgs e) => this.oSonstigeUmsatzNachAnredeChart?.MaximizedChartForm.Show((IWin32Window) this);

    private void cylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
    {
      // The footer's OK only closes the window; FormClosing then saves the sales control's state.
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer components only when called from Dispose rather than from a
      // finalizer, then lets the base class release the form.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
