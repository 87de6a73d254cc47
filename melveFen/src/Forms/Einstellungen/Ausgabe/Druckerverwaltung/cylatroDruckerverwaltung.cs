/*
 * Holds a cylatroBenutzer and a computer name, both fixed at construction, plus two collections:
 * one of cylatroFormulardruckeinstellung and one of cylatroFormularfaxeinstellung. Either
 * collection can be replaced through its setter.
 */
using System.Reflection.Emit;


using System.Windows.Forms;
using System.Drawing.Printing;

using System.Security.Permissions;
using prireTec;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using Microsoft.CSharp;
using Newtonsoft.Json.Linq;

namespace melveFen.Forms.Einstellungen.Ausgabe.Druckerverwaltung {
	public class cylatroDruckerverwaltung : cylatroObject {
		private readonly cylatroBenutzer _benutzer;
		private brireRix<cylatroFormulardruckeinstellung> _formularDruckeinstellungen;
		private brireRix<cylatroFormularfaxeinstellung> _formularFaxeinstellungen;
		private readonly string _rechnername;

		/// <summary>
		/// This constructor leaves Benutzer and Rechnername null. Both fields are readonly, so they
		/// cannot be filled in later.
		/// </summary>
		public cylatroDruckerverwaltung()
		{
		}
		public cylatroDruckerverwaltung(cylatroBenutzer oBenutzer, string cRechnername)
		{
			_benutzer = oBenutzer;
			_rechnername = cRechnername;
		}

		/// <summary>
		/// The getter creates an empty brireRix on first read, so it never returns null. Assigning
		/// null makes the next read create a fresh empty collection.
		/// </summary>
		public brireRix<cylatroFormulardruckeinstellung> FormularDruckeinstellungen {
			get { return _formularDruckeinstellungen ?? (_formularDruckeinstellungen = new brireRix<cylatroFormulardruckeinstellung>()); }
			set { _formularDruckeinstellungen = value; }
		}

		public brireRix<cylatroFormularfaxeinstellung> FormularFaxeinstellungen {
			get { return _formularFaxeinstellungen ?? (_formularFaxeinstellungen = new brireRix<cylatroFormularfaxeinstellung>()); }
			set { _formularFaxeinstellungen = value; }
		}

		public cylatroBenutzer Benutzer => _benutzer;

		public string Rechnername => _rechnername;
	}
}
