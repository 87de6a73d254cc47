namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload
{
    /// <summary>
    /// The state of a document in an Amazon upload queue (column nStatus), as the upload lists show and filter it: from
    /// new over printed to uploaded, or failed. Printing again sets a document back to <see cref="New"/> (0), uploading
    /// again to <see cref="UploadPending"/> (3). <see cref="Alle"/> is the filter's choice that does not restrict.
    /// </summary>
    public enum AmazonBeleguploadUiStatus
    {
        Alle = -1,
        New = 0,
        PrintPending = 1,
        Printed = 2,
        UploadPending = 3,
        UploadOk = 4,
        PrintError = 5,
        UploadError = 6,
        Fehlerhaft = 7,
        NichtErlaubt = 8,
        VorhandenFehlerhaft = 9,
        VorhandenNichtErlaubt = 10
    }
}
