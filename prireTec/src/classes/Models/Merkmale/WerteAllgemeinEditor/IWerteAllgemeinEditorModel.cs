namespace prireTec.classes.Models.Merkmale.WerteAllgemeinEditor
{
    /// <summary>
    /// Die allgemeinen Texte eines Merkmalwerts (tMerkmalWertSprache) in der Sprache <see cref="SprachePK"/>.
    /// </summary>
    public interface IWerteAllgemeinEditorModel
    {
        /// <summary>Die Sprache, deren Texte <see cref="Wert"/> und <see cref="Beschreibung"/> lesen und schreiben.</summary>
        int SprachePK { get; set; }

        string Wert { get; set; }

        string Beschreibung { get; set; }
    }
}
