// Written: the statistics area of the main program, which the first commit does not hold; its window is the first commit's GlobaleStatistikverwaltungForm on the engine CYLATRO.Statistik.* (README: the statistics engine).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYLATRO.Statistik.Logik.Auswertung;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using CYLATRO.Statistik.Oeffentlich.Models;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.Form.Verwaltung.Models;
using melveFen.Forms.Statistik.Form.VorlagenVerwaltung;
using melveFen.Forms.Statistik.GlobaleStatistik;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Statistik.Resources;
using talteNor.Actions;

namespace melveFen.Forms.Statistik;

/// <summary>
/// The statistics area: its window shows the evaluation modules and the stored templates; a template or a module's
/// formula chosen there gets its settings and filters, and the evaluation's result goes to the chart and its list.
/// </summary>
public sealed class StatistikController : VerwaltungBase<GlobaleStatistikverwaltungForm, StatistikDataSource>
{
    private BausteinAuswertungsModul _modul;
    private StatistikAuswertungsVorlage _vorlage;

    protected override GlobaleStatistikverwaltungForm CreateForm()
    {
        var form = new GlobaleStatistikverwaltungForm();
        // The templates are loaded once the window exists, when its settings tabs take a template's settings.
        form.HandleCreated += (_, _) => DataSource.VorlagenDs.Lade(_modul);
        form.SelektiertesModulChangedAction.Run += (_, e) => WaehleModul(e.Element);
        form.SelektierteKategorieChangedAction.Run += (_, e) => WaehleModul(e.Element?.Modul);
        form.SelektierterVorlageChangedAction.Run += (_, e) => WaehleVorlage(e.Element);
        form.SelektierteFormelChangedAction.Run += (_, e) => WaehleFormel(e.Element);
        form.AktualisiereVorlage.Run += (_, e) => AktualisiereVorlage(e.Element);
        form.SpeichereNeueVorlage.Run += (_, _) => SpeichereNeueVorlage();
        form.AuswertungStartenAction.Run += (_, _) => Auswerten();
        form.AuswahlZuruecksetzenAction.Run += (_, _) => VerwirfAenderungen();
        // The template manager; the picker shows its changes once it is closed.
        form.VorlageVerwaltungAction.Run += (_, _) =>
        {
            VorlagenVerwaltungController.OeffneVerwaltung();
            DataSource.VorlagenDs.Lade(_modul);
        };
        form.ExportAction.Run += (_, e) => ExportiereDaten(e.Element);
        // Stand-in: the details are in no file; their link does nothing.
        return form;
    }

    /// <summary>Shows the stored templates again when the main program brings the window to the front.</summary>
    public override void RefreshView()
    {
        DataSource.VorlagenDs.Lade(_modul);
    }

    /// <summary>The template tree shows the templates of the module chosen in the module tree.</summary>
    private void WaehleModul(BausteinAuswertungsModul modul)
    {
        if (modul == null || modul == _modul)
        {
            return;
        }

        _modul = modul;
        DataSource.VorlagenDs.Lade(modul);
    }

    /// <summary>A formula of the module tree starts a new template with the standard settings.</summary>
    private void WaehleFormel(BausteinStatistikFormel formel)
    {
        if (formel == null)
        {
            return;
        }

        WaehleModul(formel.Modul);
        WaehleVorlage(new StatistikAuswertungsVorlage(0)
        {
            Name = formel.Name,
            Auswertungsformel = formel,
            OptionaleEinstellungen = BaukastenAuswertungsModule.LadeOptionalVerfuegbareEinstellungen(formel)
        });
    }

    private void WaehleVorlage(StatistikAuswertungsVorlage vorlage)
    {
        if (vorlage == null || vorlage == _vorlage)
        {
            return;
        }

        _vorlage = vorlage;
        var filter = vorlage.IsBroken ? null : new VerfuegbareVorlagenFilterList(vorlage.Auswertungsformel.Modul);
        filter?.Uebernimm(vorlage.FilterList);
        DataSource.FilterSource.FilterGruppierungen = filter;
        Form.AllgemeineEinstellungenModel = new AllgemeineEinstellungenModel(vorlage);
        Form.ChartTitel = vorlage.Name;
        DataSource.KannAuswertungStarten = !vorlage.IsBroken;
    }

