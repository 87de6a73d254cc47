using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten
{
    /// <summary>
    /// The folders of the statistics' templates, from dbo.tStatistikbenutzerordner (the old statistics keep theirs apart, in
    /// tStatistikVorlageOrdner).
    /// </summary>
    public sealed class EigeneOrdnerVerwaltung
    {
        public static EigeneOrdnerVerwaltung Instance { get; } = new EigeneOrdnerVerwaltung();

        public List<cylatroStatistikbenutzerordner> GetOrdner()
        {
            return DB.getDataRows("SELECT kStatistikBenutzerordner, kStatistikBenutzerordnerVater, cName FROM dbo.tStatistikbenutzerordner ORDER BY cName")
                .Rows.Cast<DataRow>()
                .Select(zeile => new cylatroStatistikbenutzerordner
                {
                    kStatistikBenutzerordner = (int)zeile["kStatistikBenutzerordner"],
                    kStatistikBenutzerordnerVater = (int)zeile["kStatistikBenutzerordnerVater"],
                    cName = zeile["cName"].ToString()
                })
                .ToList();
        }

        /// <summary>Creates a folder with the name below the parent folder (none: the top folder) and returns it with its key.</summary>
        public cylatroStatistikbenutzerordner AddNeuenOrdner(string name, cylatroStatistikbenutzerordner vater)
        {
            var ordner = new cylatroStatistikbenutzerordner { kStatistikBenutzerordnerVater = vater?.kStatistikBenutzerordner ?? 0, cName = name };
            ordner.kStatistikBenutzerordner = DB.getScalar<int>(
                "INSERT INTO dbo.tStatistikbenutzerordner (kStatistikBenutzerordnerVater, cName) VALUES (@kStatistikBenutzerordnerVater, @cName); SELECT CAST(SCOPE_IDENTITY() AS INT)",
                new pelriTix("@kStatistikBenutzerordnerVater", ordner.kStatistikBenutzerordnerVater), new pelriTix("@cName", ordner.cName));
            return ordner;
        }

        /// <summary>Stores the folder's name and parent folder.</summary>
        public void Save(cylatroStatistikbenutzerordner ordner)
        {
            DB.executeCommandSQL(
                "UPDATE dbo.tStatistikbenutzerordner SET kStatistikBenutzerordnerVater = @kStatistikBenutzerordnerVater, cName = @cName WHERE kStatistikBenutzerordner = @kStatistikBenutzerordner",
                new pelriTix("@kStatistikBenutzerordner", ordner.kStatistikBenutzerordner),
                new pelriTix("@kStatistikBenutzerordnerVater", ordner.kStatistikBenutzerordnerVater),
                new pelriTix("@cName", ordner.cName));
        }

        /// <summary>Deletes the folder; its templates keep their folder's key, so the template manager shows them as in no folder that exists.</summary>
        public void Delete(cylatroStatistikbenutzerordner ordner)
        {
            DB.executeCommandSQL("DELETE FROM dbo.tStatistikbenutzerordner WHERE kStatistikBenutzerordner = @kStatistikBenutzerordner",
                new pelriTix("@kStatistikBenutzerordner", ordner.kStatistikBenutzerordner));
        }
    }
}
