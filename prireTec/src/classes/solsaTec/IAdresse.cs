namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Felder einer Adresse, wie die Adressen eines Auftrags sie halten (der Gutscheinauftrag kopiert sie von Adresse zu Adresse).
    /// </summary>
    public interface IAdresse
    {
        string cFirma { get; set; }

        string cAnrede { get; set; }

        string cTitel { get; set; }

        string cVorname { get; set; }

        string cName { get; set; }

        string cStrasse { get; set; }

        string cPLZ { get; set; }

        string cOrt { get; set; }

        string cLand { get; set; }

        string cTel { get; set; }

        string cZusatz { get; set; }

        string cAdressZusatz { get; set; }

        string cMobil { get; set; }

        string cMail { get; set; }

        string cFax { get; set; }

        string cBundesland { get; set; }

        string cISO { get; set; }
    }
}
