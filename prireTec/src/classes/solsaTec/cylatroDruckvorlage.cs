namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tDruckvorlage: für welchen Belegtyp (kFormType), welche Ausgabe (nAusgabe), Firma, Sprache und
    /// Kundengruppe (0 heißt alle) eine List &amp; Label-Vorlage (kLLVorlage) gilt.
    /// </summary>
    public class cylatroDruckvorlage : cylatroObject
    {
        /// <summary>
        /// Die Belegtypen der Vorlagen (tLLVorlage.nTyp, tDruckvorlage.kFormType). Auftrag (3), Lieferschein (7) und
        /// Lagerplatz (320) nennt der Code selbst, die übrigen Werte sind gewählt.
        /// </summary>
        public enum VorlagenTypen
        {
            Undefiniert = -1,
            Keine = 0,
            Angebot = 1,
            Rechnung = 2,
            Auftrag = 3,
            Gutschrift = 4,
            Mahnung = 5,
            Versandetikett = 6,
            Lieferschein = 7,
            Artikel = 8,
            Bestellung = 9,
            BestellungErinnerung = 10,
            Preisanfrage = 11,
            Wareneingang = 12,
            Packliste = 13,
            Picklist = 14,
            Versandschein = 15,
            LieferantenBestellung = 16,
            LieferantenBestellungPreisAnfrage = 17,
            Rueckstandserinnerung = 18,
            RueckstandserinnerungRechnung = 19,
            Zahlungserinnerung = 20,
            LagerPackliste = 21,
            Liefetikett = 22,
            Inventurdifferenzliste = 23,
            FulfillmentAuftrag = 24,
            eGutschrift = 25,
            Kundendetails = 26,
            Lagerplatz = 320,
            ObjectPrinterRechnung = 0x1001
        }

        /// <summary>Die Ausgabe, für die eine Vorlage gilt (tDruckvorlage.nAusgabe; 0 gilt für alle).</summary>
        public enum Ausgabemedien
        {
            Alle = 0,
            Drucker = 1,
            PDF = 2,
            EMail = 3
        }

        public cylatroDruckvorlage()
            : base("tDruckvorlage", "kDruckvorlage")
        {
        }

        public int kDruckvorlage
        {
            get { return getInt("kDruckvorlage"); }
            set { set("kDruckvorlage", value); }
        }

        public int kLLVorlage
        {
            get { return getInt("kLLVorlage"); }
            set { set("kLLVorlage", value); }
        }

        public VorlagenTypen kFormType
        {
            get { return (VorlagenTypen)getInt("kFormType"); }
            set { set("kFormType", (int)value); }
        }

        public Ausgabemedien nAusgabe
        {
            get { return (Ausgabemedien)getInt("nAusgabe"); }
            set { set("nAusgabe", (int)value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die List &amp; Label-Vorlage dieser Druckvorlage.</summary>
        public cylatroLlvorlage LLVorlage => new cylatroLlvorlage(kLLVorlage);
    }
}