    /// <summary>Stores the chosen template's settings and filters, and says so.</summary>
    private void AktualisiereVorlage(StatistikAuswertungsVorlage vorlage)
    {
        try
        {
            UebernimmFilter(vorlage);
            EigeneVorlagenVerwaltung.Instance.SaveVorlage(vorlage);
            Meldungen.ShowMessage(StatistikResources.StatistikverwaltungForm_Message_Vorlage_Aktualisiert, false);
        }
        catch (Exception ex)
        {
            Meldungen.ShowError(ex, StatistikResources.StatistikverwaltungForm_Error_Vorlage_Aktualisieren_Title, StatistikResources.StatistikverwaltungForm_Error_Vorlage_Aktualisieren);
        }
    }

    private IMessageWindowService Meldungen => this.GetDependencyResolver().GetInstance<IMessageWindowService>();

    /// <summary>The filters set on the filter tab become the template's.</summary>
    private void UebernimmFilter(StatistikAuswertungsVorlage vorlage)
    {
        vorlage.FilterList.Clear();
        vorlage.FilterList.AddRange(DataSource.FilterSource.FilterGruppierungen?.AusgewaehlteFilter() ?? Enumerable.Empty<CYLATRO.Statistik.Logik.Filter.AusgewaehlterFilter>());
    }

    /// <summary>
    /// Discards the changes to the chosen template's settings: a stored template gets its stored settings and filters
    /// again, a formula's new template the standard ones.
    /// </summary>
    private void VerwirfAenderungen()
    {
        var vorlage = _vorlage;
        if (vorlage == null || vorlage.IsBroken)
        {
            return;
        }

        _vorlage = null;
        var gespeichert = vorlage.EigeneVorlagenId > 0
            ? EigeneVorlagenVerwaltung.Instance.GetVorlagen().FirstOrDefault(v => v.EigeneVorlagenId == vorlage.EigeneVorlagenId)
            : null;
        if (gespeichert == null)
        {
            WaehleFormel(vorlage.Auswertungsformel);
            return;
        }

        vorlage.Name = gespeichert.Name;
        vorlage.EigeneBeschreibung = gespeichert.EigeneBeschreibung;
        vorlage.Auswertungsformel = gespeichert.Auswertungsformel;
        vorlage.GewaehlteGruppierung = gespeichert.GewaehlteGruppierung;
        vorlage.GewaehlteAuffaecherung = gespeichert.GewaehlteAuffaecherung;
        vorlage.BausteinZeitlicheEinschraenkung = gespeichert.BausteinZeitlicheEinschraenkung;
        vorlage.OptionaleEinstellungen = gespeichert.OptionaleEinstellungen;
        vorlage.SortierungsTyp = gespeichert.SortierungsTyp;
        vorlage.Anzahl = gespeichert.Anzahl;
        vorlage.AlleDatenAusgeben = gespeichert.AlleDatenAusgeben;
        vorlage.FilterList.Clear();
        vorlage.FilterList.AddRange(gespeichert.FilterList);
        WaehleVorlage(vorlage);
    }

    /// <summary>Stores the chosen settings as a new template under the name the user gives, and shows it in the picker.</summary>
    private void SpeichereNeueVorlage()
    {
        if (_vorlage == null || !InputBoxForm.LadeVorlagenname(out var name, _vorlage.Name))
        {
            return;
        }

        var zeitraum = _vorlage.BausteinZeitlicheEinschraenkung;
        var neueVorlage = new StatistikAuswertungsVorlage(0)
        {
            Name = name,
            OrdnerId = _vorlage.OrdnerId,
            Auswertungsformel = _vorlage.Auswertungsformel,
            GewaehlteGruppierung = _vorlage.GewaehlteGruppierung,
            GewaehlteAuffaecherung = _vorlage.GewaehlteAuffaecherung,
            BausteinZeitlicheEinschraenkung = new BausteinZeitlicheEinschraenkung(zeitraum.ZeitraumTemplateTyp)
            {
                DynamischerTyp = zeitraum.DynamischerTyp,
                DynamischeAnzahl = zeitraum.DynamischeAnzahl
            },
            OptionaleEinstellungen = _vorlage.OptionaleEinstellungen
        };
        try
        {
            UebernimmFilter(neueVorlage);
            EigeneVorlagenVerwaltung.Instance.SaveVorlage(neueVorlage);
            DataSource.VorlagenDs.Lade(_modul);
            Meldungen.ShowMessage(StatistikResources.StatistikverwaltungForm_Message_Vorlage_Speichern, false);
        }
        catch (Exception ex)
        {
            Meldungen.ShowError(ex, null, StatistikResources.StatistikverwaltungForm_Error_Vorlage_Speichern);
        }
    }

