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
    }
}
