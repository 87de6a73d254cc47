/*
 * Keeps saved SQL Server logins and invoice profiles in a local SQLite file next to the
 * executable, and runs queries against a client's SQL Server database with those logins. dbcore
 * opens that file, creates the logins and profiles tables if needed, and loads all logins into
 * Anmeldungen when it is constructed. The save and delete methods then write through one shared
 * SQLite connection, which they open and close around each operation. For SQL Server work, the
 * login's password is decrypted with crypt, a connection string is built, the SQL runs through the
 * private Abfrage that copies rows into a DataTable, and the password is encrypted again
 * afterwards. Most errors from queries and from opening or closing SQLite are collected in
 * Fehlermeldungen instead of being thrown.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace Shoprechnungen
{
    /// <summary>
    /// Turns passwords into Base64 text and back with Rijndael in CBC mode, using a key derived
    /// from the fixed values below. dblogin uses it to switch cPassword between its stored and its
    /// usable form.
    /// </summary>
    internal class crypt
    {
        /// <summary>
        /// Both directions must use the same values, so changing any of them leaves previously
        /// stored passwords undecryptable. initVector must encode in ASCII to exactly one cipher
        /// block, which is 16 bytes for RijndaelManaged's default 128-bit block, or creating the
        /// encryptor fails.
        /// </summary>
        static string passPhrase = "Password",
        saltValue = "sAltValue",
        hashAlgorithm = "SHA1",
        initVector = "~1B2c3D4e5F6g7H8";

        /// <summary>
        /// keySize is in bits. Both methods request keySize / 8 = 32 bytes from
        /// PasswordDeriveBytes, which selects a 256-bit key. passwordIterations is the number of
        /// hash rounds in that derivation.
        /// </summary>
        static int passwordIterations = 7, keySize = 256;

        /// <summary>
        /// Decides whether a string is already in the encrypted form. FromBase64String throws on
        /// any non-Base64 text, and the catch turns that into false. The test only checks the form,
        /// so plain text that is itself valid Base64 also yields true.
        /// </summary>
        public static bool istVerschlüsselt(string s)
        {
            try
            {
                byte[] cipherTextBytes = Convert.FromBase64String(s);
                // The length is measured without spaces, matching how FromBase64String ignores
                // whitespace when it decodes.
                return s.Replace(" ", "").Length % 4 == 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of s and returns them as Base64. s must not be null, since
        /// Encoding.GetBytes throws on null. Because key and IV are fixed, equal inputs always give
        /// equal outputs, so stored values can be compared as strings. Example: a 5-byte password
        /// is padded to one 16-byte block, which becomes 24 Base64 characters.
        /// </summary>
        public static string Verschlüssele(string s)
        {
            byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(s);
            byte[] keyBytes = new System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations).GetBytes(keySize / 8);
            var symmetricKey = new System.Security.Cryptography.RijndaelManaged();
            symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;

            var encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);

            var memoryStream = new System.IO.MemoryStream();
            var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // FlushFinalBlock writes the padded last block; without it ToArray would be missing
            // the final block.
            cryptoStream.FlushFinalBlock();

            byte[] cipherTextBytes = memoryStream.ToArray();

            memoryStream.Close();
            cryptoStream.Close();

            return Convert.ToBase64String(cipherTextBytes);
        }

        /// <summary>
        /// Reverses Verschlüssele. Text that is not in Base64 form is returned unchanged, and any
        /// failure during decryption, such as a padding error, also returns the input unchanged
        /// through the catch.
        /// </summary>
        public static string Entschlüssle(string s)
        {
            if (!istVerschlüsselt(s))
            {
                return s;
            }

            try
            {
                byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
                byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
                // Unlike istVerschlüsselt, this length test counts spaces. Base64 text containing
                // spaces whose full length is not a multiple of 4 therefore ends in the
                // string.Empty return below.
                byte[] cipherTextBytes = s.Length % 4 == 0 ? Convert.FromBase64String(s) : null;
                if (cipherTextBytes != null)
                {
                    byte[] keyBytes = new System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations).GetBytes(keySize / 8);
                    var symmetricKey = new System.Security.Cryptography.RijndaelManaged();
                    symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
                    var decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

                    var memoryStream = new System.IO.MemoryStream(cipherTextBytes);
                    var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
                    // Plain text is never longer than its padded cipher text, so a buffer of the
                    // cipher length is big enough. Only the decryptedByteCount bytes that Read
                    // reported are turned into the string.
                    byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                    var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                    memoryStream.Close();
                    cryptoStream.Close();
                    string plainText = System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                    return plainText;
                }

                return string.Empty;
            }
            catch (Exception)
            {
                return s;
            }
        }
    }

    /// <summary>
    /// Owns the local SQLite connection and the cached login and profile lists. It is handed to
    /// dblogin so that a login can save or delete itself.
    /// </summary>
    public class dbcore
    {
        public const int LOGIN_TYPE = 1;
        public const int PROFILE_TYPE = 2;

        private static SQLiteConnection conn { get; set; }
        /// <summary>
        /// Holds the last connection string built by BuildSQLConnectionString; that method returns
        /// it again when it is given a null login.
        /// </summary>
        private string Verbindungszeichenfolge { get; set; }
        /// <summary>
        /// The one SQLite connection to the local file. It is kept closed between operations and
        /// opened by OeffeneDatenbank.
        /// </summary>
        private SQLiteConnection Verbindung { get; set; }
		/// <summary>
		/// Collects the exceptions that the query, open and close paths catch. This class only ever
		/// appends to it.
		/// </summary>
		public List<Exception> Fehlermeldungen { get; set; }
        /// <summary>
        /// Holds the logins loaded from SQLite in the constructor. SpeicherLogin adds new ones and
        /// LoescheLogin removes them.
        /// </summary>
        public List<dblogin> Anmeldungen { get; set; }
		/// <summary>
		/// Only SpeicherProfil fills this list; holeProfile returns a fresh list and does not
		/// update it.
		/// </summary>
		public List<dbprofile> Profile { get; set; }
		public List<string> LoginSpalten { get; set; }
        public List<string> ProfilSpalten { get; set; }

		// Constructor Start
		public dbcore()
        {
            Fehlermeldungen = new List<Exception>();

            // The connection must be created before ErstelleDatenbank, which needs it; the file
            // itself is created if it is missing.
            Verbindung = holeVerbindung();

            // The tables must exist before holeLogins reads from them at the end of the
            // constructor.
            ErstelleDatenbank();

            LoginSpalten = new List<string>();
            ProfilSpalten = new List<string>();
            Anmeldungen = new List<dblogin>();
            Profile = new List<dbprofile>();

            // This order sets the column order of the INSERT in SpeicherLogin, e.g. INSERT INTO
            // logins (cUser,cPassword,cDatabase,cServer) VALUES
            // (@cUser,@cPassword,@cDatabase,@cServer).
            LoginSpalten.Add("cUser");
            LoginSpalten.Add("cPassword");
            LoginSpalten.Add("cDatabase");
            LoginSpalten.Add("cServer");

            // The same applies to profiles. kProfil is left out so that SQLite assigns it as the
            // INTEGER PRIMARY KEY.
            ProfilSpalten.Add("kShop");
            ProfilSpalten.Add("kVorlage");
            ProfilSpalten.Add("cName");
            ProfilSpalten.Add("cMandant");
            ProfilSpalten.Add("Password");
            ProfilSpalten.Add("Dateipfad");

			// Replaces the empty list above with the stored logins. If SQLite could not be opened,
			// the list stays empty.
			Anmeldungen = holeLogins();
        }
		// Constructor End

		private DataTable Abfrage(string sql, SqlConnection conn, string cMandant, DataTable dt, params SqlParameter[] parameter)
        {
            // Runs sql on a connection the caller has already opened and copies the result into
            // dt. Any exception, including a conversion error, is recorded in Fehlermeldungen and
            // replaced by an empty table.
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddRange(parameter);

                    // If the caller passes a closed connection, nothing runs and dt comes back
                    // unchanged.
                    if (conn.State == ConnectionState.Open)
                    {
                        using (SqlDataReader dtr1 = cmd.ExecuteReader())
                        {
                            while (dtr1.Read())
                            {
                                // dtr1.GetInt32(0) is evaluated for every row before the INSERT
                                // test. The first column must therefore be a non-null int;
                                // otherwise the exception reaches the catch below and the caller
                                // gets an empty table.
                                if (dtr1.GetInt32(0) > -1 && sql.Contains("INSERT INTO"))
                                {
                                    var test = dtr1.GetInt32(0);
                                }

                                // Columns are built only once, from the first row's field names
                                // and CLR types. An empty result therefore leaves dt without any
                                // columns.
                                if (dt.Columns.Count == 0)
                                {
                                    for (int i = 0; i <= dtr1.FieldCount - 1; i++)
                                    {
                                        // A field name that appears twice is added only once.
                                        if (!dt.Columns.Contains(dtr1.GetName(i)))
                                        {
                                            dt.Columns.Add(dtr1.GetName(i), dtr1.GetFieldType(i));
                                        }
                                    }
                                }

                                {
                                    DataRow dr = dt.Rows.Add();
                                    // Cells are filled by position, so dt's columns must be in the
                                    // same order as the reader's fields. This holds when the
                                    // columns were created above.
                                    for (int col = 0; col < dt.Columns.Count; col++)
                                    {
                                        DataColumn dc = dt.Columns[col];
                                        // The column's CLR type is mapped back to a SqlDbType to
                                        // choose a conversion. For example, an Int32 column maps
                                        // to Int and its value is stored through Convert.ToInt32.
                                        SqlDbType dctype = holeSpaltenTyp(dc.DataType);
                                        object data = dtr1[col];
                                        // DBNull values are skipped, which leaves the cell at its
                                        // default of DBNull.
                                        if (dtr1[col] == System.DBNull.Value) { }
                                        else
                                        {
                                            switch (dctype)
                                            {
                                                case SqlDbType.BigInt:
                                                    dr[dc.ColumnName] = Convert.ToInt64(data);
                                                    break;

                                                case SqlDbType.Binary:
                                                    dr[dc.ColumnName] = Convert.ToByte(data);
                                                    break;

                                                case SqlDbType.Bit:
                                                    dr[dc.ColumnName] = Convert.ToByte(data);
                                                    break;

                                                case SqlDbType.Char:
                                                    dr[dc.ColumnName] = Convert.ToChar(data);
                                                    break;

                                                case SqlDbType.Date:
                                                    dr[dc.ColumnName] = Convert.ToDateTime(data);
                                                    break;

                                                case SqlDbType.DateTime:
                                                    dr[dc.ColumnName] = Convert.ToDateTime(data);
                                                    break;

                                                case SqlDbType.DateTime2:
                                                    dr[dc.ColumnName] = Convert.ToDateTime(data);
                                                    break;

                                                case SqlDbType.DateTimeOffset:
                                                    dr[dc.ColumnName] = (DateTimeOffset)data;
                                                    break;

                                                case SqlDbType.Decimal:
                                                    dr[dc.ColumnName] = Convert.ToDecimal(data);
                                                    break;

                                                case SqlDbType.Float:
                                                    dr[dc.ColumnName] = Convert.ToDouble(data);
                                                    break;

                                                // Types whose case only breaks (Image, SmallMoney,
                                                // Structured, Udt, Variant, Xml) are not copied, so
                                                // those cells stay DBNull.
                                                case SqlDbType.Image:
                                                    break;

                                                case SqlDbType.Int:
                                                    dr[dc.ColumnName] = Convert.ToInt32(data);
                                                    break;

                                                case SqlDbType.Money:
                                                    dr[dc.ColumnName] = Convert.ToDouble(data);
                                                    break;

                                                case SqlDbType.NChar:
                                                    dr[dc.ColumnName] = data.ToString();
                                                    break;

                                                case SqlDbType.NText:
                                                    dr[dc.ColumnName] = data.ToString();
                                                    break;

                                                case SqlDbType.NVarChar:
                                                    dr[dc.ColumnName] = data.ToString();
                                                    break;

                                                case SqlDbType.Real:
                                                    dr[dc.ColumnName] = Convert.ToDecimal(data);
                                                    break;

                                                case SqlDbType.SmallDateTime:
                                                    dr[dc.ColumnName] = Convert.ToDateTime(data);
                                                    break;

                                                case SqlDbType.SmallInt:
                                                    dr[dc.ColumnName] = Convert.ToInt16(data);
                                                    break;

                                                case SqlDbType.SmallMoney:
                                                    break;

                                                case SqlDbType.Structured:
                                                    break;

                                                case SqlDbType.Text:
                                                    dr[dc.ColumnName] = data.ToString();
                                                    break;

                                                case SqlDbType.Time:
                                                    dr[dc.ColumnName] = (TimeSpan)data;
                                                    break;

                                                case SqlDbType.Timestamp:
                                                    dr[dc.ColumnName] = Convert.ToDateTime(data);
                                                    break;

                                                case SqlDbType.TinyInt:
                                                    dr[dc.ColumnName] = Convert.ToByte(data);
                                                    break;

                                                case SqlDbType.Udt:
                                                    break;

                                                case SqlDbType.UniqueIdentifier:
                                                    dr[dc.ColumnName] = (Guid)data;
                                                    break;

                                                case SqlDbType.VarBinary:
                                                    dr[dc.ColumnName] = (byte[])data;
                                                    break;

                                                case SqlDbType.VarChar:
                                                    dr[dc.ColumnName] = data.ToString();
                                                    break;

                                                case SqlDbType.Variant:
                                                    break;

                                                case SqlDbType.Xml:
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Identical rows are merged, so a result with two equal rows yields one.
                        // CopyToDataTable throws on an empty sequence, hence the fallback to dt
                        // when there are no rows. Because a new table is returned, callers must
                        // use the return value rather than the table they passed in.
                        var UniqueRows = dt.AsEnumerable().Distinct(DataRowComparer.Default);
                        dt = UniqueRows.Any() ? UniqueRows.CopyToDataTable() : dt;
                    }
                }
            }
            catch (Exception e)
            {
                // The partly filled table is discarded, so a failed query returns an empty table
                // instead of a partial result.
                Fehlermeldungen.Add(e);
                dt = new DataTable();
            }

            return dt;
        }

        /// <summary>
        /// Opens its own connection for the login, runs sql through the private overload and closes
        /// the connection again. The password is decrypted only while the connection string is
        /// built. It is encrypted again after the try, so it ends in encrypted form even when the
        /// query fails.
        /// </summary>
        public DataTable Abfrage(string sql, string cMandant, dblogin login, params SqlParameter[] parameter)
        {
			DataTable dt = new DataTable();
			// A null login yields an empty table without touching the database.
			if (login == null) { return dt; }
			try
            {
				login.entschlüsselePasswort();

				using (SqlConnection conn = new SqlConnection(BuildSQLConnectionString(login)))
                {
                    conn.Open();

                    if (conn.State == ConnectionState.Open)
                    {
                        dt = Abfrage(sql, conn, cMandant, dt, parameter);
                    }

                    conn.Close();
                }
			}
			catch (Exception e) { Fehlermeldungen.Add(e); }

			login.verschlüsselePasswort();

			return dt;
        }

        /// <summary>
        /// Builds a SQL Server connection string with SQL authentication from the login's fields.
        /// The password must already be decrypted when this is called.
        /// </summary>
        private string BuildSQLConnectionString(dblogin login)
        {
			if(login != null)
			{
                // A missing database falls back to a fixed default catalog. That default is
                // written back into the login, so SpeicherLogin would also save it.
                if (login.cDatabase == null) { login.cDatabase = "eazybusiness"; }
				if (login.cDatabase == "") { login.cDatabase = "eazybusiness"; }

                var builder = new SqlConnectionStringBuilder
                {
                    DataSource = login.cServer,
                    IntegratedSecurity = false,
                    InitialCatalog = login.cDatabase,
                    UserID = login.cUser,
                    Password = login.cPassword
                };
                Verbindungszeichenfolge = builder.ConnectionString;
                return Verbindungszeichenfolge;
			}

			// For a null login the previous connection string is returned, which is null if none
			// has been built yet.
			return Verbindungszeichenfolge;
        }

        /// <summary>
        /// Quotes a client name as a bracketed SQL Server identifier for the use statements and
        /// doubles any closing bracket. For example, A]B becomes [A]]B], and null becomes [].
        /// </summary>
        internal static string DatenbankName(string cMandant)
        {
            return "[" + (cMandant ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns true only for the exact empty string; a null string gives false.
        /// </summary>
        private bool Empty(string s)
        {
            return s == string.Empty;
        }

        /// <summary>
        /// Creates both SQLite tables if they do not exist, so it can run on every start without
        /// changing existing data. holeLogins and holeProfile read columns by position, so they
        /// depend on the column order given here.
        /// </summary>
        private void ErstelleDatenbank()
		{
			try
			{
                if (Verbindung != null)
                {
                    OeffeneDatenbank();

                    // If opening failed, OeffeneDatenbank has already logged the error and the
                    // tables are not created.
                    if (Verbindung.State == ConnectionState.Open)
                    {
                        using (SQLiteCommand command = Verbindung.CreateCommand())
                        {
                            command.CommandText = "CREATE TABLE IF NOT EXISTS logins (kLogin INTEGER PRIMARY KEY, cUser varchar(200), cPassword varchar(256), cDatabase varchar(100), cServer varchar(250));";
                            command.ExecuteNonQuery();
                            command.CommandText =
                                "CREATE TABLE IF NOT EXISTS profiles (kProfil INTEGER PRIMARY KEY, kShop int(11), kVorlage int(11), cName varchar(500), cMandant varchar(200), Password varchar(256), Dateipfad varchar(1000));";
                            command.ExecuteNonQuery();
                        }
                    }

                    SchliesseDatenbank();
                }
            }
			catch(NullReferenceException ex)
			{
				// Failures are rethrown with an Error: prefix. The constructor does not catch
				// them, so constructing a dbcore fails when the tables cannot be set up.
				throw new NullReferenceException("Error: " + ex.Message);
			}
			catch(Exception ex)
			{
				throw new Exception("Error: " + ex.Message);
			}
		}
		
		/// <summary>
		/// The database file sits in the program's startup folder. CreateFile makes an empty file
		/// on the first run, and the returned connection is not yet opened.
		/// </summary>
		private SQLiteConnection holeVerbindung()
        {
            string verbindung = Application.StartupPath + "\\database.sqlite";
            if (!File.Exists(verbindung)) SQLiteConnection.CreateFile(verbindung);
            return new SQLiteConnection("Data Source=" + verbindung + "; Version = 3; New = True; Compress = True;");
        }

        /// <summary>
        /// Maps a CLR type to a SqlDbType by parsing the type's short name as a DbType, e.g. Int64
        /// → DbType.Int64 → BigInt, and Double → DbType.Double → Float. Both branches try the same
        /// ConvertFrom. Byte[] fails to parse and is mapped to VarBinary; any other name that is
        /// not a DbType member leaves the parameter at its default type.
        /// </summary>
        private static SqlDbType holeSpaltenTyp(Type type)
        {
            SqlParameter param = new SqlParameter();
            TypeConverter tc = TypeDescriptor.GetConverter(param.DbType);
            if (tc.CanConvertFrom(type))
            {
                param.DbType = (DbType)tc.ConvertFrom(type.Name);
            }
            else
            {
                try
                {
                    param.DbType = (DbType)tc.ConvertFrom(type.Name);
                }
                catch (Exception)
                {
                    if (type.FullName == "System.Byte[]") { return System.Data.SqlDbType.VarBinary; }
                }
            }
			return param.SqlDbType;
        }

		/// <summary>
		/// Looks up a cached login by server, user and the password string as it is stored in
		/// Anmeldungen. It never returns null: when nothing matches, it returns a new empty login
		/// with kLogin 0, which SpeicherLogin would treat as new.
		/// </summary>
		public dblogin HoleLogin(string cServer, string cUser, string cPassword)
		{
			for (int i = 0; i < Anmeldungen.Count; i++)
			{
				if (Anmeldungen[i].cServer == cServer && Anmeldungen[i].cUser == cUser && Anmeldungen[i].cPassword == cPassword)
				{
					return Anmeldungen[i];
				}
			}
			return new dblogin();
		}

		/// <summary>
		/// Reads all profiles from SQLite by column position (kProfil, kShop, kVorlage, cName,
		/// cMandant, Password, Dateipfad). The result is a new list; the Profile property is not
		/// updated.
		/// </summary>
		public List<dbprofile> holeProfile()
		{
			List<dbprofile> profile = new List<dbprofile>();
            if (Verbindung == null) { return profile; }
            if (Verbindung.CreateCommand() == null) { return profile; }

			using (var command = Verbindung.CreateCommand())
			{
				command.CommandText = "select * from profiles";
				OeffeneDatenbank();

				if (Verbindung.State == ConnectionState.Open)
				{
					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// Convert.ToInt32 throws on a NULL kShop or kVorlage, and nothing in
							// this method catches it.
							dbprofile p = new dbprofile
							{
								kProfil = Convert.ToInt32(reader[0]),
								kShop = Convert.ToInt32(reader[1]),
								kVorlage = Convert.ToInt32(reader[2]),
								cName = reader[3].ToString(),
								cMandant = reader[4].ToString(),
								Password = reader[5].ToString(),
								Dateipfad = reader[6].ToString()
							};

							profile.Add(p);
						}
					}
				}
				SchliesseDatenbank();
			}
			return profile;
		}

        /// <summary>
        /// Reads all stored logins by position. cServer is the fifth column (index 4) of the logins
        /// table, even though it is assigned first here. If the SQLite connection cannot be opened,
        /// the list is empty.
        /// </summary>
        public List<dblogin> holeLogins()
        {
			List<dblogin> logins = new List<dblogin>();

			using (var command = Verbindung.CreateCommand())
			{
				command.CommandText = "select * from logins";
				OeffeneDatenbank();

				if (Verbindung.State == ConnectionState.Open)
				{
					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							dblogin l = new dblogin
							{
								kLogin = Convert.ToInt32(reader[0]),
								cServer = reader[4].ToString(),
								cUser = reader[1].ToString(),
								cPassword = reader[2].ToString(),
								cDatabase = reader[3].ToString()
							};
							logins.Add(l);
						}
					}
				}
				SchliesseDatenbank();
			}
			return logins;
		}

        /// <summary>
        /// Lists the report template sets of a client database over one connection. The open
        /// connection is passed straight to the private Abfrage.
        /// </summary>
        public DataTable holeVorlagen(string cMandant, dblogin login)
        {
            DataTable dt = new DataTable();
            if (login == null) { return dt; }

			login.entschlüsselePasswort();

			using (SqlConnection conn = new SqlConnection(BuildSQLConnectionString(login)))
            {
                conn.Open();

                if (conn.State == ConnectionState.Open)
                {
                    dt = Abfrage("use " + DatenbankName(cMandant) + " select kVorlagenset, nVorlagensettyp, cName, nIstStandard, nIstGlobal from Report.tvorlagenset", conn, cMandant, dt);
                }

                conn.Close();
            }
            login.verschlüsselePasswort();
            return dt;
        }

        /// <summary>
        /// Lists the shops of a client database, and an empty cMandant returns an empty table. The
        /// query itself goes through the public Abfrage, which opens a second connection; the
        /// connection opened here only has to succeed first.
        /// </summary>
        public DataTable holeShops(string cMandant, dblogin login)
        {
            DataTable dt = new DataTable();
			if (login == null || cMandant == "") { return dt; }

			login.entschlüsselePasswort();

			using (SqlConnection conn = new SqlConnection(BuildSQLConnectionString(login)))
            {
                conn.Open();

                if (conn.State == ConnectionState.Open)
                {
                    // On this path the inner Abfrage encrypts the password again before this
                    // method returns; this method makes no encryption call of its own.
                    dt = Abfrage("use " + DatenbankName(cMandant) + " select distinct kShop, cAPIKey, cName, cServerWeb, cBenutzerWeb, cPasswortWeb, nHttpPut, nGesperrt, nAktiv from tshop", cMandant, login);
                }

                conn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Lists the clients (kMandant, cName, cDB) from tmandant in the database named by
        /// cMandant.
        /// </summary>
        public DataTable holeMandenten(string cMandant, dblogin login)
        {
            DataTable dt = new DataTable();

			login.entschlüsselePasswort();

			using (SqlConnection conn = new SqlConnection(BuildSQLConnectionString(login)))
            {
                conn.Open();

                if (conn.State == ConnectionState.Open)
                {
                    dt = Abfrage("use " + DatenbankName(cMandant) + " select distinct kMandant, cName, cDB from tmandant", conn, cMandant, dt);
                }

                conn.Close();
            }
            login.verschlüsselePasswort();
            return dt;
        }

        /// <summary>
        /// Returns a cell of row as text, looked up by column name. byte[] columns are decoded with
        /// the system's default encoding and other values use ToString, so a DBNull cell gives an
        /// empty string. An unknown column name also gives an empty string.
        /// </summary>
        public static string holeWertAlsString(string spalte, DataRow row, DataTable table)
        {
            int indexUtC = -1;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                if (table.Columns[i].ColumnName == spalte)
                {
                    indexUtC = i;
                    break;
                }
            }
            if (indexUtC > -1)
            {
                return holeSpaltenTyp(table.Columns[indexUtC].DataType) == System.Data.SqlDbType.VarBinary ? System.Text.Encoding.Default.GetString((byte[])row.ItemArray[indexUtC]) : row.ItemArray[indexUtC].ToString();
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Finds the shop with id kShop and returns its column cAttribut as text, by default the
        /// shop's name. The id is read from column 0 with an int cast, which is the kShop column of
        /// holeShops' query. A null login or no matching shop yields an empty string.
        /// </summary>
        public string holeShopAttribut(int kShop, string cMandant, dblogin login, string cAttribut = "cName")
        {
			if (login != null)
			{
				login.entschlüsselePasswort();
				DataTable dt = holeShops(cMandant, login);
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					if ((int)dt.Rows[i].ItemArray[0] == kShop)
					{
						return holeWertAlsString(cAttribut, dt.Rows[i], dt);
					}
				}
			}
			return string.Empty;
        }

        /// <summary>
        /// Does the same lookup for template sets: it matches kVorlage against column 0
        /// (kVorlagenset) and returns that row's cName.
        /// </summary>
        public string holeVorlagenNamen(int kVorlage, string cMandant, dblogin login)
        {
			if (login != null)
			{
				login.entschlüsselePasswort();
				DataTable dt = holeVorlagen(cMandant, login);
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					if ((int)dt.Rows[i].ItemArray[0] == kVorlage)
					{
						return holeWertAlsString("cName", dt.Rows[i], dt);
					}
				}
			}
			return string.Empty;
        }

        /// <summary>
        /// Gives dblogin.Loeschen access to the shared SQLite connection. Whoever opens it through
        /// this reference must close it again, because OeffeneDatenbank and SchliesseDatenbank are
        /// bypassed.
        /// </summary>
        public SQLiteConnection holeAktiveVerbindung()
		{
			return Verbindung;
		}

        /// <summary>
        /// Checks credentials by opening a connection and disposing it at once. It returns true
        /// only if user, password and server are all non-empty and Open succeeds; any exception
        /// from Open counts as failure. In both cases the password is encrypted again before
        /// returning.
        /// </summary>
        public bool Login(dblogin login)
        {
            bool erfolgreich = false;

            login.entschlüsselePasswort();
			string VZF = BuildSQLConnectionString(login);

            using (SqlConnection conn = new SqlConnection(VZF))
            {
                try
                {
                    if (!Empty(login.cUser) && !Empty(login.cPassword) && !Empty(login.cServer))
                    {
                        conn.Open();
                        erfolgreich = true;
                    }
                }
                catch (Exception)
                {
                    erfolgreich = false;
                }
            }

			login.verschlüsselePasswort();
			return erfolgreich;
        }

        /// <summary>
        /// Deletes a saved login (kLogin &gt; 0) from SQLite and from Anmeldungen, and ignores
        /// unsaved or null logins. List.Remove finds the entry by reference, since dblogin defines
        /// no Equals of its own, so only the same instance is removed.
        /// </summary>
        public void LoescheLogin(dblogin login)
        {
            if (login != null)
            {
                if (login.kLogin > 0)
                {
                    OeffeneDatenbank();
                    using (SQLiteCommand command = Verbindung.CreateCommand())
                    {
                        command.CommandText = "DELETE FROM logins where kLogin=" + login.kLogin.ToString() + ";";
                        command.ExecuteNonQuery();
                    }
                    SchliesseDatenbank();
                    Anmeldungen.Remove(login);
                }
            }
        }

        /// <summary>
        /// Opens the shared SQLite connection only if it is not already open. Errors are logged,
        /// not thrown, so callers check Verbindung.State afterwards.
        /// </summary>
        private void OeffeneDatenbank()
        {
			try
			{
                if (Verbindung != null)
                {
                    if (Verbindung.State != ConnectionState.Open)
                    {
                        Verbindung.Open();
                    }
                }
            } catch (Exception e) { Fehlermeldungen.Add(e); }
		}

		/// <summary>
		/// Closes the shared connection if it is open and logs any error instead of throwing.
		/// </summary>
		private void SchliesseDatenbank()
		{
			try
			{
                if (Verbindung != null)
                {
                    if (Verbindung.State == ConnectionState.Open)
                    {
                        Verbindung.Close();
                    }
                }
            } catch (Exception e) { Fehlermeldungen.Add(e); }
		}

        /// <summary>
        /// The parameter names must match LoginSpalten with an @ prefix, because SpeicherLogin
        /// builds its INSERT from that list; the UPDATE uses the same names.
        /// </summary>
        private static void SetzeLoginParameter(SQLiteCommand command, dblogin Login)
        {
            command.Parameters.AddWithValue("@cUser", Login.cUser);
            command.Parameters.AddWithValue("@cPassword", Login.cPassword);
            command.Parameters.AddWithValue("@cDatabase", Login.cDatabase);
            command.Parameters.AddWithValue("@cServer", Login.cServer);
        }

        /// <summary>
        /// The names must match ProfilSpalten with an @ prefix, for the same reason as in
        /// SpeicherProfil's INSERT and UPDATE.
        /// </summary>
        private static void SetzeProfilParameter(SQLiteCommand command, dbprofile profil)
        {
            command.Parameters.AddWithValue("@kShop", profil.kShop);
            command.Parameters.AddWithValue("@kVorlage", profil.kVorlage);
            command.Parameters.AddWithValue("@cName", profil.cName);
            command.Parameters.AddWithValue("@cMandant", profil.cMandant);
            command.Parameters.AddWithValue("@Password", profil.Password);
            command.Parameters.AddWithValue("@Dateipfad", profil.Dateipfad);
        }

        /// <summary>
        /// Inserts a login whose kLogin is 0, or updates the row with its kLogin, and then returns
        /// the same instance. After an insert kLogin holds the new SQLite row id, so saving the
        /// login again updates it instead of inserting a second row. With addToList false the login
        /// is not added to Anmeldungen, as dblogin.Speichern does.
        /// </summary>
        public dblogin SpeicherLogin(dblogin Login, bool addToList = true)
        {
			OeffeneDatenbank();
			// If SQLite cannot be opened, a new login falls into the else branch, where the State
			// check also stops the UPDATE. Nothing is saved and kLogin stays 0.
			if (Login.kLogin == 0 && Verbindung.State == ConnectionState.Open)
            {
                using (SQLiteCommand command = Verbindung.CreateCommand())
                {
                    command.CommandText = "INSERT INTO logins (" + string.Join(",", LoginSpalten.ToArray()) + ") VALUES (@" + string.Join(",@", LoginSpalten.ToArray()) + ");";
                    SetzeLoginParameter(command, Login);
                    command.ExecuteNonQuery();
                    // LastInsertRowId is a long and is cast to int here.
                    Login.kLogin = (int)Verbindung.LastInsertRowId;
                    if (addToList)
                    {
                        Anmeldungen.Add(Login);
                    }
                }
            }
            else
            {
				using (SQLiteCommand command = Verbindung.CreateCommand()) {
					if (Verbindung.State == ConnectionState.Open)
					{
						command.CommandText = "UPDATE logins SET cUser=@cUser, cPassword=@cPassword, cDatabase=@cDatabase, cServer=@cServer WHERE kLogin=" + Login.kLogin.ToString() + ";";
						SetzeLoginParameter(command, Login);
						command.ExecuteNonQuery();
					}
				}
			}

            SchliesseDatenbank();
            return Login;
        }

        /// <summary>
        /// Follows the same insert-or-update rule as SpeicherLogin, keyed by kProfil. Unlike
        /// SpeicherLogin, it does not check whether the connection opened, so a failed open shows
        /// up as an exception from the command.
        /// </summary>
        public dbprofile SpeicherProfil(dbprofile profil, bool addToList = true)
        {
			OeffeneDatenbank();
			if (profil.kProfil == 0)
            {
                using (SQLiteCommand command = Verbindung.CreateCommand())
                {
                    command.CommandText = "INSERT INTO profiles (" + string.Join(",", ProfilSpalten.ToArray()) + ") VALUES (@" + string.Join(",@", ProfilSpalten.ToArray()) + ");";
                    SetzeProfilParameter(command, profil);
                    command.ExecuteNonQuery();
                    profil.kProfil = (int)Verbindung.LastInsertRowId;
                    if (addToList)
                    {
                        Profile.Add(profil);
                    }
                }
            }
            else
            {
                using (SQLiteCommand command = Verbindung.CreateCommand())
                {
                    command.CommandText = "UPDATE profiles SET kShop=@kShop,kVorlage=@kVorlage,cName=@cName,cMandant=@cMandant,Password=@Password,Dateipfad=@Dateipfad WHERE kProfil=" + profil.kProfil.ToString() + ";";
                    SetzeProfilParameter(command, profil);
                    command.ExecuteNonQuery();
                }
            }

            SchliesseDatenbank();
            return profil;
        }
    }

    /// <summary>
    /// One SQL Server login as stored in the logins table; kLogin 0 marks a login that has not been
    /// saved yet.
    /// </summary>
    public class dblogin
    {
        public int kLogin { get; set; }
        public string cUser { get; set; }
        public string cPassword { get; set; }
        public string cDatabase { get; set; }
        public string cServer { get; set; }
        public bool ErfolgreichEingeloggt { get; set; }
		/// <summary>
		/// Set through setzeDatenbank; Speichern and Loeschen need it.
		/// </summary>
		public dbcore Datenbank { get; set; }

        /// <summary>
        /// All strings start as empty rather than null, so dbcore.Login's Empty checks and
        /// Verschlüssele work on a fresh instance.
        /// </summary>
        public dblogin()
        {
            ErfolgreichEingeloggt = false;
            kLogin = 0;
            cUser = "";
            cPassword = "";
            cDatabase = "";
            cServer = "";
        }

        /// <summary>
        /// Only assigns when no database is set yet, so later calls are ignored; passing null
        /// leaves the property free for a later call.
        /// </summary>
        public void setzeDatenbank(dbcore db)
		{
            if(Datenbank == null)
			{
				Datenbank = db;
			}
		}

        /// <summary>
        /// Lists the four fields in LoginSpalten order, each in single quotes and separated by
        /// commas.
        /// </summary>
        public string Join()
        {
            return "'" + cUser + "','" + cPassword + "','" + cDatabase + "','" + cServer + "'";
        }

		/// <summary>
		/// Stores the password in encrypted Base64 form. Calling this twice encrypts the already
		/// encrypted text again, so calls must alternate with entschlüsselePasswort.
		/// </summary>
		public void verschlüsselePasswort()
		{
			cPassword = crypt.Verschlüssele(cPassword);
		}

		/// <summary>
		/// Restores the plain password; text that is not in Base64 form stays as it is.
		/// </summary>
		public void entschlüsselePasswort()
		{
			cPassword = crypt.Entschlüssle(cPassword);
		}

		/// <summary>
		/// Saves through the shared dbcore without adding to Anmeldungen. Datenbank must have been
		/// set with setzeDatenbank first.
		/// </summary>
		public void Speichern()
		{
			Datenbank.SpeicherLogin(this, false);
		}

		/// <summary>
		/// Deletes this login's row over the shared connection, which it opens directly, and then
		/// removes this instance from the given list if one is passed. Unsaved logins (kLogin 0)
		/// and logins without Datenbank are ignored.
		/// </summary>
		public void Loeschen(List<dblogin> Anmeldungen)
        {
            if (kLogin > 0 && Datenbank != null)
            {
                SQLiteConnection con = Datenbank.holeAktiveVerbindung();
                con.Open();
                using (SQLiteCommand command = con.CreateCommand())
                {
                    command.CommandText = "DELETE FROM logins where kLogin=" + kLogin.ToString();
                    command.ExecuteNonQuery();
                    if (Anmeldungen != null)
                    {
                        Anmeldungen.Remove(this);
                    }
                }
                con.Close();
            }
        }
    }
}
