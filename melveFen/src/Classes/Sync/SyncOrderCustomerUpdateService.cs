/*
 * Updates a customer's address from an order's billing address, taking the order and the
 * connection at construction. UpdateCustomer reads the order's customer and looks up that
 * customer's address with nStandard 1 and nTyp 1. It then sets each field from the billing address
 * through GetNonEmptyValue, with the stored value as the argument, and saves once. Nothing is
 * changed when the customer key is not positive or no such address exists.
 */
using System.Data;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using lanvaFen;
using CYLATRO.Database;

namespace melveFen.Classes.Sync
{
	internal class SyncOrderCustomerUpdateService
	{
		private readonly cylatroBestellung Auftrag;

		private readonly IDbConnection Connection;

		public SyncOrderCustomerUpdateService(cylatroBestellung auftrag, IDbConnection connection)
		{
			Auftrag = auftrag;
			Connection = connection;
		}

		public void UpdateCustomer()
		{
			cylatroLvkundendatenBase kunde = Auftrag.Kunde;
			// A customer key of 0 or below stops the update before any query.
			if (kunde.kKunde <= 0)
			{
				return;
			}
			// The three filters together require the customer's key, nStandard 1 and nTyp 1. Only
			// the first match is loaded, so the customer's other addresses stay untouched.
			cylatroAdresse cylatroAdresse = Connection.Select<cylatroAdresse>().Where((cylatroAdresse a) => a.kKunde == kunde.kKunde).Where((cylatroAdresse a) => a.nStandard == 1)
				.Where((cylatroAdresse a) => a.nTyp == 1)
				.FindFirstOrDefault();
			if (!(cylatroAdresse is null))
			{
				// Each field passes its stored value to GetNonEmptyValue, so both the billing
				// value and the current value are available to decide the result.
				cylatroAdresse.cName = Auftrag.RechnungsAdresse.cName.GetNonEmptyValue(cylatroAdresse.cName);
				cylatroAdresse.cAdressZusatz = Auftrag.RechnungsAdresse.cAdressZusatz.GetNonEmptyValue(cylatroAdresse.cAdressZusatz);
				cylatroAdresse.cAnrede = Auftrag.RechnungsAdresse.cAnrede.GetNonEmptyValue(cylatroAdresse.cAnrede);
				cylatroAdresse.cBundesland = Auftrag.RechnungsAdresse.cBundesland.GetNonEmptyValue(cylatroAdresse.cBundesland);
				cylatroAdresse.cFax = Auftrag.RechnungsAdresse.cFax.GetNonEmptyValue(cylatroAdresse.cFax);
				cylatroAdresse.cFirma = Auftrag.RechnungsAdresse.cFirma.GetNonEmptyValue(cylatroAdresse.cFirma);
				cylatroAdresse.cISO = Auftrag.RechnungsAdresse.cISO.GetNonEmptyValue(cylatroAdresse.cISO);
				cylatroAdresse.cLand = Auftrag.RechnungsAdresse.cLand.GetNonEmptyValue(cylatroAdresse.cLand);
				cylatroAdresse.cMail = Auftrag.RechnungsAdresse.cMail.GetNonEmptyValue(cylatroAdresse.cMail);
				cylatroAdresse.cMobil = Auftrag.RechnungsAdresse.cMobil.GetNonEmptyValue(cylatroAdresse.cMobil);
				cylatroAdresse.cOrt = Auftrag.RechnungsAdresse.cOrt.GetNonEmptyValue(cylatroAdresse.cOrt);
				cylatroAdresse.cPLZ = Auftrag.RechnungsAdresse.cPLZ.GetNonEmptyValue(cylatroAdresse.cPLZ);
				cylatroAdresse.cPostID = Auftrag.RechnungsAdresse.cPostID.GetNonEmptyValue(cylatroAdresse.cPostID);
				cylatroAdresse.cStrasse = Auftrag.RechnungsAdresse.cStrasse.GetNonEmptyValue(cylatroAdresse.cStrasse);
				cylatroAdresse.cTel = Auftrag.RechnungsAdresse.cTel.GetNonEmptyValue(cylatroAdresse.cTel);
				cylatroAdresse.cTitel = Auftrag.RechnungsAdresse.cTitel.GetNonEmptyValue(cylatroAdresse.cTitel);
				cylatroAdresse.cVorname = Auftrag.RechnungsAdresse.cVorname.GetNonEmptyValue(cylatroAdresse.cVorname);
				cylatroAdresse.cZusatz = Auftrag.RechnungsAdresse.cZusatz.GetNonEmptyValue(cylatroAdresse.cZusatz);
				// All field changes are written with one save after the last assignment.
				cylatroAdresse.Save();
			}
		}
	}
}
