using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten
{
    /// <summary>
    /// The folders of the statistics' templates, from dbo.tStatistikVorlageOrdner.
    /// </summary>
    public sealed class EigeneOrdnerVerwaltung
    {
        public static EigeneOrdnerVerwaltung Instance { get; } = new EigeneOrdnerVerwaltung();

        public List<cylatroStatistikbenutzerordner> GetOrdner()
        {
            return DB.getDataRows("SELECT kStatistikVorlageOrdner, kOberordner, cName FROM dbo.tStatistikVorlageOrdner ORDER BY cName")
                .Rows.Cast<DataRow>()
                .Select(zeile => new cylatroStatistikbenutzerordner
                {
                    kStatistikBenutzerordner = (int)zeile["kStatistikVorlageOrdner"],
                    kStatistikBenutzerordnerVater = (int)zeile["kOberordner"],
                    cName = zeile["cName"].ToString()
                })
                .ToList();
        }
    }
}
