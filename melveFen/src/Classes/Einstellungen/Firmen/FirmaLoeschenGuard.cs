/*
 * Guards the deletion of companies. HandleFirmaLoeschen first collects every blocking error, shows
 * them together in one error dialog and stops if there are any. Otherwise it asks a Yes/No
 * question and only after Yes hands each selected company to the caller's removeFirma callback.
 * Errors arise when the selection would leave no active company, or when a selected company still
 * has users found through cylatroEbay_userList or miroDexList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Einstellungen.Resources;
using talteNor.Actions;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Classes.Einstellungen.Firmen;

/// <summary>
/// Bündelt die Validierungs- und Bestätigungslogik beim Loeschen von Firmen.
/// </summary>
internal sealed class FirmaLoeschenGuard
{
    /// <summary>
    /// Used both for the error dialog and for the confirmation question.
    /// </summary>
    private readonly IMessageWindowService _messageWindowService;

    public FirmaLoeschenGuard(IMessageWindowService messageWindowService)
    {
        _messageWindowService = messageWindowService;
    }

    public void HandleFirmaLoeschen(cylatroActionRunEventArgs<cylatroFirma> args,
                                    IEnumerable<cylatroFirma> allAktiveFirmen,
                                    Action<cylatroFirma> removeFirma)
    {
        // All errors are gathered before any dialog, so the user sees every problem in a single
        // message instead of one per attempt.
        var errors = CollectValidationErrors(args, allAktiveFirmen);
        if (errors.Count > 0)
        {
            ShowDeletionErrors(errors, args.SelectedItems.Length);
            return;
        }

        if (!ConfirmDeletion(args))
        {
            return;
        }

        foreach (var firma in args.SelectedItems)
        {
            // Only companies loaded from the database get SetInactiveOnDelete. Others go to
            // removeFirma without the flag.
            if (firma.FilledFromDB)
            {
                firma.SetInactiveOnDelete = true;
            }

            removeFirma(firma);
        }
    }

    private List<string> CollectValidationErrors(cylatroActionRunEventArgs<cylatroFirma> args,
                                                 IEnumerable<cylatroFirma> allAktiveFirmen)
    {
        var errors = new List<string>();

        // This error is added at most once, whatever the selection size. Only its wording switches
        // between singular and plural.
        if (WouldRemoveLastFirma(args, allAktiveFirmen))
        {
            errors.Add(args.SelectedItems.Length == 1
                ? FirmenEinstellungenResources.ListControl_Error_Keine_Firma_Vorhanden_Singular
                : FirmenEinstellungenResources.ListControl_Error_Keine_Firma_Vorhanden_Plural);
        }

        foreach (var firma in args.SelectedItems)
        {
            // Each selected company contributes at most one marketplace error, covering both lists
            // together.
            var ebayUserList = cylatroEbay_userList.FindByFirma(firma);
            var amazonUserList = miroDexList.FindByFirma(firma);
            var marktplatzError = BuildMarktplatzError(firma, ebayUserList, amazonUserList);

            if (marktplatzError != null)
            {
                errors.Add(marktplatzError);
            }
        }

        return errors;
    }

    private bool WouldRemoveLastFirma(cylatroActionRunEventArgs<cylatroFirma> args,
                                      IEnumerable<cylatroFirma> allAktiveFirmen)
    {
        // Only kFirma is compared, so equality of ids decides, not object identity.
        var allIds = allAktiveFirmen.Select(f => f.kFirma);
        var selectedIds = args.SelectedItems.Select(f => f.kFirma);

        // Except works on distinct ids. Example: active ids {1,2,3} and selected {1,2} leave {3},
        // giving false. Selected {1,2,3} leaves nothing, giving true. An empty active list also
        // gives true.
        return !allIds.Except(selectedIds).Any();
    }

    private string? BuildMarktplatzError(cylatroFirma item,
                                         cylatroEbay_userList ebayUser,
                                         miroDexList amazonUser)
    {
        // One of three templates is chosen: both lists filled, only the miroDexList, or only the
        // eBay list. Null means the company is not blocked.
        var hasEbay = ebayUser.Any();
        var hasAmazon = amazonUser.Any();

        if (!hasEbay && !hasAmazon)
        {
            return null;
        }

        if (hasEbay && hasAmazon)
        {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                  FirmenEinstellungenResources.ListControl_Error_eBay_Amazon_Konto_Vorhanden,
                                  item.DisplayValue,
                                  FormatUserList(ebayUser.Select(u => u.cName),
                                                 ebayUser.Count,
                                                 FirmenEinstellungenResources.ListControl_eBay_Konto_Singular,
                                                 FirmenEinstellungenResources.ListControl_eBay_Konto_Plural),
                                  FormatUserList(amazonUser.Select(u => u.cName),
                                                 amazonUser.Count,
                                                 FirmenEinstellungenResources.ListControl_Amazon_Konto_Singular,
                                                 FirmenEinstellungenResources.ListControl_Amazon_Konto_Plural));
        }

        if (hasAmazon)
        {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                  FirmenEinstellungenResources.ListControl_Error_Amazon_Konto_Vorhanden,
                                  item.DisplayValue,
                                  FormatUserList(amazonUser.Select(u => u.cName),
                                                 amazonUser.Count,
                                                 FirmenEinstellungenResources.ListControl_Amazon_Konto_Singular,
                                                 FirmenEinstellungenResources.ListControl_Amazon_Konto_Plural));
        }

        return string.Format(System.Globalization.CultureInfo.CurrentCulture,
                              FirmenEinstellungenResources.ListControl_Error_eBay_Konto_Vorhanden,
                              item.DisplayValue,
                              FormatUserList(ebayUser.Select(u => u.cName),
                                             ebayUser.Count,
                                             FirmenEinstellungenResources.ListControl_eBay_Konto_Singular,
                                             FirmenEinstellungenResources.ListControl_eBay_Konto_Plural));
    }

    /// <summary>
    /// A count of 0 or 1 uses the singular template, anything higher the plural. Example: names "A"
    /// and "B" with count 2 put "A, B" into the plural template.
    /// </summary>
    private static string FormatUserList(IEnumerable<string> names,
                                         int count,
                                         string singular,
                                         string plural)
    {
        var joined = string.Join(", ", names);

        return count <= 1
            ? string.Format(System.Globalization.CultureInfo.CurrentCulture, singular, joined)
            : string.Format(System.Globalization.CultureInfo.CurrentCulture, plural, joined);
    }

    private void ShowDeletionErrors(List<string> errors, int selectedCount)
    {
        // The company word follows how many companies were selected. The message template follows
        // how many errors were found. These two counts can differ.
        var firmaWord = selectedCount > 1
            ? FirmenEinstellungenResources.ListControl_Firma_Plural
            : FirmenEinstellungenResources.ListControl_Firma_Singular;

        // The errors are separated by a blank line inside the message.
        var message = errors.Count > 1
            ? string.Format(System.Globalization.CultureInfo.CurrentCulture,
                            FirmenEinstellungenResources.ListControl_Message_Fehler_Beim_Loeschen_Plural,
                            firmaWord,
                            string.Join("\n\n", errors))
            : string.Format(System.Globalization.CultureInfo.CurrentCulture,
                            FirmenEinstellungenResources.ListControl_Message_Fehler_Beim_Loeschen_Singular,
                            firmaWord,
                            string.Join("\n\n", errors));

        _messageWindowService.ShowMessage(message,
                                          null,
                                          MessageBoxButton.OK,
                                          MessageBoxIcon.Error,
                                          false);
    }

    private bool ConfirmDeletion(cylatroActionRunEventArgs<cylatroFirma> args)
    {
        // Names are joined with a comma and no space.
        var cNames = string.Join(",", args.SelectedItems.Select(f => f.cName));
        var question = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                      FirmenEinstellungenResources.ListControl_Question_Firmen_Loeschen,
                                      cNames);

        // No is passed as the dialog's default. Only an explicit Yes returns true; any other
        // result cancels the deletion.
        return _messageWindowService.ShowMessage(question,
                                                 null,
                                                 MessageBoxButton.YesNo,
                                                 MessageBoxIcon.Question,
                                                 CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No,
                                                 false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes;
    }
}
