/*
 * Chooses whether an import always creates or only creates when missing.
 */
namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    public enum StandardvorlagenImportMode
    {
        CreateNew = 0,
        CreateIfNotExist = 1
    }
}
