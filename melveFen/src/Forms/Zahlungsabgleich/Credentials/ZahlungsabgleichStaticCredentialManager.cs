namespace melveFen.Forms.Zahlungsabgleich.Credentials;

/// <summary>
/// Credentials that the user has just typed (an account dialog that checks the access), kept for this run only and
/// neither read from nor written to the secure vault.
/// </summary>
internal sealed class ZahlungsabgleichStaticCredentialManager : IZahlungsabgleichCredentialManager
{
    private string _credentials;

    public ZahlungsabgleichStaticCredentialManager(string credentials)
    {
        _credentials = credentials;
    }

    public bool TryGet(out string credentials)
    {
        credentials = _credentials;
        return credentials != null;
    }

    public void Update(string credentials)
    {
        _credentials = credentials;
    }

    public void Invalidate()
    {
        _credentials = null;
    }
}
