/*
 * Row view model for one payment-provider module. It pairs the stored record
 * (Zahlungsabgleichmodul) with the live module (Modul) and builds sub-account view models from the
 * module's accounts. Its computed columns feed a list view. Any change to the sub-account list
 * re-raises every property, so Status and StatusText follow blocked sub-accounts. Save writes the
 * record first, then the module's accounts, then the credentials in the secure vault. Delete
 * removes the vault entry before the record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using melveFen.Classes.Encryption.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.SecureVault;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using lanvaFen.Image;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Obfuscation;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Contracts.Windows;
using HorizontalAlignment = CYLATRO.Framework.Core.Attributes.Helper.Forms.HorizontalAlignment;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter;

internal sealed class ZahlungsanbieterKontoViewModel : ObservableObject
{
    private readonly IReadOnlyDictionary<int, ListViewZahlungsart> _zahlungsartenDictionary;

    public ZahlungsanbieterKontoViewModel(cylatroZahlungsabgleichmodul zahlungsabgleichmodul,
        IZahlungsabgleichModul modul,
        IReadOnlyDictionary<int, ListViewZahlungsart> zahlungsartenDictionary)
    {
        _zahlungsartenDictionary = zahlungsartenDictionary;
        Zahlungsabgleichmodul = zahlungsabgleichmodul;
        Modul = modul;
        // Modul and the dictionary must be assigned before this, because
        // SelectUnterkontoViewModels reads both. ToList builds the sub-account view models once.
        Unterkonten = new BindingCollection<ZahlungsanbieterUnterkontoViewModel>(
            SelectUnterkontoViewModels().ToList());

        // Any add, remove or reset in Unterkonten re-raises all properties, so Status and
        // StatusText are recomputed.
        Unterkonten.ListChanged += (_, _) => RaisePropertiesChanged();
    }

    public cylatroZahlungsabgleichmodul Zahlungsabgleichmodul { get; }

    public IZahlungsabgleichModul Modul { get; }

    public BindingCollection<ZahlungsanbieterUnterkontoViewModel> Unterkonten { get; }

    #region DataGridView - Properties

    /// <summary>
    /// Loaded once for the type. StatusImage is passed to every sub-account view model, so all rows
    /// share the same byte arrays.
    /// </summary>
    internal static readonly Bitmap SuccessImageSmall = mellaRel.Properties.Resources.task_complete;
    internal static readonly byte[] SuccessPictureSmall = SuccessImageSmall.GetImageData();
    internal static readonly Bitmap WarningImageSmall = mellaRel.Properties.Resources.task_attempt;
    internal static readonly byte[] WarningPictureSmall = WarningImageSmall.GetImageData();
    internal static readonly Bitmap ErrorImageSmall = mellaRel.Properties.Resources.task_reject;
    internal static readonly byte[] ErrorPictureSmall = ErrorImageSmall.GetImageData();

    internal static readonly StatusImageDto StatusImage = new()
    {
        Success = SuccessPictureSmall,
        Warning = WarningPictureSmall,
        Error = ErrorPictureSmall
    };

    /// <summary>
    /// Returns Warning when the module is unconfigured or any sub-account has automatic
    /// reconciliation blocked, and Success otherwise. For example, a configured module with two
    /// sub-accounts, one of them blocked, gives Warning. A configured module with no sub-accounts
    /// gives Success.
    /// </summary>
    [ListViewColumn(nameof(Status), TextAlign = HorizontalAlignment.Center, Width = 55, DisplayIndex = 1)]
    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Status))]
    public byte[] Status
    {
        get
        {
            if (!Modul.IstKonfiguriert)
            {
                return StatusImage.Warning;
            }

            if (Unterkonten.Any(konto => konto.AutomatischerAbgleichGesperrt))
            {
                return StatusImage.Warning;
            }

            return StatusImage.Success;
        }
    }

    /// <summary>
    /// Runs the same checks in the same order as Status, so the text and the icon agree; change
    /// both together.
    /// </summary>
    [ListViewColumn(nameof(StatusText), TextAlign = HorizontalAlignment.Center, DisplayIndex = 2)]
    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Status))]
    public string StatusText
    {
        get
        {
            if (!Modul.IstKonfiguriert)
            {
                return "Unkonfiguriert";
            }
            if (Unterkonten.Any(konto => konto.AutomatischerAbgleichGesperrt))
            {
                return "Autom. Abgl. gesp.";
            }
            return "OK";
        }
    }

    [ListViewColumn(nameof(Modulname), DisplayIndex = 3)]
    [Display(ResourceType = typeof(ZahlungResources),
        Name = nameof(ZahlungResources.ListView_Zahlung_Column_Modulname))]
    public string Modulname => Modul.Modulname;

    [ListViewColumn("Empfangen/Senden", DisplayIndex = 4)]
    [Display(ResourceType = typeof(ZahlungResources),
        Name = nameof(ZahlungResources.ListView_Zahlung_Column_Empfangen_Senden))]
    public string EmpfangenSenden
    {
        get
        {
            // A module implementing both interfaces counts as receiving and sending. One that
            // implements neither falls through to the faulty-module text.
            var empfangen = Modul as IZahlungsabgleichZahlungseingangModul;
            var senden = Modul as IZahlungsabgleichZahlungsausgangModul;
            if (empfangen is not null && senden is not null)
            {
                return ZahlungResources.ZahlungsanbieterKontoViewModel_EmfpangenSenden_Empfangen_und_Senden;
            }

            if (empfangen is not null)
            {
                return ZahlungResources.ZahlungsanbieterKontoViewModel_EmfpangenSenden_Nur_Empfangen;
            }

            if (senden is not null)
            {
                return ZahlungResources.ZahlungsanbieterKontoViewModel_EmfpangenSenden_Nur_Senden;
            }

            return ZahlungResources.ZahlungsanbieterKontoViewModel_EmfpangenSenden_Fehlerhaftes_Modul;
        }
    }

    [ListViewColumn(nameof(Bezeichnung), DisplayIndex = 5)]
    [Display(ResourceType = typeof(ZahlungResources),
        Name = nameof(ZahlungResources.ListView_Zahlung_Column_Bezeichnung))]
    public string Bezeichnung => Modul.Bezeichnung ?? string.Empty;

    [ListViewColumn(nameof(Beschreibung), FillsFreeSpace = true, DisplayIndex = 6)]
    [Display(ResourceType = typeof(ZahlungResources),
        Name = nameof(ZahlungResources.ListView_Zahlung_Column_Beschreibung))]
    public string Beschreibung => Modul.Beschreibung ?? string.Empty;

    public string ModulInstanceName => Modul.InstanceName;

    #endregion

    /// <summary>
    /// Notifications are suspended so the clear and the re-adds are batched. The entries afterwards
    /// are new instances, so references to old sub-account view models no longer match list
    /// entries.
    /// </summary>
    public void RefreshUnterkonten()
    {
        Unterkonten.SuspendNotifications();
        Unterkonten.Clear();
        foreach (var konto in SelectUnterkontoViewModels())
        {
            Unterkonten.Add(konto);
        }

        Unterkonten.ResumeNotifications();
    }

    /// <summary>
    /// If Modul or its account list is null, this yields an empty sequence. Select is deferred, so
    /// every enumeration creates new view model instances.
    /// </summary>
    private IEnumerable<ZahlungsanbieterUnterkontoViewModel> SelectUnterkontoViewModels()
    {
        var konten = Modul?.GetZahlungsanbieterKonten()
            ?.Select(item => new ZahlungsanbieterUnterkontoViewModel(this, item, _zahlungsartenDictionary, StatusImage));
        return konten ?? [];
    }

    public void RemoveUnterkonto(ZahlungsanbieterUnterkontoViewModel unterkonto)
    {
        Unterkonten.Remove(unterkonto);
        // Removing the entity from Modul.AccountEntities is what makes the next Save delete it.
        // Removing it from Unterkonten only updates the view.
        Modul.AccountEntities.Remove(unterkonto.AccountEntity);
    }

    public void Save()
    {
        Zahlungsabgleichmodul.cModulID = Modul.ModulId.ToString();
        Zahlungsabgleichmodul.cEinstellungen = DefaultObfuscator.Instance.Obfuscate(Modul.HoleEinstellungen());
        // Must run before the loop: the accounts copy kZahlungsabgleichModul as it stands after
        // this Save, and PostSave receives that same key.
        Zahlungsabgleichmodul.Save();
        foreach (var konto in Modul.AccountEntities)
        {
            konto.ZahlungsabgleichModulId = Zahlungsabgleichmodul.kZahlungsabgleichModul;
        }

        Modul.AccountEntities.SyncToDatabase();
        Modul.PostSave(Zahlungsabgleichmodul.kZahlungsabgleichModul);
        // Cleared only after the record, accounts and PostSave have all been processed.
        Modul.IsDirty = false;

        using (var logger = LoggerFactory.CreateForCredentialManagerGui())
        {
            // Vault credentials are written only when the module's credentials differ from those
            // read back. A null value on the module removes the vault entry; any other value adds
            // or replaces it under the record key.
            var credentialManager = ZahlungsabgleichSecureVaultCredentialManager.Instance;
            credentialManager.TryGetCredentials(Modul, logger, out var dbCredentials);
            if (Modul.Credentials != dbCredentials)
            {
                try
                {
                    if (Modul.Credentials is null)
                    {
                        ZahlungsabgleichSecureVault.Instance.Remove(Zahlungsabgleichmodul.kZahlungsabgleichModul);
                    }
                    else
                    {
                        ZahlungsabgleichSecureVault.Instance.AddOrUpdate(
                            Zahlungsabgleichmodul.kZahlungsabgleichModul, Modul.Credentials);
                    }
                }
                catch (ValidateAdminException e)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(e);
                }
                catch (Exception e)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(e);
                }
            }
        }
    }

    public void Delete()
    {
        // Any failure while removing the vault entry is swallowed, so the record is still deleted.
        try
        {
            ZahlungsabgleichSecureVault.Instance.Remove(Zahlungsabgleichmodul.kZahlungsabgleichModul);
        }
        catch
        {
            // ignored
        }

        Zahlungsabgleichmodul.Delete();
    }

    public ToolStripItem[] GetDropDownItems(IWin32Window parentForm)
    {
        // Builds one menu item per custom command. If CustomCommands is null, the whole chain
        // yields null instead of an empty array.
        return Modul.CustomCommands?.Select(command =>
            {
                return new ToolStripMenuItem(command.Name, null, (sender, args) =>
                {
                    command.Execute(parentForm);
                    
                    // After a command runs, the row refreshes only if the command left the module
                    // dirty.
                    if (Modul.IsDirty)
                    {
                        RaisePropertiesChanged();
                    }
                });
            })
            .Cast<ToolStripItem>()
            .ToArray();
    }

    /// <summary>
    /// Used by the data source constructor, by the Unterkonten ListChanged handler and by command
    /// menu items to refresh all bound columns at once.
    /// </summary>
    public void RaisePropertiesChanged()
    {
        RaisePropertiesChanged([]);
    }
}
