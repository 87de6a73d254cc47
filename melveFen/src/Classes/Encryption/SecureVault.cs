/*
 * Stores per-type values encrypted in a database vault and controls which users can read them.
 * Each type marked with a SlotIdAttribute maps to a numeric slot; a random 16-byte slot key
 * encrypts that slot's data, and each user with access holds their own copy of the slot key,
 * encrypted under a key derived from their password and salt. Set creates the caller's slot row
 * and then calls Update, which serializes, compresses and encrypts the value with the slot key;
 * TryGet reverses these steps. The grant, revoke and password-change methods only re-encrypt, add
 * or remove those per-user copies of the slot key and never touch the stored data.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using melveFen.Classes.Encryption.Exceptions;
using melveFen.Classes.Update.Model;
using lanvaFen.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using Newtonsoft.Json;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.Maintenance;

namespace melveFen.Classes.Encryption;

public sealed class SecureVault
{
    /// <summary>
    /// Created on first access to Instance and reused afterwards.
    /// </summary>
    private static SecureVault _instance;

    /// <summary>
    /// Used as the IV for every ECB call and never written elsewhere in this class.
    /// </summary>
    private readonly byte[] iv = new byte[16];

    public static SecureVault Instance
    {
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    get
        {
            return _instance ?? (_instance = new SecureVault());
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ChangePassword(int kBenutzer, string oldPassword, string newPassword)
    {
        // Holds only tenant databases whose schema version matches the running application, so
        // slots in other databases are left alone.
        var mandantList = GetMandantList();

        // Another user's slots cannot be re-encrypted without that user's old password, so they
        // are deleted in every tenant database instead.
        if (BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer != kBenutzer)
        {
            foreach (var mandant in mandantList)
            {
                var crypytoSlotList = cylatroCryptoslotList.FindByBenutzerAndMandant(kBenutzer, mandant.MandantName);

                if (crypytoSlotList.Any())
                {
                    using var oConnection = DbConnectionManager.CreateConnectionManager(mandant.MandantName).GetDbConnection();

                    DbConnectionExtensionsType.Delete<cylatroCryptoslot>(oConnection, crypytoSlotList);
                }
            }
        }
        else
        {
            // Checked before any slot is touched, so a wrong old password leaves every database
            // unchanged.
            if (!cylatroBenutzer.ValidateLogin(kBenutzer, oldPassword))
                throw new ValidateLoginException();

            foreach (var mandant in mandantList)
            {
                var crypytoSlotList = cylatroCryptoslotList.FindByBenutzerAndMandant(BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer, mandant.MandantName);

                if (crypytoSlotList.Any())
                {
                    // The old and new keys are both derived with the logged-in user's unchanged
                    // salt; only the password differs.
                    var newSalt  = CreateSalt(BenutzerManager.Current.AngemeldeterBenutzer.iSalt);
                    var newKey   = CreateAesKey(newPassword, newSalt);
                    var userKey  = CreateAesKey(oldPassword, newSalt);

                    foreach (var crypytoSlot in crypytoSlotList)
                    {
                        // Each slot key is decrypted with the old password's key and encrypted
                        // again with the new one; the vault data stays as it is because the slot
                        // key itself does not change.
                        var slotKey = Decrypt(crypytoSlot.bCryptedSlotkey, userKey);
                        crypytoSlot.bCryptedSlotkey = Encrypt(slotKey, newKey);
                    }

                    using var oConnection = DbConnectionManager.CreateConnectionManager(mandant.MandantName).GetDbConnection();

                    DbConnectionExtensionsType.Update<cylatroCryptoslot>(oConnection, crypytoSlotList);
                }
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void GrantAccesForUser<T>(int kUser, string password)
    {
        // Only an admin (or a user id with no user record) may hand out the slot key.
        GetAllowCurrentBenutzer(BenutzerManager.Current.kAngemeldeterBenutzer);

        if (!cylatroBenutzer.ValidateLogin(kUser, password))
	        throw new ValidateLoginException();

        var slotId  = GetSlotId<T>();
        // The granting user must already hold a copy of this slot, or there is no slot key to pass
        // on.
        var slot    = cylatroCryptoslotList.FindByBenutzerAndSlot(BenutzerManager.Current.kAngemeldeterBenutzer, slotId).FirstOrDefault();

        if (slot == null)
	        throw new ValidateCryptoSlotException();

        var userSalt     = CreateSalt(cylatroBenutzerList.FindByBenutzer(kUser).FirstOrEmpty().iSalt);
	    var curUserSalt  = CreateSalt(BenutzerManager.Current.AngemeldeterBenutzer.iSalt);
	    var curUserKey   = BenutzerManager.Current.DecryptedBenutzerPassword;
	    // The slot key is decrypted with the logged-in user's password and salt, then encrypted
	    // for kUser with kUser's password and kUser's salt.
	    var slotKey      = DecryptSlotKey(curUserKey, curUserSalt, slot.bCryptedSlotkey);
        var userKey      = CreateAesKey(password, userSalt);

        cylatroCryptoslotList.Merge(new cylatroCryptoslot[]
        {
	        new()
	        {
		        // kBenutzerZugewiesenDurch records the logged-in user as the one who granted the
		        // access.
		        kBenutzer                 = kUser,
		        nSlotId                   = slotId,
		        bCryptedSlotkey           = Encrypt(slotKey, userKey),
		        kBenutzerZugewiesenDurch  = BenutzerManager.Current.kAngemeldeterBenutzer
	        }
        });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void GrantAcces<T>(int kUser, string password)
    {
	    // The admin check is on kUser, not on the logged-in user, because here kUser passes their
	    // own slot access on to the logged-in user.
	    GetAllowCurrentBenutzer(kUser);

	    if (!cylatroBenutzer.ValidateLogin(kUser, password))
		    throw new ValidateLoginException();

	    var slotId  = GetSlotId<T>();
	    var slot    = cylatroCryptoslotList.FindByBenutzerAndSlot(kUser, slotId).FirstOrDefault();

	    if (slot == null)
		    throw new ValidateCryptoSlotException();

	    var userSalt    = CreateSalt(cylatroBenutzerList.FindByBenutzer(kUser).FirstOrEmpty().iSalt);
	    var curUserKey  = BenutzerManager.Current.DecryptedBenutzerPassword;
	    var curUserSalt = CreateSalt(BenutzerManager.Current.AngemeldeterBenutzer.iSalt);
	    // The slot key is recovered with kUser's password and salt and stored again under the
	    // logged-in user's password and salt.
	    var slotKey     = DecryptSlotKey(password, userSalt, slot.bCryptedSlotkey);
	    var userKey     = CreateAesKey(curUserKey, curUserSalt);

	    cylatroCryptoslotList.Merge(new cylatroCryptoslot[]
	    {
		    new()
		    {
			    kBenutzer                 = BenutzerManager.Current.kAngemeldeterBenutzer,
			    nSlotId                   = slotId,
			    bCryptedSlotkey           = Encrypt(slotKey, userKey),
			    kBenutzerZugewiesenDurch  = kUser
		    }
	    });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RevokeAcces<T>(int kUser)
    {
	    GetAllowCurrentBenutzer(BenutzerManager.Current.kAngemeldeterBenutzer);

	    // Only kUser's copy of the slot key is removed; the vault data and other users' copies
	    // stay.
	    cylatroCryptoslotList.DeleteBySlotIdAndBenutzer(GetSlotId<T>(), kUser);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Set<T>(T value)
    {
        GetAllowCurrentBenutzer(BenutzerManager.Current.kAngemeldeterBenutzer);

        var slotId        = GetSlotId<T>();
        var curUserKey    = BenutzerManager.Current.DecryptedBenutzerPassword;
        var curUserSalt   = CreateSalt(BenutzerManager.Current.AngemeldeterBenutzer.iSalt);
        var curAesKey     = CreateAesKey(curUserKey, curUserSalt);
        // A fresh random 16-byte slot key; at 16 bytes it is exactly one AES block, so zero
        // padding adds nothing and decryption gives back the same 16 bytes.
        var slotKey       = CreateInitVector();

        cylatroCryptoslotList.InsertIfNotExists(new cylatroCryptoslot[]
        {
            new()
            {
	            kBenutzer                 = BenutzerManager.Current.kAngemeldeterBenutzer,
                nSlotId                   = slotId,
                bCryptedSlotkey           = Encrypt(slotKey, curAesKey),
                kBenutzerZugewiesenDurch  = BenutzerManager.Current.kAngemeldeterBenutzer
            }
        });

        // Update reads the slot row back from the store instead of using slotKey directly, so it
        // encrypts with whichever key is stored for this user and slot.
        Update(value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update<T>(T value)
    {
        var slotId        = GetSlotId<T>();
        var curUserKey    = BenutzerManager.Current.DecryptedBenutzerPassword;
        var curUserSalt   = CreateSalt(BenutzerManager.Current.AngemeldeterBenutzer.iSalt);
        var curAesKey     = CreateAesKey(curUserKey, curUserSalt);
        var slot          = cylatroCryptoslotList.FindByBenutzerAndSlot(BenutzerManager.Current.kAngemeldeterBenutzer, slotId).FirstOrDefault();

        if (slot == null)
        {
            // When the caller has no slot, the error names the first admin who holds one, if any,
            // so the user knows whom to ask for access.
            var allowedUserList = cylatroBenutzerList.FindByByCryptoslotId(slotId).Where(item => item.Admin).ToList();

            if (!allowedUserList.Any())
	            throw new ValidateCryptoSlotException();

            throw new ValidateCryptoSlotException("", $"Datenslot ist nur für benutzer mit folgender berechtigung zugänglich: {allowedUserList.FirstOrDefault().DisplayValue}");
        }

        var slotKey       = Decrypt(slot.bCryptedSlotkey, curAesKey);
        // Each write uses a new random IV, which is stored with the ciphertext in bIv for TryGet.
        var initVector    = CreateInitVector();

        cylatroCryptovaultList.Merge(new cylatroCryptovault[]
        {
            new()
            {
                bIv      = initVector,
                nSlotId  = slotId,
                bDaten   = Encrypt(SerializeObject(value), slotKey, CipherMode.CBC, initVector)
            }
        });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool TryGet<T>(out T result) where T : new()
    {
        // result is a new default T on every false return, so callers never get null from a
        // missing slot or vault.
        result = new T();

        var slotId = GetSlotId<T>();

        try
        {
	        var curUserKey    = BenutzerManager.Current.DecryptedBenutzerPassword;
	        var curUserSalt   = CreateSalt(BenutzerManager.Current.AngemeldeterBenutzer.iSalt);
	        var slot          = cylatroCryptoslotList.FindByBenutzerAndSlot(BenutzerManager.Current.kAngemeldeterBenutzer, slotId).FirstOrDefault();

	        // No slot means the user has no access; no vault row means nothing has been stored
	        // yet; both return false instead of throwing.
	        if (slot == null)
		        return false;

	        var vault = cylatroCryptovaultList.FindBySlotId(slotId).FirstOrDefault();

	        if (vault == null)
		        return false;

	        var slotKey   = DecryptSlotKey(curUserKey, curUserSalt, slot.bCryptedSlotkey);
	        var bytes     = Decrypt(vault.bDaten, slotKey, CipherMode.CBC, vault.bIv);

	        result = DeserializeString<T>(bytes);

	        return true;
        }
        catch (SecureVaultIntegrityBrokenException)
        {
	        try
	        {
		        cylatroCryptoslotList.DeleteBySlotId(slotId);
		        cylatroCryptovaultList.DeleteBySlotId(slotId);
	        }
	        catch
	        {
		        // ignored
	        }

	        throw;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Delete<T>()
    {
	    GetAllowCurrentBenutzer(BenutzerManager.Current.kAngemeldeterBenutzer);

		var slotId = GetSlotId<T>();

		// Removes all users' copies of the slot key and the stored data for the type.
		cylatroCryptoslotList.DeleteBySlotId(slotId);
		cylatroCryptovaultList.DeleteBySlotId(slotId);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private IList<Mandant> GetMandantList()
    {
        var mandantList                 = new List<Mandant>();
        var server                      = new DBServer();
        // One builder is reused and its InitialCatalog changed for each database in the loop.
        var sqlConnection               = new SqlConnectionStringBuilder(server.Connection.ConnectionString);
        var torsatorn                   = server.Torsatorn;
        var nonSystemDatabaseNames      = server.NonSystemDatabaseNames.ToList();

        foreach (var mandant in torsatorn.Where(item => nonSystemDatabaseNames.Contains(item)))
        {
	        sqlConnection.InitialCatalog = mandant;

            // Databases that cannot be opened or have an unreadable version are skipped quietly.
            try
            {
                var mandantVersion = new Version(new DBServer(sqlConnection).MandantVersion);

                if (mandantVersion == WawiVersion.Version)
                    mandantList.Add(new Mandant(mandant, mandantVersion));
            }
            catch
            {
                // ignored
            }
        }

        return mandantList;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
	private int GetSlotId<T>()
	{
        var attribut = AttributesHelper.GetCustomAttribute<SlotIdAttribute>(typeof(T), true, false);
        // Types without a SlotIdAttribute all map to slot -1.
        return attribut == null ? -1 : EnumReader.GetEnumValue(attribut.SlotId).Value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private byte[] DecryptSlotKey(string password, string salt, byte[] cryptedSlotKey)
	{
		var aesKey = CreateAesKey(password, salt);
		return Decrypt(cryptedSlotKey, aesKey);
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    private byte[] CreateInitVector()
    {
        var vector = new byte[16];
        using var rng = RandomNumberGenerator.Create();
        rng.GetBytes(vector);
        return vector;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private byte[] CreateAesKey(string password, string salt)
    {
        Rfc2898DeriveBytes rfc;
        var saltBytes = Encoding.UTF8.GetBytes(salt);

        try
        {
            // PBKDF2 with 2000 iterations; the 36-byte salt from CreateSalt meets the 8-byte
            // minimum, so a failure here comes mainly from a null password and is reported as
            // UserKeyException.
            rfc = new Rfc2898DeriveBytes(password, saltBytes, 2000);
        }
        catch
        {
            throw new UserKeyException();
        }

        using (rfc)
        {
            // 16 bytes gives an AES-128 key.
            return rfc.GetBytes(16);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
	private byte[] Encrypt(byte[] value, byte[] key, CipherMode mode = CipherMode.ECB, byte[] initVector = null)
	{
        using var aes = Aes.Create();

        if (aes == null)
	        throw new EncryptionException();

        aes.Mode = mode;
        aes.Key  = key;

        // ReSharper disable once InvertIf
        if (mode == CipherMode.ECB)
        {
            // Zero padding lets a 16-byte slot key encrypt to exactly 16 bytes, and decryption
            // does no padding check, so a wrong key yields wrong bytes instead of an exception.
            aes.Padding = PaddingMode.Zeros;
            aes.IV      = iv;
        }
        else if (initVector != null)
        {
            // With CBC and no initVector the random IV from Aes.Create is used; the caller must
            // store it to decrypt later.
            aes.IV = initVector;
        }

        var oCryptoTransform = aes.CreateEncryptor(aes.Key, aes.IV);

        return EncryptDecrypt(value, oCryptoTransform);
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    private byte[] Decrypt(byte[] value, byte[] key, CipherMode mode = CipherMode.ECB, byte[] initVector = null)
    {
        using var aes = Aes.Create();

        if (aes == null)
	        throw new EncryptionException();

        aes.Mode = mode;
        aes.Key  = key;

        // ReSharper disable once InvertIf
        if (mode == CipherMode.ECB)
        {
            aes.Padding = PaddingMode.Zeros;
            // Must match the ECB settings in Encrypt exactly or the slot key comes back wrong.
            aes.IV = iv;
        }
        else if (initVector != null)
        {
            aes.IV = initVector;
        }

        var oCryptoTransform = aes.CreateDecryptor(aes.Key, aes.IV);

        return EncryptDecrypt(value, oCryptoTransform);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private byte[] EncryptDecrypt(byte[] value, ICryptoTransform transform)
    {
        using var msEncrypt = new MemoryStream();

        // Disposing the CryptoStream writes the final block; reading msEncrypt before that would
        // lose it.
        using (var oCryptoStream = new CryptoStream(msEncrypt, transform, CryptoStreamMode.Write))
        {
            oCryptoStream.Write(value, 0, value.Length);
        }

        return msEncrypt.ToArray();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private byte[] SerializeObject(object obj)
    {
        var serializer = JsonSerializer.CreateDefault();

        using var ms = new MemoryStream();
        // JSON is written as UTF-8 into a Deflate stream; leaving the using block flushes the
        // compressed tail before ToArray, which still works on the closed MemoryStream.
        using (var cs = new DeflateStream(ms, CompressionLevel.Optimal))
        using (var sw = new StreamWriter(cs, Encoding.UTF8))
        {
            serializer.Serialize(sw, obj);
        }

        return ms.ToArray();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private T DeserializeString<T>(byte[] bytes)
    {
        try
        {
	        var serializer = JsonSerializer.CreateDefault();

            using var ms = new MemoryStream(bytes);
            using var cs = new DeflateStream(ms, CompressionMode.Decompress);
            using var sw = new StreamReader(cs, Encoding.UTF8);
            using var reader = new JsonTextReader(sw);

            return serializer.Deserialize<T>(reader);
        }
        catch (Exception e)
        {
	        // Any decompression or JSON error, which a wrong key usually causes, becomes
	        // SecureVaultIntegrityBrokenException, the exception that makes TryGet delete the
	        // slot.
	        throw new SecureVaultIntegrityBrokenException("Integritätsprüfung konnte nicht mehr erstellt werden. Fehlerhaftes Ergenis bei der Deserialisierung.", e);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GetAllowCurrentBenutzer(int kBenutzer)
    {
	    var user = cylatroBenutzerList.FindByBenutzer(kBenutzer).FirstOrDefault();

	    // An id with no user record passes this check; only an existing non-admin user is
	    // rejected.
	    if ((user != null) && (!user.Admin))
		    throw new ValidateAdminException();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string CreateSalt(Guid salt)
    {
        // Produces the 36-character hyphenated form in upper case; the same Guid always gives the
        // same salt, which key derivation depends on.
        return salt.ToString().ToUpper();
    }
}
