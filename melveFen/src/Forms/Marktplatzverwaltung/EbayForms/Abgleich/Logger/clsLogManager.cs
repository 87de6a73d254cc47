/*
 * Defines the log types for the eBay Abgleich run and a LogManager that collects entries in a
 * bindable list. WriteLog wraps its arguments in an EbayAbgleichLog, reports it through a
 * Progress<T> and writes a trace line. The progress handler inserts a LogEntry at the top of the
 * list and marks the entry below it as completed. A LogEntry's Icon shows a loading image until
 * the entry is completed, then an image chosen by its type, both returned as PNG bytes.
 * LogMessages exposes resource texts as static fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;

/// <summary>
/// Carries one WriteLog call to the progress handler, which turns it into a LogEntry.
/// </summary>
public class EbayAbgleichLog(string user, string message, LogEntry.Type type = LogEntry.Type.Success, Color? color = null, bool iconShown = false)
{
    public string User { get; set; } = user;
    public string Message { get; set; } = message;
    public LogEntry.Type type { get; set; } = type;
    public Color? Color { get; set; } = color;
    public bool IconShown { get; set; } = iconShown;
}

public class LogEntry(int index, string user, string message, DateTime time, LogEntry.Type type = LogEntry.Type.Success, Color? color = null, bool completed = false)
{
    /// <summary>
    /// Set once at construction and read only to choose the icon.
    /// </summary>
    private readonly Type _type = type;

    /// <summary>
    /// LogManager passes IconShown here. An entry reported with iconShown true therefore shows its
    /// type icon at once; otherwise it shows the loading image until a newer entry arrives.
    /// </summary>
    public bool Completed { get; set; } = completed;

    public Color? Color { get; set; } = color;

    public int Index { get; set; } = index;

    public string User { get; set; } = user;

    public string Message { get; set; } = message;

    public DateTime Time { get; set; } = time;

    public byte[] Icon
    {
        get
        {
            // The image is encoded again on every read, and each read returns a new array.
            using var ms = new MemoryStream();
            if (Completed)
            {
                // Each enum value is handled. A value outside the enum writes nothing, so the
                // array comes back empty.
                switch (_type)
                {
                    case Type.Success:
                        LogIcons.IconSuccess.Save(ms, ImageFormat.Png);
                        break;
                    case Type.Info:
                        LogIcons.IconInfo.Save(ms, ImageFormat.Png);
                        break;
                    case Type.Warning:
                        LogIcons.IconWarning.Save(ms, ImageFormat.Png);
                        break;
                    case Type.Error:
                        LogIcons.IconError.Save(ms, ImageFormat.Png);
                        break;
                }
            }
            else
            {
                LogIcons.IconLoading.Save(ms, ImageFormat.Png);
            }

            return ms.ToArray();
        }
    }

    public enum Type
    {
        Success,
        Info,
        Warning,
        Error
    }
}

public class LogMessages
{
    /// <summary>
    /// Each field copies its resource value when the class is first initialised, and later reads
    /// return that copy.
    /// </summary>
    public static string StartAbgleich = EbayAbgleichLogMessages.EbayAbgleich_Log_StarteAbgleich;

    public static string RequestOrders = EbayAbgleichLogMessages.EbayAbgleich_Log_RequestOrders;

    public static string UpdateMetaData = EbayAbgleichLogMessages.EbayAbgleich_Log_UpdateMetaData;

    public static string AngeboteAbgelaufen = EbayAbgleichLogMessages.EbayAbgleich_Log_AngeboteAbgelaufen;

    public static string AngebotEingestellt = EbayAbgleichLogMessages.EbayAbgleich_Log_AngebotEingestellt;

    public static string AngeboteBeendetBestand = EbayAbgleichLogMessages.EbayAbgleich_Log_AngeboteBeendetBestand;

    public static string AngeboteBestandsaenderung = EbayAbgleichLogMessages.EbayAbgleich_Log_AngeboteBestandsaenderung;

    public static string AngeboteAutomatischErzeugt = EbayAbgleichLogMessages.EbayAbgleich_Log_AngeboteAutomatischErzeugt;

    public static string AngebotHochladen = EbayAbgleichLogMessages.EbayAbgleich_Log_AngebotHochladen;

    public static string AngebotHochladenFehler = EbayAbgleichLogMessages.EbayAbgleich_Log_AngebotHochladenFehler;

    public static string AngebotHochladenFehlerFahrzeugverwendungsliste = EbayAbgleichLogMessages.EbayAbgleich_Log_AngebotHochladenFehlerFahrzeugverwendungsliste;

    public static string AngebotBearbeiten = EbayAbgleichLogMessages.EbayAbgleich_Log_AngebotBearbeiten;

    public static string AngebotBearbeitenFehler = EbayAbgleichLogMessages.EbayAbgleich_Log_AngebotBearbeitenFehler;

    public static string AngeboteEingestellt = EbayAbgleichLogMessages.EbayAbgleich_Log_AngeboteEingestellt;

    public static string AngebotEinstellenFehler = EbayAbgleichLogMessages.EbayAbgleich_Log_AngebotEinstellenFehler;

    public static string AckError = EbayAbgleichLogMessages.EbayAbgleich_Log_AckError;

    public static string BestellimportStart = EbayAbgleichLogMessages.EbayAbgleich_Log_BestellimportStart;

    public static string BestellimportAbgeschlossen = EbayAbgleichLogMessages.EbayAbgleich_Log_BestellimportAbgeschlossen;

    public static string BestellimportFehlgeschlagen = EbayAbgleichLogMessages.EbayAbgleich_Log_BestellimportFehlgeschlagen;

    public static string NegotiationAbgleichFehlgeschlagen = EbayAbgleichLogMessages.EbayAbgleich_Log_NegotiationAbgleichFehlgeschlagen;

    public static string NegotiationItemImportFehlgeschlagen = EbayAbgleichLogMessages.EbayAbgleich_Log_NegotiationItemImportFehlgeschlagen;

    public static string NegotiationItemImportAbgeschlossen = EbayAbgleichLogMessages.EbayAbgleich_Log_NegotiationItemImportAbgeschlossen;

    public static string NegotiationSendOfferFehlgeschlagen = EbayAbgleichLogMessages.EbayAbgleich_Log_NegotiationSendOfferFehlgeschlagen;

    public static string NegotiationSendOfferAbgeschlossen = EbayAbgleichLogMessages.EbayAbgleich_Log_NegotiationSendOfferAbgeschlossen;

    public static string NegotiationSendOfferDetailsAbsolut = EbayAbgleichLogMessages.EbayAbgleich_Log_NegotiationSendOfferDetails_RabattAbsolut;

    public static string NegotiationSendOfferDetailsProzentual = EbayAbgleichLogMessages.EbayAbgleich_Log_NegotiationSendOfferDetails_RabattProzentual;

    public static string BestellimportBuyerError = EbayAbgleichLogMessages.EbayAbgleich_Log_BestellimportBuyerError;

    public static string ErstelleAuftraege = EbayAbgleichLogMessages.EbayAbgleich_Log_ErstelleAuftraege;

    public static string BeendeAbgleich = EbayAbgleichLogMessages.EbayAbgleich_Log_BeendeAbgleich;

    public static string ZahlungGesetzt = EbayAbgleichLogMessages.EbayAbgleich_Log_Zahlung;

    public static string VersandGesetzt = EbayAbgleichLogMessages.EbayAbgleich_Log_Versand;

    public static string ErstelleAuftrageFehler = EbayAbgleichLogMessages.EbayAbgleich_Log_ErstelleAuftraegeFehler;

    public static string VersandZahlungImport = EbayAbgleichLogMessages.EbayAbgleich_Log_VersandZahlung_Import;

    public static string VerstandZahlungImportFehler = EbayAbgleichLogMessages.EbayAbgleich_Log_VersandZahlung_Fehlgeschlagen;

    public static string KeineAntwort = EbayAbgleichLogMessages.EbayAbgleich_Log_KeineAntwort;

    public static string StornoimportBrauchtRechnungskorrektur = EbayAbgleichLogMessages.EbayAbgleich_Log_Stornoimport_BrauchtRechnungskorrektur;
}

public class LogManager : ILogManager
{
    /// <summary>
    /// A public, assignable field, which is why WriteLog checks it for null before reporting.
    /// </summary>
    public IProgress<EbayAbgleichLog> AbgleichLog;
    
    public BindingList<LogEntry> LogEntryList { get; set; }

    /// <summary>
    /// Gives each inserted entry the next index, starting at 0.
    /// </summary>
    private int logEntryId { get; set; }

    public LogManager()
    {
        LogEntryList = [];
        // Progress<T> captures the synchronization context current at construction and runs
        // HandleLogMessage there. Creating the manager on the UI thread therefore keeps list
        // changes on that thread.
        AbgleichLog = new Progress<EbayAbgleichLog>(HandleLogMessage);
        LogEntryList.AllowEdit = true;
    }

    private void HandleLogMessage(EbayAbgleichLog message)
    {
        // An empty message adds no entry and so does not complete the current top entry. For
        // example, with [A], reporting "B" gives [B, A] and completes A. Then reporting "" leaves
        // B loading.
        if (message.Message != string.Empty)
        {
            LogEntryList.Insert(0, new LogEntry(logEntryId++, message.User, message.Message, DateTime.Now, message.type, message.Color, message.IconShown));
        }

        if (LogEntryList.Count > 1)
        {
            // After an insert, index 1 holds the entry that was on top before, so that entry is
            // marked finished.
            LogEntryList[1].Completed = true;
        }
    }

    /// <summary>
    /// Schreibt den angegebenen Text in den LogManager.
    /// </summary>
    /// <param name="user">Benutzer.</param>
    /// <param name="message">Nachricht.</param>
    /// <param name="type">Nachrichtentyp.</param>
    /// <param name="color">Farbe bei der Darstellung.</param>
    /// <param name="iconShown">Gibt an, ob bei Log wie 'Abgleich durchgefuehrt' auch ein Icon gezeigt wird.</param>
    public void WriteLog(string user, string message, LogEntry.Type type = LogEntry.Type.Success, Color? color = null, bool iconShown = false)
    {
        // Report hands the log to the Progress handler, which may run later on the captured
        // context.
        if (AbgleichLog != null)
        {
            var log = new EbayAbgleichLog(user, message, type, color, iconShown);
            AbgleichLog.Report(log);
        }

        // The trace is written at once on the calling thread, whether or not AbgleichLog is set.
        Trace.WriteLine($"User: [{user}] - Severity: [{type.GetValueName()}] - Message: {message}");
    }
}
