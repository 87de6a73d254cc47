/*
 * Moves image blobs out of several older tables into the shared tBild store, removing duplicates,
 * and then repoints or replaces the rows that used them. Run creates one hash dictionary and runs
 * the six image kinds in a fixed order, so an image saved for one kind is reused by key for every
 * later kind with the same hash. Each Convert method reads batches, checks each image with
 * TryToCreateImage, hashes it, and saves it with Bild.SaveInDB only when the hash is new. It
 * queues SQL in _updateQueue and source keys in _deleteBildQueue, and after every batch it flushes
 * the deletes first and the updates second. After that, the old tables or pict columns are
 * dropped, and images with a rejected format are exported to the desktop.
 */
using System.Linq;
using melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration;
using prireTec;
using prireTec.cylatroVersionHandling;
using lormeDor;
using melveFen.Classes.Exceptions;
using System.IO;
using lanvaFen.Image;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
	/// <summary>
	/// Eine Updateklasse die alle Bilder aus der Datenbank zieht, doppelte rauswirft und auf die entsprechenden Tabellen verteilt
	/// </summary>
	// ReSharper disable once UnusedMember.Global
	internal class Bildermigration099926 : IUpdateTaskSilent
	{
		/// <summary>
		/// Set by TryToCreateImage when an image is exported because of its format, and cleared at
		/// the start of Run. Because it is static, it can be read without the task instance.
		/// </summary>
		public static bool InvalidImagesFound;

		/// <summary>
		/// Keys of source rows to delete at the end of the current batch. For Artikelbild and
		/// Kategoriebild every row handled ends up here; for the other kinds only rows rejected as
		/// images do.
		/// </summary>
		private readonly List<int> _deleteBildQueue = new List<int>();
		private readonly TaltaTorress _progress = new TaltaTorress();
		/// <summary>
		/// SQL statements for the current batch, joined with ";" and sent as one command by
		/// RunUpdateQueue.
		/// </summary>
		private readonly List<string> _updateQueue = new List<string>();
		/// <summary>
		/// Progress counters: _aktuelleBildzahl rises once per source row handled, and
		/// _anzahlBilder is the COUNT(*) taken in ResetVars.
		/// </summary>
		private int _aktuelleBildzahl;
		private int _anzahlBilder;
		private int _anzahlDoppelteBilder;
		/// <summary>
		/// Maps an image hash to its tBild key for the whole run, not per kind, so duplicates are
		/// found across tables as well.
		/// </summary>
		private Dictionary<string, int> _hashes;
		/// <summary>
		/// Keyset cursor for the kinds paged with GetNext(_lastPk): the key of the last row that
		/// was linked to tBild.
		/// </summary>
		private int _lastPk;
		/// <summary>
		/// Entity objects cached for the name lookup in ExportToDesktop. Each is reloaded only when
		/// MainPk changes, so consecutive rejected images of one owner share a single load.
		/// </summary>
		private prireTec.classes.solsaTec.jallaZa exportArtikel = new prireTec.classes.solsaTec.jallaZa();
		private prireTec.classes.solsaTec.cylatroEigenschaftwert exportEigenschaftwert = new prireTec.classes.solsaTec.cylatroEigenschaftwert();
		private prireTec.classes.solsaTec.cylatroHersteller exportHersteller = new prireTec.classes.solsaTec.cylatroHersteller();
		private prireTec.classes.solsaTec.cylatroKategorie exportKategorie = new prireTec.classes.solsaTec.cylatroKategorie();
		private prireTec.classes.solsaTec.cylatroMerkmal exportMerkmal = new prireTec.classes.solsaTec.cylatroMerkmal();

		public VersionCYLATRO StartVersion
		{
			get
			{
				return new VersionCYLATRO("0.9.9926");
			}
		}

		public int Sort
		{
			get { return 0; }
		}

		public IProgress Progress
		{
			get { return _progress; }
		}

		/// <summary>
		/// Entry point. Each Convert call starts with ResetVars, which resets the queues, counters
		/// and cursor but leaves _hashes alone.
		/// </summary>
		public void Run()
		{
			_hashes = new Dictionary<string, int>();
			InvalidImagesFound = false;

			// Article images run first, so their hashes are already known when later kinds are
			// deduplicated.
			ConvertArtikelBild();
			ConvertEigenschaftWertPict();
			ConvertMerkmalBild();
			ConvertMerkmalWertBild();
			ConvertKategorieBild();
			ConvertHerstellerBild();
		}

		/// <summary>
		/// Konvertiert tArtikelBild, ebay_bilder und ebay_item2kombi
		/// </summary>
		private void ConvertArtikelBild()
		{
			// Trigger deaktivieren
			DB.executeNonQuery("DISABLE TRIGGER tgr_tArtikelbildPlattform_INSERT ON dbo.tArtikelbildPlattform;");
			// The three tArtikelbildPlattform triggers stay off for all inserts and the cleanup
			// below. They are turned back on only at the very end of this method.
			DB.executeNonQuery("DISABLE TRIGGER tgr_tArtikelbildPlattform_UPDATE ON dbo.tArtikelbildPlattform;");
			DB.executeNonQuery("DISABLE TRIGGER tgr_tArtikelbildPlattform_DELETE ON dbo.tArtikelbildPlattform;");

			// Shopzuordnungen ohne existierenden Shop löschen
			DB.executeNonQuery(@"DELETE FROM dbo.tArtikelShop WHERE dbo.tArtikelShop.kShop NOT IN (SELECT kShop FROM dbo.tShop)");

			// The progress total is the row count of tArtikelBild, taken before any row is
			// deleted.
			ResetVars(Bildtyp.Artikelbild, "tArtikelBild");

			// Only rows that carry their own image register here. A row with MainArtikelPk finds
			// its main image only if that image was handled earlier in this run; otherwise the row
			// is deleted without an insert.
			var imageHashIds = new Dictionary<int, int>(); // key = Bilder.Pk, value = Hash.Pk
			// Running count per article for the nNr of platform-2 rows. For example, the first
			// numeric-InetPict image of article 5 gets nNr 1 and the second gets nNr 2.
			var ebayCount = new Dictionary<int, int>(); // key = Artikel.Pk, value = count of shop pictures

			// Loaded once before the loop, because the referenced tArtikelBild rows are deleted
			// batch by batch.
			var ebayKArtikelbilder = ArtikelBildFillEbayKArtikelbildList();
			while (true) // Arbeitet blockweise, bis alle Bilder abgearbeitet sind
			{
				// No key is passed here. Every row handled in a batch, kept or not, is queued for
				// deletion and removed before the next call.
				var tmpBilder = Bildermigration.Artikelbild.GetNext();
				if (!tmpBilder.Any())
				{
					break;
				}

				foreach (var bild in tmpBilder)
				{
					int iImageHashId;
					// falls Varkombibild ohne übernommenes Hauptbild -> löschen, sonst Bild des Hauptbilds verwenden
					if (bild.MainArtikelPk > 0)
					{
						// The variation row reuses the main image's tBild key and skips validation
						// and hashing entirely.
						if (!imageHashIds.TryGetValue(bild.MainArtikelPk, out iImageHashId))
						{
							_deleteBildQueue.Add(bild.Pk);
							UpdateProgessBar(Bildtyp.Artikelbild);
							continue;
						}
					}
					else
					{
						// Prüfen ob Bild invalide ist
						if (!TryToCreateImage(Bildtyp.Artikelbild, bild) || bild.MainPk <= 0)
						{
							// A rejected image, or a row with no positive MainPk, gets no platform
							// rows; it is only deleted.
							_deleteBildQueue.Add(bild.Pk);
							UpdateProgessBar(Bildtyp.Artikelbild);
							continue;
						}

						// create image-hash
						var hash = ImageHelper.GetHash(bild.Bilddaten);

						// Pixelauswertung ob es das Bild schon gibt oder es schon aussortiert wurde! (doppelter Hash)
						if (_hashes.TryGetValue(hash, out iImageHashId))
						{
							// Duplicate image: its existing tBild key is reused and nothing new is
							// saved.
							_anzahlDoppelteBilder++;
						}
						else
						{
							// Bildobjekt instanzieren und in der Datenbank speichern
							var tblBild = new Bild(bild.Bilddaten, hash, TryToGetAValidDateFromString(bild.DateTimeMod), "");

							// SaveInDB returns the new tBild key, which is then stored under the
							// hash for all later kinds.
							iImageHashId = tblBild.SaveInDB();

							bild.Bilddaten = tblBild.bBild;
							_hashes.Add(hash, iImageHashId);

							if (!tblBild.BildWirdHochgeladen)
							{
								// This runs immediately instead of being queued. RunDeleteQueue
								// runs before RunUpdateQueue, so the tArtikelBild row holding pict
								// would be gone before a queued statement could read it.
								DB.executeNonQuery($@"UPDATE tBild
													SET tBild.bBild = tab.pict
													FROM tBild
													    JOIN tArtikelBild tab ON tab.kArtikelBild = {bild.Pk}
													WHERE tBild.kBild = {iImageHashId}");
							}
						}

						imageHashIds.Add(bild.Pk, iImageHashId);
					}

					var nNr = bild.Nr;
					// Builds one INSERT … SELECT whose UNION ALL parts each add one platform row
					// for the same kBild, article and nNr.
					var strInsertForNewArtikelbildplattform = @"INSERT INTO tArtikelbildPlattform (kBild, kArtikel, kPlattform, kShop, nNr, nInet) ";

					// Only images referenced by ebay_bilder or ebay_item2kombi get the kPlattform
					// 30 row.
					if (ebayKArtikelbilder.Contains(bild.Pk))
					{
						strInsertForNewArtikelbildplattform += $@"SELECT kBild = {iImageHashId}, kArtikel = {bild.MainPk}, kPlattform = 30, kShop = 0, nNr = {nNr}, nInet = 0";
						strInsertForNewArtikelbildplattform += " UNION ALL ";
					}

					// These four kPlattform rows are written for every kept image, with kShop 0,
					// nInet 0 and the source nNr.
					strInsertForNewArtikelbildplattform += $@"SELECT kBild = {iImageHashId}, kArtikel = {bild.MainPk}, kPlattform = 50, kShop = 0, nNr = {nNr}, nInet = 0";
					strInsertForNewArtikelbildplattform += " UNION ALL ";

					strInsertForNewArtikelbildplattform += $@"SELECT kBild = {iImageHashId}, kArtikel = {bild.MainPk}, kPlattform = 10001, kShop = 0, nNr = {nNr}, nInet = 0";
					strInsertForNewArtikelbildplattform += " UNION ALL ";

					strInsertForNewArtikelbildplattform += $@"SELECT kBild = {iImageHashId}, kArtikel = {bild.MainPk}, kPlattform = 1, kShop = 0, nNr = {nNr}, nInet = 0";
					strInsertForNewArtikelbildplattform += " UNION ALL ";

					strInsertForNewArtikelbildplattform += $@"SELECT kBild = {iImageHashId}, kArtikel = {bild.MainPk}, kPlattform = 10002, kShop = 0, nNr = {nNr}, nInet = 0";

					int iEbayBildZahl;
					// Only whether InetPict parses as a number matters; the parsed value is not
					// used. On success, one kPlattform 2 row with nInet 1 is added per
					// tArtikelShop row of the article, all sharing the next ebayCount number.
					if (int.TryParse(bild.InetPict, out iEbayBildZahl))
					{
						int iTempNummer = 0;
						if (ebayCount.ContainsKey(bild.MainPk))
						{
							iTempNummer = ebayCount[bild.MainPk];
						}
						iTempNummer++;
						strInsertForNewArtikelbildplattform += " UNION ALL ";
						strInsertForNewArtikelbildplattform += $@"SELECT DISTINCT kBild = {iImageHashId}, kArtikel = {bild.MainPk}, kPlattform = 2, kShop = tShop.kShop, nNr = {iTempNummer}, nInet = 1 FROM dbo.tArtikelShop LEFT JOIN dbo.tShop ON dbo.tShop.kShop = dbo.tArtikelShop.kShop WHERE dbo.tArtikelShop.kArtikel = {bild.MainPk}";
						ebayCount[bild.MainPk] = iTempNummer;
					}

					// Every row that reaches this point is both inserted into
					// tArtikelbildPlattform and deleted from tArtikelBild.
					_updateQueue.Add(strInsertForNewArtikelbildplattform);
					_deleteBildQueue.Add(bild.Pk);

					UpdateProgessBar(Bildtyp.Artikelbild);
				}
				// Deleting before inserting is harmless here, because the insert SELECTs read only
				// literals and tArtikelShop/tShop, never tArtikelBild.
				RunDeleteQueue("tArtikelBild", "kArtikelBild");
				RunUpdateQueue();
			}

			// Alte Tabellen werden nicht mehr benötigt
			DB.executeNonQuery("DROP TABLE tArtikelBild");
			// ebay_bilder is dropped once all batches are done, since ebay membership was already
			// taken into the list above.
			DB.executeNonQuery("DROP TABLE ebay_bilder");
			DB.executeNonQuery("ALTER TABLE ebay_item2kombi DROP COLUMN kArtikelBild");

			// Removes rows that repeat the same kBild, article, platform and shop, keeping the one
			// with the smallest key. For example, two identical images of one article give keys 7
			// and 9, and row 9 is deleted. The following statement then renumbers nNr from 1
			// within each article, platform and shop, ordered by old nNr and then key, which
			// closes the gaps.
			DB.executeNonQuery("DELETE FROM tArtikelbildPlattform\r\n"
				+ "WHERE tArtikelbildPlattform.kArtikelbildPlattform IN (\r\n"
				+ "SELECT DISTINCT t1.kArtikelbildPlattform FROM tArtikelbildPlattform t1, tArtikelbildPlattform t2\r\n"
				+ "WHERE t1.kBild = t2.kBild AND t1.kArtikel = t2.kArtikel AND t1.kPlattform = t2.kPlattform AND t1.kShop = t2.kShop AND t1.kArtikelbildPlattform > T2.kArtikelbildPlattform\r\n"
				+ ")"
			);

			// Nachher nNr neu zuordnen
			DB.executeNonQuery(@"UPDATE dbo.tArtikelbildPlattform
									SET nNr = Sorted.Nr
									FROM dbo.tArtikelbildPlattform 
									JOIN
									(
									    SELECT dbo.tArtikelbildPlattform.kArtikelbildPlattform, 
									    ROW_NUMBER() OVER(PARTITION BY dbo.tArtikelbildPlattform.kArtikel, dbo.tArtikelbildPlattform.kPlattform, dbo.tArtikelbildPlattform.kShop Order By dbo.tArtikelbildPlattform.nNr, dbo.tArtikelbildPlattform.kArtikelbildPlattform) AS Nr
									    FROM dbo.tArtikelbildPlattform 
									) AS Sorted ON dbo.tArtikelbildPlattform.kArtikelbildPlattform = Sorted.kArtikelbildPlattform");

			// Trigger aktivieren
			DB.executeNonQuery("ENABLE TRIGGER tgr_tArtikelbildPlattform_INSERT ON dbo.tArtikelbildPlattform;");
			DB.executeNonQuery("ENABLE TRIGGER tgr_tArtikelbildPlattform_UPDATE ON dbo.tArtikelbildPlattform;");
			DB.executeNonQuery("ENABLE TRIGGER tgr_tArtikelbildPlattform_DELETE ON dbo.tArtikelbildPlattform;");
		}

		/// <summary>
		/// Returns the tArtikelBild keys used by either ebay table. UNION and DISTINCT both remove
		/// repeats, and Cast&lt;int&gt; expects the single column to be int.
		/// </summary>
		private List<int> ArtikelBildFillEbayKArtikelbildList()
		{
			return DB.GetObjectsOfSingleColumnTable(@"SELECT DISTINCT *
																FROM
																(
																    SELECT dbo.tArtikelBild.kArtikelBild
																    FROM dbo.tArtikelBild JOIN dbo.ebay_bilder ON ebay_bilder.kArtikelBild = tArtikelBild.kArtikelBild
																) temp UNION
																(
																    SELECT dbo.tArtikelBild.kArtikelBild
																    FROM dbo.tArtikelBild JOIN dbo.ebay_item2kombi ON ebay_item2kombi.kArtikelBild = tArtikelBild.kArtikelBild
																)").Cast<int>().ToList();
		}

		/// <summary>
		/// Konvertiert tEigenschaftWertPict
		/// </summary>
		private void ConvertEigenschaftWertPict()
		{
			// Source rows are kept and only get a kBild, so paging goes forward by key instead of
			// relying on deletion.
			ResetVars(Bildtyp.Eigenschaftwertbild, "tEigenschaftWertPict");

			// A rejected row does not advance _lastPk, but it is deleted before the next GetNext,
			// so it is not fetched again.
			var tmpBilder = EigenschaftWertPict.GetNext(_lastPk);

			while (tmpBilder.Any())
			{
				// Alle Bilder abarbeiten, die keine ungültigen Dateien sind
				foreach (var bild in tmpBilder)
				{
					if (!TryToCreateImage(Bildtyp.Eigenschaftwertbild, bild))
					{
						_deleteBildQueue.Add(bild.Pk);
						UpdateProgessBar(Bildtyp.Eigenschaftwertbild);
						continue;
					}

					// create image-hash
					var hash = ImageHelper.GetHash(bild.Bilddaten);

					int iImageHashId;
					// Pixelauswertung ob es das Bild schon gibt oder es schon aussortiert wurde! (doppelter Hash)
					if (_hashes.TryGetValue(hash, out iImageHashId))
					{
						_anzahlDoppelteBilder++;
					}
					else
					{
						// Bildobjekt instanzieren und in der Datenbank speichern
						var oBild = new Bild(bild.Bilddaten, hash, TryToGetAValidDateFromString(bild.DateTimeMod), "");

						iImageHashId = oBild.SaveInDB();

						bild.Bilddaten = oBild.bBild;
						_hashes.Add(hash, iImageHashId);

						if (!oBild.BildWirdHochgeladen)
						{
							// Queued rather than run at once, because this source row is not
							// deleted and its pict is still there when the queue runs.
							_updateQueue.Add($@"UPDATE tBild
													SET tBild.bBild = tewp.pict
													FROM tBild
													     JOIN tEigenschaftWertPict tewp ON tewp.kEigenschaftWertPict = {bild.Pk}
													WHERE tBild.kBild = {iImageHashId}");
						}

					}

					UpdateProgessBar(Bildtyp.Eigenschaftwertbild);
					// Runs for new images and duplicates alike, linking the row to its tBild key
					// and setting nInet to 1.
					_updateQueue.Add($@"UPDATE tEigenschaftWertPict SET tEigenschaftWertPict.kBild = {iImageHashId}, tEigenschaftWertPict.nInet = 1 WHERE tEigenschaftWertPict.kEigenschaftWertPict = {bild.Pk}");

					_lastPk = bild.Pk;
				}
				RunDeleteQueue("tEigenschaftWertPict", "kEigenschaftWertPict");
				RunUpdateQueue();

				tmpBilder = EigenschaftWertPict.GetNext(_lastPk);
			}

			// Alte Datenbankfelder nicht mehr benötigt
			DB.executeNonQuery("ALTER TABLE tEigenschaftWertPict DROP COLUMN pict");
			DB.executeNonQuery("ALTER TABLE tEigenschaftWertPict DROP COLUMN dMod");
		}


		/// <summary>
		/// Konvertiert tMerkmalWertBild
		/// </summary>
		private void ConvertMerkmalWertBild()
		{
			// Follows the same keyset pattern as ConvertEigenschaftWertPict, with rows kept and
			// linked by kBild.
			ResetVars(Bildtyp.Merkmalwertbild, "tMerkmalWertBild");

			var tmpBilder = MerkmalWertBild.GetNext(_lastPk);

			while (tmpBilder.Any())
			{
				// Alle Bilder abarbeiten, die keine ungültigen Dateien sind
				foreach (var bild in tmpBilder)
				{
					if (!TryToCreateImage(Bildtyp.Merkmalwertbild, bild))
					{
						_deleteBildQueue.Add(bild.Pk);
						UpdateProgessBar(Bildtyp.Merkmalwertbild);
						continue;
					}

					// create image-hash
					var hash = ImageHelper.GetHash(bild.Bilddaten);

					int iImageHashId;
					// Pixelauswertung ob es das Bild schon gibt oder es schon aussortiert wurde! (doppelter Hash)
					if (_hashes.TryGetValue(hash, out iImageHashId))
					{
						_anzahlDoppelteBilder++;
					}
					else
					{
						// Bildobjekt instanzieren und in der Datenbank speichern
						var tblBild = new Bild(bild.Bilddaten, hash, DateTime.Now, "");

						iImageHashId = tblBild.SaveInDB();

						bild.Bilddaten = tblBild.bBild;
						_hashes.Add(hash, iImageHashId);

						if (!tblBild.BildWirdHochgeladen)
						{
							_updateQueue.Add($@"UPDATE tBild
													SET tBild.bBild = tmwb.pict
													FROM tBild
													     JOIN tMerkmalWertBild tmwb ON tmwb.kMerkmalWertBild = {bild.Pk}
													WHERE tBild.kBild = {iImageHashId}");
						}

					}

					UpdateProgessBar(Bildtyp.Merkmalwertbild);
					_updateQueue.Add($@"UPDATE tMerkmalWertBild SET tMerkmalWertBild.kBild = {iImageHashId}, tMerkmalWertBild.nInet = 1 WHERE tMerkmalWertBild.kMerkmalWertBild = {bild.Pk}");

					_lastPk = bild.Pk;
				}
				RunDeleteQueue("tMerkmalWertBild", "kMerkmalWertBild");
				RunUpdateQueue();

				tmpBilder = MerkmalWertBild.GetNext(_lastPk);
			}

			// Alte Datenbankfelder nicht mehr benötigt
			DB.executeNonQuery("ALTER TABLE tMerkmalWertBild DROP COLUMN pict");
		}

		/// <summary>
		/// Konvertiert tMerkmalBild
		/// </summary>
		private void ConvertMerkmalBild()
		{
			// Follows the same keyset pattern as the other kinds that keep their rows.
			ResetVars(Bildtyp.Merkmalbild, "tMerkmalBild");

			var tmpBilder = MerkmalBild.GetNext(_lastPk);

			while (tmpBilder.Any())
			{
				// Alle Bilder abarbeiten, die keine ungültigen Dateien sind
				foreach (var bild in tmpBilder)
				{
					if (!TryToCreateImage(Bildtyp.Merkmalbild, bild))
					{
						_deleteBildQueue.Add(bild.Pk);
						UpdateProgessBar(Bildtyp.Merkmalbild);
						continue;
					}

					// create image-hash
					var hash = ImageHelper.GetHash(bild.Bilddaten);

					int iImageHashId;
					// Pixelauswertung ob es das Bild schon gibt oder es schon aussortiert wurde! (doppelter Hash)
					if (_hashes.TryGetValue(hash, out iImageHashId))
					{
						_anzahlDoppelteBilder++;
					}
					else
					{
						// Bildobjekt instanzieren und in der Datenbank speichern
						var oBild = new Bild(bild.Bilddaten, hash, DateTime.Now, "");

						iImageHashId = oBild.SaveInDB();

						bild.Bilddaten = oBild.bBild;
						_hashes.Add(hash, iImageHashId);

						if (!oBild.BildWirdHochgeladen)
						{
							_updateQueue.Add($@"UPDATE tBild
													SET tBild.bBild = tmb.pict
													FROM tBild
													     JOIN tMerkmalBild tmb ON tmb.kMerkmalBild = {bild.Pk}
													WHERE tBild.kBild = {iImageHashId}");
						}

					}

					UpdateProgessBar(Bildtyp.Merkmalbild);
					_updateQueue.Add($@"UPDATE tMerkmalBild SET tMerkmalBild.kBild = {iImageHashId}, tMerkmalBild.nInet = 1 WHERE tMerkmalBild.kMerkmalBild = {bild.Pk}");

					_lastPk = bild.Pk;
				}
				RunDeleteQueue("tMerkmalBild", "kMerkmalBild");
				RunUpdateQueue();

				tmpBilder = MerkmalBild.GetNext(_lastPk);
			}

			// Alte Datenbankfelder nicht mehr benötigt
			DB.executeNonQuery("ALTER TABLE tMerkmalBild DROP COLUMN pict");
		}

		/// <summary>
		/// Konvertiert tKategoriepict
		/// </summary>
		private void ConvertKategorieBild()
		{
			// Follows the Artikelbild pattern: every row is deleted after its batch, so GetNext is
			// called without a key.
			ResetVars(Bildtyp.Kategoriebild, "tkategoriepict");

			while (true) // Arbeitet blockweise, bis alle Bilder abgearbeitet sind
			{
				var tmpBilder = KategoriePict.GetNext();
				if (!tmpBilder.Any())
				{
					break;
				}

				foreach (var bild in tmpBilder)
				{
					if (!TryToCreateImage(Bildtyp.Kategoriebild, bild))
					{
						_deleteBildQueue.Add(bild.Pk);
						UpdateProgessBar(Bildtyp.Kategoriebild);
						continue;
					}

					// create image-hash
					var hash = ImageHelper.GetHash(bild.Bilddaten);

					int iImageHashId;
					// Pixelauswertung ob es das Bild schon gibt oder es schon aussortiert wurde! (doppelter Hash)
					if (_hashes.TryGetValue(hash, out iImageHashId))
					{
						_anzahlDoppelteBilder++;
					}
					else
					{
						// Bildobjekt instanzieren und in der Datenbank speichern
						var tblBild = new Bild(bild.Bilddaten, hash, TryToGetAValidDateFromString(bild.DateTimeMod), bild.Path);

						iImageHashId = tblBild.SaveInDB();

						bild.Bilddaten = tblBild.bBild;
						_hashes.Add(hash, iImageHashId);

						if (!tblBild.BildWirdHochgeladen)
						{
							// Run immediately because the tkategoriepict row is deleted before the
							// update queue runs.
							DB.executeNonQuery($@"UPDATE tBild
													SET tBild.bBild = tab.pict
													FROM tBild
														JOIN tkategoriepict tab ON tab.kKategoriePict = {bild.Pk}
													WHERE tBild.kBild = {iImageHashId}");
						}
					}
					// Adds two fixed rows with kShop 0 plus one kPlattform 2 row per
					// tKategorieShop row of the category, and nNr is always 1.
					var strInsertForNewArtikelbildplattform = @"INSERT INTO tKategoriebildPlattform (kBild, kKategorie, kPlattform, kShop, nNr, nInet) ";

					strInsertForNewArtikelbildplattform += $@"SELECT kBild = {iImageHashId}, kKategorie = {bild.MainPk}, kPlattform = 1, kShop = 0, nNr = {1}, nInet = 0";
					strInsertForNewArtikelbildplattform += " UNION ALL ";

					strInsertForNewArtikelbildplattform += $@"SELECT kBild = {iImageHashId}, kKategorie = {bild.MainPk}, kPlattform = 10001, kShop = 0, nNr = {1}, nInet = 0";
					strInsertForNewArtikelbildplattform += " UNION ALL ";

					strInsertForNewArtikelbildplattform += $@"SELECT kBild = {iImageHashId}, kKategorie = {bild.MainPk}, kPlattform = 2, kShop = tKategorieShop.kShop, nNr = {1}, nInet = 1 FROM tKategorieShop WHERE tKategorieShop.kKategorie = {bild.MainPk}";

					_updateQueue.Add(strInsertForNewArtikelbildplattform);

					_deleteBildQueue.Add(bild.Pk);

					UpdateProgessBar(Bildtyp.Kategoriebild);
				}
				RunDeleteQueue("tkategoriepict", "kKategoriePict");
				RunUpdateQueue();
			}

			// Alte Tabellen werden nicht mehr benötigt
			DB.executeNonQuery("DROP TABLE tkategoriepict");
		}

		/// <summary>
		/// Konvertiert tHerstellerBild
		/// </summary>
		private void ConvertHerstellerBild()
		{
			// Follows the same keyset pattern as the other kinds that keep their rows.
			ResetVars(Bildtyp.Herstellerbild, "tHerstellerBild");

			var tmpBilder = HerstellerBild.GetNext(_lastPk);

			while (tmpBilder.Any())
			{
				// Alle Bilder abarbeiten, die keine ungültigen Dateien sind
				foreach (var bild in tmpBilder)
				{
					if (!TryToCreateImage(Bildtyp.Herstellerbild, bild))
					{
						_deleteBildQueue.Add(bild.Pk);
						UpdateProgessBar(Bildtyp.Herstellerbild);
						continue;
					}

					// create image-hash
					var hash = ImageHelper.GetHash(bild.Bilddaten);

					int iImageHashId;
					// Pixelauswertung ob es das Bild schon gibt oder es schon aussortiert wurde! (doppelter Hash)
					if (_hashes.TryGetValue(hash, out iImageHashId))
					{
						_anzahlDoppelteBilder++;
					}
					else
					{
						// Bildobjekt instanzieren und in der Datenbank speichern
						var oBild = new Bild(bild.Bilddaten, hash, DateTime.Now, "");

						iImageHashId = oBild.SaveInDB();

						bild.Bilddaten = oBild.bBild;
						_hashes.Add(hash, iImageHashId);

						if (!oBild.BildWirdHochgeladen)
						{
							_updateQueue.Add($@"UPDATE tBild
													SET tBild.bBild = tHerstellerBild.pict
													FROM tBild
													     JOIN tHerstellerBild ON tHerstellerBild.kHerstellerBild = {bild.Pk}
													WHERE tBild.kBild = {iImageHashId}");
						}

					}

					UpdateProgessBar(Bildtyp.Herstellerbild);
					_updateQueue.Add($@"UPDATE tHerstellerBild SET tHerstellerBild.kBild = {iImageHashId}, tHerstellerBild.nInet = 1 WHERE tHerstellerBild.kHerstellerBild = {bild.Pk}");

					_lastPk = bild.Pk;
				}
				RunDeleteQueue("tHerstellerBild", "kHerstellerBild");
				RunUpdateQueue();

				tmpBilder = HerstellerBild.GetNext(_lastPk);
			}

			// Alte Datenbankfelder nicht mehr benötigt
			DB.executeNonQuery("ALTER TABLE tHerstellerBild DROP COLUMN pict");
		}

		/// <summary>
		/// Called at the start of each kind. The table name goes straight into the COUNT query, and
		/// the count includes rows later rejected, since each row advances progress exactly once.
		/// </summary>
		private void ResetVars(Bildtyp bildtyp, string tabelle)
		{
			_progress.PercentComplete = 0;
			_progress.StatusMessage = $@"Konvertierung der {GetTypText(bildtyp)}.";
			_updateQueue.Clear();
			_deleteBildQueue.Clear();
			_aktuelleBildzahl = 0;
			_anzahlBilder = int.Parse(DB.getScalar($"SELECT COUNT(*) FROM {tabelle}"));
			_anzahlDoppelteBilder = 0;
			_lastPk = 0;
		}

		/// <summary>
		/// Tries a parse with the current culture first, then the fixed invariant pattern "MMM dd
		/// yyyy h:mm tt". If both fail it returns the current time, so a Bild always gets a date.
		/// </summary>
		private DateTime TryToGetAValidDateFromString(string dDMod)
		{
			DateTime result;
			if (DateTime.TryParse(dDMod, out result))
			{
				return result;
			}

			const string format = "MMM dd yyyy h:mm tt";
			if (DateTime.TryParseExact(dDMod, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
			{
				return result;
			}
			return DateTime.Now;
		}

		/// <summary>
		/// Sends one DELETE with an IN list; for example, keys 3 and 8 give "IN (3,8)". An empty
		/// queue returns early, because "IN ()" is not valid SQL.
		/// </summary>
		private void RunDeleteQueue(string table, string column)
		{
			if (_deleteBildQueue.Count <= 0)
			{
				return;
			}

			var query = $@"DELETE FROM {table} WHERE {table}.{column} IN ({string.Join(",", _deleteBildQueue)})";
			DB.executeNonQuery(query);

			_deleteBildQueue.Clear();
		}

		/// <summary>
		/// Joins all queued statements with ";" into one command, then clears the queue. An empty
		/// queue sends nothing.
		/// </summary>
		private void RunUpdateQueue()
		{
			if (_updateQueue.Count <= 0)
			{
				return;
			}

			string query = string.Join(";", _updateQueue);
			DB.executeNonQuery(query);

			_updateQueue.Clear();
		}

		/// <summary>
		/// Integer percent: for example, image 3 of 8 gives 300 / 8 = 37. The status text also
		/// shows the number of duplicates found so far.
		/// </summary>
		private void UpdateProgessBar(Bildtyp bildtyp)
		{
			var typ = GetTypText(bildtyp);

			_aktuelleBildzahl++;
			_progress.PercentComplete = _aktuelleBildzahl * 100 / _anzahlBilder;
			_progress.StatusMessage = $"Konvertierung der {typ}.\r\nFortschritt: Bild {_aktuelleBildzahl}/{_anzahlBilder}\r\nDoppelte Bilder: {_anzahlDoppelteBilder}";
		}

		/// <summary>
		/// Gives the plural label for a kind, used in the status messages and as the export folder
		/// name. Any other value gets "Bilder".
		/// </summary>
		private string GetTypText(Bildtyp bildtyp)
		{
			switch (bildtyp)
			{
				case Bildtyp.Artikelbild:
					return "Artikelbilder";

				case Bildtyp.Eigenschaftwertbild:
					return "Eigenschaftwertbilder";

				case Bildtyp.Merkmalbild:
					return "Merkmalbilder";

				case Bildtyp.Merkmalwertbild:
					return "Merkmalwertbilder";

				case Bildtyp.Kategoriebild:
					return "Kategoriebilder";

				case Bildtyp.Herstellerbild:
					return "Herstellerbilder";

				default:
					return "Bilder";
			}
		}

		/// <summary>
		/// Returns false for missing or empty data, a Pk not above zero, data that cannot be
		/// decoded, or a null image. Only a format rejected by IsValidImageFormat also exports the
		/// image and sets InvalidImagesFound. The thrown exceptions are caught here and turned into
		/// false, and the using block disposes the image in every case.
		/// </summary>
		private bool TryToCreateImage(Bildtyp imagetype, Bildermigration.IImagemigration imagemigration)
		{
			if (imagemigration.Bilddaten == null || imagemigration.Bilddaten.Length <= 0 || imagemigration.Pk <= 0)
			{
				return false;
			}

			try
			{
				using (var image = ImageHelper.CreateImage(imagemigration.Bilddaten))
				{
					if (image == null)
					{
						throw new InvalidDataException();
					}

					if (!ImageHelper.IsValidImageFormat(image))
					{
						ExportToDesktop(image, imagetype, imagemigration);
						InvalidImagesFound = true;
						throw new InvalidFileFormatException();
					}
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Picks a file name from the owning entity found by MainPk, using the cached objects
		/// above, and saves the image under Desktop/Bildermigration/&lt;kind label&gt;, creating
		/// the folder when it is missing.
		/// </summary>
		private void ExportToDesktop(Image image, Bildtyp imagetype, Bildermigration.IImagemigration imagemigration)
		{
			string cName;
			switch (imagetype)
			{
				case Bildtyp.Artikelbild:
					if (exportArtikel.kArtikel != imagemigration.MainPk)
					{
						exportArtikel = new prireTec.classes.solsaTec.jallaZa(imagemigration.MainPk);
					}

					cName = exportArtikel.cName;
					break;
				case Bildtyp.Eigenschaftwertbild:
					if (exportEigenschaftwert.kEigenschaftWert != imagemigration.MainPk)
					{
						exportEigenschaftwert = new prireTec.classes.solsaTec.cylatroEigenschaftwert(imagemigration.MainPk);
					}

					cName = exportEigenschaftwert.cName;
					break;
				case Bildtyp.Merkmalbild:
					if (exportMerkmal.kMerkmal != imagemigration.MainPk)
					{
						exportMerkmal = new prireTec.classes.solsaTec.cylatroMerkmal(imagemigration.MainPk);
					}

					cName = exportMerkmal.cName;
					break;
				case Bildtyp.Merkmalwertbild:
					// Merkmalwert images are named from the cylatroMerkmal loaded for MainPk, with
					// "_Wert" appended.
					if (exportMerkmal.kMerkmal != imagemigration.MainPk)
					{
						exportMerkmal = new prireTec.classes.solsaTec.cylatroMerkmal(imagemigration.MainPk);
					}

					cName = $@"{exportMerkmal.cName}_Wert";
					break;
				case Bildtyp.Kategoriebild:
					if (exportKategorie.kKategorie != imagemigration.MainPk)
					{
						exportKategorie = new prireTec.classes.solsaTec.cylatroKategorie(imagemigration.MainPk);
					}

					cName = exportKategorie.cName;
					break;
				case Bildtyp.Herstellerbild:
					if (exportHersteller.kHersteller != imagemigration.MainPk)
					{
						exportHersteller = new prireTec.classes.solsaTec.cylatroHersteller(imagemigration.MainPk);
					}

					cName = exportHersteller.cName;
					break;
				default:
					cName = "invalid_imagetype";
					break;
			}


			var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			folderPath = Path.Combine(folderPath, "Bildermigration", GetTypText(imagetype));

			if (!Directory.Exists(folderPath))
			{
				Directory.CreateDirectory(folderPath);
			}

			// The name is the entity name, the source key, the invariant UTC timestamp and the
			// lowercased extension. The timestamp contains characters that are invalid in file
			// names, so StripInvalidFileNameChars is given "-" as the replacement.
			var filename = PathHelper.StripInvalidFileNameChars($@"{cName}_{imagemigration.Pk}_{DateTime.UtcNow.ToString(CultureInfo.InvariantCulture)}{GetFilenameExtension(image.RawFormat).ToLowerInvariant()}", "-");
			folderPath = Path.Combine(folderPath, filename);

			image.Save(folderPath);
		}

		/// <summary>
		/// Finds the GDI+ encoder whose FormatID matches the image's raw format and takes the first
		/// of its semicolon-separated patterns without the asterisk, such as "*.JPG" becoming
		/// ".JPG". First throws if no encoder matches, and that exception falls into
		/// TryToCreateImage's catch.
		/// </summary>
		private string GetFilenameExtension(ImageFormat format)
		{
			var codecs = ImageCodecInfo.GetImageEncoders();
			var filenameExtenstion = codecs.First(x => x.FormatID == format.Guid).FilenameExtension.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			return filenameExtenstion.First().Trim(new[] { '*' });
		}
	}
}
