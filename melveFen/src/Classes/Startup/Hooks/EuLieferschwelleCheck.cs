/*
 * Once per UTC day, warns a user who holds the order tax right about companies whose EU delivery
 * threshold needs checking, all inside Run; the returned action is always empty. Run stops early
 * if the right is missing, a stored end year lies beyond the current year, no session can be
 * taken, or the stored last-check date is today. Otherwise it lists each company with its
 * destination country in a warning box. It also records today as the last check, including when no
 * company is affected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using melveFen.Classes.Startup.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Classes.Startup.Hooks;

internal sealed class EuLieferschwelleCheck : IStartupHook
{
    public bool StartWithWorker => false;
    public int SortOrder => int.MaxValue;

    /// <summary>
    /// Stores the date in the given culture's short date pattern, which Run parses back with the
    /// same culture.
    /// </summary>
    private void UpdateEuLieferschwelleLastCheck(DateTime datum, CultureInfo cultureInfo)
    {
        var stringDatum = datum.ToString("d", cultureInfo);
        cylatroOptionsList.Set(cylatroOptionsList.GetKeyDbName(cylatroOptionsList.Keys.EuLieferschwelleCheckDatum), stringDatum);
    }

    public System.Action Run()
    {
        var dependencyResolver = this.GetDependencyResolver();

        if (!dependencyResolver.GetInstance<IRechteService>().CheckRecht(BenutzerRecht.Verkauf_Auftrag_Steuer))
        {
            return () => { };
        }

        // The ignore button stores the next year here. A value stored in year N is greater than N
        // and suppresses the check for the rest of that year; in year N+1 the comparison is false
        // and checking resumes.
        if (cylatroOptionsList.GetFromDbInt32(cylatroOptionsList.Keys.EuLieferschwelleCheckEndDate) > DateTime.UtcNow.Year)
        {
            return () => { };
        }
        
        // The using disposes the session manager when Run returns, on every path below.
        using var sessionManager = dependencyResolver.GetInstance<IEuLieferschwelleCheckSessionManager>();
        
        // try taking out a session to avoid concurrency issues
        if (!sessionManager.StartSession())
        {
            return () => { };
        }
        
        var cultureInfo = CultureInfo.GetCultureInfo("de-DE");
        
        // A missing or unparseable date falls through, so the check runs. AdjustToUniversal keeps
        // the parsed value comparable with DateTime.UtcNow.Date.
        if (DateTime.TryParse(
                cylatroOptionsList.GetFromDb(cylatroOptionsList.Keys.EuLieferschwelleCheckDatum),
                cultureInfo,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal,
                out var lastCheck))
        {
            if (lastCheck.Date == DateTime.UtcNow.Date)
            {
                return () => { };
            }
        }
        
        var verkaufAuftragService = dependencyResolver.GetInstance<IVerkaufAuftragService>();
        var betroffeneFirmen = verkaufAuftragService.GetEuLieferschwellenZuPruefendeFirmen();
        // A null or empty list still records today, so the query is not repeated before the next
        // UTC day.
        if (betroffeneFirmen is not { Count: > 0 })
        {
            UpdateEuLieferschwelleLastCheck(DateTime.UtcNow.Date, cultureInfo);
            return () => { };
        }

        var countryService = dependencyResolver.GetInstance<ICountryService>();

        // Distinct removes repeated company/country pairs before sorting by company and then by
        // country name. An ISO code the country service cannot resolve is shown as the raw code.
        var firmenUndVersandlaender = betroffeneFirmen
            .Select(x => (x.Firma, countryService.GetCountryByIso2(x.VersandlandIso)?.DisplayName ?? x.VersandlandIso))
            .Distinct()
            .OrderBy(x => x.Firma)
            .ThenBy(x => x.Item2)
            .ToList();

        var messageWindowService = dependencyResolver.GetInstance<IMessageWindowService>();

        var ignoriereButton = new DialogCommandViewModel(StartupResources.Wawi_Startup_EuLieferschwelleCheck_Messagebox_Button_Ignorieren);

        var dialogButtons = new List<IDialogCommandViewModel>
        {
            new DialogCommandViewModel(text: CYLATRO.Wawi.Contracts.Properties.Resources.CommonButton_Schließen, isCancelButton: true),
            ignoriereButton,
        };

        var result = messageWindowService.ShowCustomMessage(
            text: string.Format(
                StartupResources.Wawi_Startup_EuLieferschwelleCheck_Messagebox_Text,
                string.Join(Environment.NewLine,
                    firmenUndVersandlaender.Select(firma => string.Format(
                            StartupResources.Wawi_Startup_EuLieferschwelleCheck_Messagebox_Text_BetroffeneFirmenUndVersandlaender_Aufzaehlung,
                            firma.Item1, firma.Item2)))),
            caption: StartupResources.Wawi_Startup_EuLieferschwelleCheck_Messagebox_Caption,
            defaultButton: dialogButtons,
            icon: MessageBoxIcon.Warning,
            allCasesCustomizable: false
        );

        // Only the ignore button, compared by reference, changes the end year. Closing the box
        // leaves it untouched, so the warning can return on the next day.
        if (result == ignoriereButton)
        {
            const cylatroOptionsList.Keys optionList = cylatroOptionsList.Keys.EuLieferschwelleCheckEndDate;
            cylatroOptionsList.Set(cylatroOptionsList.GetKeyDbName(optionList),
                (DateTime.UtcNow.Year + 1).ToString());
        }

        UpdateEuLieferschwelleLastCheck(DateTime.UtcNow.Date, cultureInfo);

        return () => { };
    }
}
