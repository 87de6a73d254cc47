using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;
using Tresor = melveFen.Classes.Encryption.EncryptionTypes.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Credentials.SecureVault;

/// <summary>
/// The payment matching modules' credentials in the secure vault's payment matching slot: one entry a module, under
/// its key (tZahlungsabgleichModul.kZahlungsabgleichModul).
/// </summary>
internal sealed class ZahlungsabgleichSecureVault
{
    public static ZahlungsabgleichSecureVault Instance { get; } = new ZahlungsabgleichSecureVault();

    /// <summary>
    /// The module's entry; false where the vault holds none (or the signed-in user has no key to its slot).
    /// </summary>
    public bool TryGet(int kZahlungsabgleichModul, out CredentialData credentialData)
    {
        credentialData = Lesen().Data.FirstOrDefault(data => data.Id == kZahlungsabgleichModul.ToString());
        return credentialData != null;
    }

    public void AddOrUpdate(int kZahlungsabgleichModul, string credentials)
    {
        Update(new CredentialData(kZahlungsabgleichModul.ToString(), credentials));
    }

    /// <summary>
    /// Stores the entry in place of the module's earlier one.
    /// </summary>
    public void Update(CredentialData credentialData)
    {
        var tresor = Lesen();
        tresor.Data.RemoveAll(data => data.Id == credentialData.Id);
        tresor.Data.Add(credentialData);
        global::melveFen.Classes.Encryption.SecureVault.Instance.Set(tresor);
    }

    public void Remove(int kZahlungsabgleichModul)
    {
        var tresor = Lesen();
        if (tresor.Data.RemoveAll(data => data.Id == kZahlungsabgleichModul.ToString()) > 0)
        {
            global::melveFen.Classes.Encryption.SecureVault.Instance.Set(tresor);
        }
    }

    private static Tresor Lesen()
    {
        global::melveFen.Classes.Encryption.SecureVault.Instance.TryGet(out Tresor tresor);
        return tresor;
    }
}
