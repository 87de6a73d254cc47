/*
 * Re-checks Amazon VCS invoices and rewrites each one's customer, platform and tax setting in the
 * database. Run loads the users that have VCS settings and stops early when there are none or the
 * VCS type is Disabled or SellerCentral. Otherwise it walks the matching invoice keys in batches,
 * and for each batch runs one query each for the invoice rows, the VCS master data and the
 * customer assignments. It then resolves, per invoice, the user, the country data and the
 * assignment. Invoices with an assignment get a tax type from Steuerermittlung and are updated.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.Update.Interface;
using prireTec.DbaLayer.Amazon;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Steuern;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	public class AmazonVCSOrderFixer : IPostVersionedUpdateTask
	{
		public int Sort => 0;

		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			updateProgress.Titel = "Amazon invoices are self-checked by using company default master data / Amazon rechnungen werden DBSeitig geprüft";
			updateProgress.SetProgress(0.0, null, 100.0);
			using (var db = new DatabaseConnection(DbConnectionManager.Current.GetDbConnection(), true))
			{
				// The LEFT JOIN keeps settings rows without a matching company, so cFirmaLand can
				// be null for such users.
				IList<VcsUser> users = db.Query<VcsUser>("SELECT S.kUser, S.kFirma, F.cLandISO FROM tAmazonVCSSettings S LEFT JOIN dbo.tFirma F ON F.kFirma = S.kFirma");
				if (!users.Any() || GlobalOptions.VCSTyp == VcsTyp.Disabled || GlobalOptions.VCSTyp == VcsTyp.SellerCentral)
				{
					return;
				}
				// Invoice keys are taken in sets of 400, and each set drives its own round of
				// queries, which keeps the IN lists short.
				foreach (List<int> keys in db
					.Query<RechnungKey>(RechnungenKeysSQL)
					.Select(a => a.kRechnung)
					.InSetsOf(400))
				{
					IList<RechnungMitKey> rechnungenMitKeys = LadeRechnungenMitKeys(db, keys);
					IEnumerable<string> aliasKeys = rechnungenMitKeys.Select(item => item.cExterneAuftragsnummer);
					IEnumerable<string> rechnungsNrKeyList = rechnungenMitKeys.Select(item => item.cRechnungsNr);

					// The two parameter lists use different prefixes (@key0, @key1… and
					// @rechnungskey0…), so they can be concatenated into one query without name
					// clashes.
					IEnumerable<IDbValue> aliasKeysQueryParams = aliasKeys.Select((item, counter) => DbValue.Create(
						$"@key{counter}",
						item,
						DbType.String));
					IEnumerable<IDbValue> rechnungsNrKeyListQueryParams = rechnungsNrKeyList.Select((item, counter) => DbValue.Create(
						$"@rechnungskey{counter}",
						item,
						DbType.String));

					//Stammdaten der Amazon Rechnungsposition Daten über die min ordernr abfragen, um größe zu reduzieren
					IList<AmazonVcsStammdaten> allAmazonVcsStammdaten = db.Query<AmazonVcsStammdaten>(
						"SELECT ShipFromCountry, ShipToCountry, InvoiceCountry, BuyerTaxRegistration, kUser, OrderID, VATInvoiceNumber FROM Amazon.tAmazonVCSStammdaten where OrderID IN (" +
						string.Join(",", aliasKeysQueryParams.Select(item => item.ParameterName)) +
						") AND VATInvoiceNumber IN (" +
						string.Join(",", rechnungsNrKeyListQueryParams.Select(item => item.ParameterName)) +
						")",
						aliasKeysQueryParams.Concat(rechnungsNrKeyListQueryParams),
						timeout: 7200);

					// Kunde soll nur aktualisiert werden, wenn bisher kein Kunde mit eindeutiger UST. ID zugeordnet ist
					// Im Falle eines Gastauftrages soll geschaut werden, ob der Kunde anhand der Ust.Id ein existierender Kunde ist und dann dem Auftrag zugeordnet
					IList<Kundenzuordnung> maxKundenzuordnungen = db.Query<Kundenzuordnung>(
						"Select ast.kKunde, ast.kPlattform, k.cUSTID, ast.kUser, rk.cExterneAuftragsnummer from Amazon.tAmazonVCSStammdaten ast left join tKunde k ON ast.kKunde = k.kKunde COLLATE DATABASE_DEFAULT JOIN Amazon.tAmazonRechnungsposition rk on rk.kUser = ast.kUser AND rk.cKeysamazon COLLATE DATABASE_DEFAULT = ast.OrderId COLLATE DATABASE_DEFAULT   where OrderId IN (" +
						string.Join(",", aliasKeysQueryParams.Select(item => item.ParameterName)) +
						") group by rk.cExterneAuftragsnummer, ast.kKunde, ast.kPlattform, k.cUSTID, ast.kUser",
						aliasKeysQueryParams,
						timeout: 7200);

					foreach (var rechnung in rechnungenMitKeys)
					{
						//volle Userkeys können teilweise nicht gesetzt werden, weil bei diesen die rechnung auch nach einem Userschlüssel aufgelöst wird und wenn am Anfang nicht alle Userkeys gesetzt werden war kein direkter Zugriff darauf mehr möglic, daher Zuweisung mit Hilfe der Rechnungskeys.
						var user = users.FirstOrDefault(u => u.kUser == rechnung.kUser) ?? (users.Count == 1 ? users.First() : null);
						if (user != null)
						{
							AmazonVcsStammdaten vatAmazonDaten = new AmazonVcsStammdaten();
							// For nTyp 0 the country data comes from the VCS master data. It is
							// matched on user, invoice number and the first 19 characters of the
							// external order number, all case-insensitive. Substring throws
							// ArgumentOutOfRangeException if the order number is shorter than 19
							// characters.
							if (rechnung.nTyp == 0)
							{
								vatAmazonDaten = allAmazonVcsStammdaten.FirstOrDefault(item =>
									item.kUser == user.kUser
									&& item.OrderID.Equals(rechnung.cExterneAuftragsnummer.Substring(0, 19),
										System.StringComparison.InvariantCultureIgnoreCase)
									&& item.VATInvoiceNumber.Equals(rechnung.cRechnungsNr,
										System.StringComparison.InvariantCultureIgnoreCase));
								if (vatAmazonDaten == null)
								{
									continue;
								}

								// A missing ship-from country falls back to the country of the
								// user's company.
								if (string.IsNullOrEmpty(vatAmazonDaten.ShipFromCountry))
								{
									vatAmazonDaten.ShipFromCountry = user.cFirmaLand;
								}

								// A missing invoice country is taken to be the ship-to country.
								if (string.IsNullOrEmpty(vatAmazonDaten.InvoiceCountry))
								{
									vatAmazonDaten.InvoiceCountry = vatAmazonDaten.ShipToCountry;
								}
							}
							else
							{
								// For other nTyp values the countries and VAT ID come from the
								// invoice row itself rather than the master data.
								vatAmazonDaten.ShipFromCountry = rechnung.cVersandland;
								vatAmazonDaten.ShipToCountry = rechnung.cLieferadresseLand;
								vatAmazonDaten.InvoiceCountry = rechnung.cRechnungsadresseLand;
								vatAmazonDaten.BuyerTaxRegistration = rechnung.cUstId;
							}

							// Only invoices whose external order number and user have an
							// assignment row go on to the updates below; the rest are left
							// untouched.
							var dbKundenzuordnung = maxKundenzuordnungen.FirstOrDefault(item => item.cExterneAuftragsnummer.Equals(rechnung.cExterneAuftragsnummer, System.StringComparison.InvariantCultureIgnoreCase) && item.kUser == user.kUser);

							if (dbKundenzuordnung != null)
							{
								if (!string.IsNullOrEmpty(vatAmazonDaten.BuyerTaxRegistration))
								{
									// Every master-data row with this buyer VAT ID gets the
									// smallest active, non-guest customer key with that VAT ID,
									// and the smallest platform key among those customers, or 0
									// when none exists.
									db.ExecuteNonQuery("UPDATE dbo.tAmazonVCSStammdaten SET kKunde = ISNULL((SELECT MIN(kKunde) from tKunde where cUSTID = @USTID and cAktiv='Y' AND cGast = 'N'),0),kPlattform = ISNULL((SELECT MIN(kPlattform) from tKunde where cUSTID = @USTID and cAktiv='Y' AND cGast = 'N'),0)  where BuyerTaxRegistration = @USTID", new
									{
										USTID = vatAmazonDaten.BuyerTaxRegistration,
										kKunde = dbKundenzuordnung.kKunde,
										nAktualisiert = 1
									},
									timeout: 7200);
								}

								// The invoice is rewritten for nTyp 1 invoices, and for other
								// invoices only when their customer or platform differs from the
								// assignment.
								if (rechnung.nTyp == 1 || rechnung.kKunde != dbKundenzuordnung.kKunde || rechnung.kPlattform != dbKundenzuordnung.nPlatform)
								{
									if (string.IsNullOrEmpty(vatAmazonDaten.BuyerTaxRegistration))
									{
										// With no VAT ID in the country data, the VAT ID stored on
										// the assigned customer is used for tax determination.
										vatAmazonDaten.BuyerTaxRegistration = new cylatroKunde(dbKundenzuordnung.kKunde).cUSTID;
									}

									var Steuerermittlung = new Steuerermittlung(new SteuerermittlungParameter()
									{
										FirmaKey = new FirmaKey(user.kFirma),
										VersandlandIso = vatAmazonDaten.ShipFromCountry,
										KundeUstId = vatAmazonDaten.BuyerTaxRegistration,
										RechnungslandIso = vatAmazonDaten.InvoiceCountry,
										LieferlandIso = vatAmazonDaten.ShipToCountry
									});

									// The customer key is only replaced when the assignment's key
									// is positive. For example, an assignment key of 0 and an
									// invoice key of 55 keep 55, while the platform is always
									// overwritten.
									db.ExecuteNonQuery(
										"UPDATE tRechnung SET kKunde = @kKunde,kPlattform = @kPlattform,nSteuereinstellung = @nSteuereinstellung WHERE kRechnung = @kRechnung",
										new
										{
											kRechnung = rechnung.kRechnung,
											kKunde = dbKundenzuordnung.kKunde > 0 ? dbKundenzuordnung.kKunde : rechnung.kKunde,
											kPlattform = dbKundenzuordnung.nPlatform,
											nSteuereinstellung = (int)Steuerermittlung.GetSteuertyp()
										},
										timeout: 7200);
								}
							}
						}
					}
				}
			}

			updateProgress.SetProgress(100.0, null, 100.0);
		}

		/// <summary>
		/// Joins invoices to Amazon invoice positions where cUmsaetze equals either position key,
		/// limited to positions with kBestellung 0 and users that have VCS settings. An invoice
		/// appears once for every matching position row. The integer keys are written straight into
		/// the IN list.
		/// </summary>
		private static IList<RechnungMitKey> LadeRechnungenMitKeys(DatabaseConnection db, List<int> keys)
		{
			return db.Query<RechnungMitKey>(
				"SELECT kRechnung, RK.kUser, nTyp, cExterneAuftragsnummer, cVersandlandISO, R.cLieferland, R.cRechnungsland, R.kKunde, R.kPlattform, R.nSteuereinstellung, cRechnungsnr, cUstId FROM Rechnung.tRechnung R JOIN Amazon.tAmazonRechnungsposition RK ON R.cUmsaetze = RK.cKeysamazon OR R.cUmsaetze = RK.cKeysrechnung WHERE RK.kBestellung = @kBestellung AND RK.kUser IN (SELECT kUser from Amazon.tAmazonVCSSettings) AND R.kRechnung IN (" + string.Join(",", keys) + ")",
				new
				{
					kBestellung = 0,
					nTyp = 1
				},
				timeout: 7200);
		}

		/// <summary>
		/// Grouping by kRechnung returns each invoice key once even when several positions match
		/// it.
		/// </summary>
		private static string RechnungenKeysSQL => "select kRechnung from Rechnung.tRechnung R join Amazon.tAmazonrechnungsposition RK on R.cUmsaetze = RK.cKeysAmazon OR R.cUmsaetze = RK.cKeysrechnung AND RK.kBestellung = 0 group by kRechnung";

		public System.Version StartVersion => new System.Version(1, 5, 51, 0);

		#region Model

		/// <summary>
		/// Country codes and buyer VAT registration that feed Steuerermittlung. For invoices with
		/// nTyp other than 0, an instance is filled from the invoice row instead of being loaded.
		/// </summary>
		private class AmazonVcsStammdaten
		{
			[Column("ShipFromCountry")]
			public string ShipFromCountry { get; set; }

			[Column("ShipToCountry")]
			public string ShipToCountry { get; set; }

			[Column("InvoiceCountry")]
			public string InvoiceCountry { get; set; }

			[Column("BuyerTaxRegistration")]
			public string BuyerTaxRegistration { get; set; }

			[Column("kUser")]
			public int kUser { get; set; }

			[Column("OrderID")]
			public string OrderID { get; set; }

			[Column("VATInvoiceNumber")]
			public string VATInvoiceNumber { get; set; }
		}

		/// <summary>
		/// Settings user joined with its company. cFirmaLand is read from the company's cLandISO
		/// column.
		/// </summary>
		private class VcsUser
		{
			[Column("kUser")]
			public int kUser { get; set; }

			[Column("kFirma")]
			public int kFirma { get; set; }

			[Column("cLandISO")]
			public string cFirmaLand { get; set; }
		}

		/// <summary>
		/// Invoice row joined with its Amazon position. Several properties carry names that differ
		/// from their columns, for example cLieferadresseLand reads cLieferland.
		/// </summary>
		private class RechnungMitKey
		{
			[Column("kRechnung")]
			public int kRechnung { get; set; }

			[Column("kUser")]
			public int kUser { get; set; }

			[Column("nTyp")]
			public int nTyp { get; set; }

			[Column("cExterneAuftragsnummer")]
			public string cExterneAuftragsnummer { get; set; }

			[Column("cVersandlandISO")]
			public string cVersandland { get; set; }

			[Column("cLieferland")]
			public string cLieferadresseLand { get; set; }

			[Column("cRechnungsland")]
			public string cRechnungsadresseLand { get; set; }

			[Column("kKunde")]
			public int kKunde { get; set; }

			[Column("kPlattform")]
			public int kPlattform { get; set; }

			[Column("nSteuereinstellung")]
			public int nSteuereinstellung { get; set; }

			[Column("cRechnungsnr")]
			public string cRechnungsNr { get; set; }

			[Column("cUstId")]
			public string cUstId { get; set; }
		}

		/// <summary>
		/// Customer assignment per external order number and user. nPlatform holds the kPlattform
		/// column.
		/// </summary>
		private class Kundenzuordnung
		{
			[Column("kKunde")]
			public int kKunde { get; set; }

			[Column("kPlattform")]
			public int nPlatform { get; set; }

			[Column("cUSTID")]
			public string cUSTID { get; set; }

			[Column("kUser")]
			public int kUser { get; set; }

			[Column("cExterneAuftragsnummer")]
			public string cExterneAuftragsnummer { get; set; }
		}

		/// <summary>
		/// Single-column row used only to collect the invoice keys for batching.
		/// </summary>
		private class RechnungKey
		{
			[Column("kRechnung")]
			public int kRechnung { get; set; }
		}
		#endregion
	}
}