    /// <summary>
    /// Writes the result's figures to a CSV file, semicolon-separated with quoted texts as the old statistics export them:
    /// a row per group in the groups' order, a series a column, and a closing row of the series' totals.
    /// </summary>
    private static void ExportiereDaten(XBasedMatrixList ergebnis)
    {
        var matrix = ergebnis?.Matrix;
        using var dialog = new SaveFileDialog { RestoreDirectory = true, Filter = "CSV (*.csv)|*.csv", DefaultExt = ".csv" };
        if (matrix == null || dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        string Text(string wert) => "\"" + (wert ?? string.Empty).Replace("\"", "\"\"") + "\"";
        var serien = matrix.Columns.Where(spalte => spalte != matrix.Gruppierungscolumn).ToList();
        var zeilen = new List<string> { string.Join(";", new[] { Text(matrix.Gruppierungscolumn.Name) }.Concat(serien.Select(spalte => Text(spalte.Name)))) };
        zeilen.AddRange(matrix.Rows.OrderBy(zeile => zeile.SortierungsId).Select(zeile => string.Join(";",
            new[] { Text(matrix.Gruppierungscolumn.AnzeigewertByRow(zeile.EindeutigeId)) }
                .Concat(serien.Select(spalte => matrix.GetWertOrDefault(zeile, spalte).ToString(CultureInfo.CurrentCulture))))));
        zeilen.Add(string.Join(";", new[] { Text(StatistikResources.StatistikverwaltungForm_ExportData_Row_Gesamt) }
            .Concat(serien.Select(spalte => matrix.Rows.Sum(zeile => matrix.GetWertOrDefault(zeile, spalte)).ToString(CultureInfo.CurrentCulture)))));
        File.WriteAllLines(dialog.FileName, zeilen, Encoding.UTF8);
    }

    /// <summary>Evaluates the chosen template with the filters set on the filter tab.</summary>
    private void Auswerten()
    {
        DataSource.IsExecuting = true;
        DataSource.StatusText = StatistikResources.StatistikverwaltungForm_Message_Auswertung_Laeuft;
        try
        {
            UebernimmFilter(_vorlage);
            var ergebnis = AuswertungsVorlageFactory.StarteAuswertung(_vorlage);
            var zeitraum = _vorlage.BausteinZeitlicheEinschraenkung;
            DataSource.ErgebnisVorlage.DetaillierteInformationen = _vorlage.Auswertungsformel.Modul.Name + ": " + _vorlage.Auswertungsformel.Name
                + Environment.NewLine + zeitraum.Von(DateTime.Today).ToShortDateString() + " – " + zeitraum.Bis(DateTime.Today).ToShortDateString();
            DataSource.ErgebnisVorlage.Hinweis = ergebnis.Rows.Count == 0 ? StatistikResources.StatistikverwaltungForm_Message_Keine_Daten_Vorhanden : string.Empty;
            DataSource.ErgebnisVorlage.SerienInhalte = new XBasedMatrixList(ergebnis);
        }
        catch (Exception ex)
        {
            Meldungen.ShowError(ex, null, StatistikResources.StatistikverwaltungForm_Error_Daten_Laden);
        }
        finally
        {
            DataSource.StatusText = string.Empty;
            DataSource.IsExecuting = false;
        }
    }
}
