namespace melveFen.Forms.Zahlungsabgleich.Interfaces.MessageHub;

/// <summary>Informiert, dass das Modul für diese Wawi Benutzer gespeichert wurde.</summary>
public sealed class ZahlungsanbieterSavedMessage
{
}
