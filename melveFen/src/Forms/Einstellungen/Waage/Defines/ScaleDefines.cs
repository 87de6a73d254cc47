/*
 * Fixed strings for the scale settings. The first eight are scale series names, followed by four
 * groups of serial-port values for parity, stop bits and handshake.
 */
#region Using Directives

using System;

#endregion

namespace melveFen.Forms.Einstellungen.Waage.Defines;

public static class ScaleDefines
{
    public const String SCALE_PCE_SD_SERIES = "PCE-SD Serie";
    public const String SCALE_PCE_PB_SERIES = "PCE-PB Serie";
    public const String SCALE_PCE_WS_30 = "PCE-WS 30";
    public const String SCALE_PCE_EP_P_SERIE = "PCE-EP P Serie";
    public const String SCALE_KERN_DE_SERIE = "KERN DE/FCB/FKT Serie";
    public const String SCALE_SOEHNLE_30XX_SERIE = "Soehnle 30XX Serie";
    public const String SCALE_CAS_DBII_SERIE = "CAS DB-II Serie";
    public const String SCALE_BIZERBA_IS10_IS20 = "BIZERBA iS10/iS20";
    /// <summary>
    /// Parity names. PARITY_NONE has the same text, None, as STOPBITS_NONE and HANDSHAKE_NONE, so
    /// the text alone does not tell which setting it belongs to.
    /// </summary>
    public const String PARITY_EVEN = "Even";
    public const String PARITY_MARK = "Mark";
    public const String PARITY_NONE = "None";
    public const String PARITY_ODD = "Odd";
    public const String PARITY_SPACE = "Space";
    /// <summary>
    /// Stop-bit names.
    /// </summary>
    public const String STOPBITS_NONE = "None";
    public const String STOPBITS_ONE = "One";
    public const String STOPBITS_ONEPOINTFIVE = "OnePointFive";
    public const String STOPBITS_TWO = "Two";
    /// <summary>
    /// There are four handshake names here, while the Handshakes enum has only three members.
    /// </summary>
    public const String HANDSHAKE_NONE = "None";
    public const String HANDSHAKE_REQUESTTOSEND = "RequestToSend";
    public const String HANDSHAKE_REQUESTTOSENDXONXOFF = "RequestToSendXOnXOff";
    public const String HANDSHAKE_XONXOFF = "XOnXOff";
}
