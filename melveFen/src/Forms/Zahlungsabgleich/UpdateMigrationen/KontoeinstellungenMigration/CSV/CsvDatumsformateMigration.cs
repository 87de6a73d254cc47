/*
 * Mirrors CsvDatumsformate for settings migration, with identical members, order and Description
 * patterns.
 */
using System.ComponentModel;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV
{
    enum CsvDatumsformateMigration
    {
        /// <summary>
        /// Blocks of four: year-first with dashes, day-first with dots, then both without
        /// separators. The blocks are four-digit year, then with time, then two-digit year, then
        /// two-digit year with time.
        /// </summary>
        [Description("JJJJ-MM-TT")] DatumYYYYMMDD,
        [Description("TT.MM.JJJJ")] DatumDDMMYYYY,
        [Description("JJJJMMTT")] DatumYYYYMMDD2,
        [Description("TTMMJJJJ")] DatumDDMMYYYY2,

        [Description("JJJJ-MM-TT HH:mm:ss")] DatumYYYYMMDDhhmmss,
        [Description("TT.MM.JJJJ HH:mm:ss")] DatumDDMMYYYYhhmmss,
        [Description("JJJJMMTT HH:mm:ss")] DatumYYYYMMDD2hhmmss,
        [Description("TTMMJJJJ HH:mm:ss")] DatumDDMMYYYY2hhmmss,

        [Description("JJ-MM-TT")] DatumYYMMDD,
        [Description("TT.MM.JJ")] DatumDDMMYY,
        [Description("JJMMTT")] DatumYYMMDD2,
        [Description("TTMMJJ")] DatumDDMMYY2,

        [Description("JJ-MM-TT HH:mm:ss")] DatumYYMMDDhhmmss,
        [Description("TT.MM.JJ HH:mm:ss")] DatumDDMMYYhhmmss,
        [Description("JJMMTT HH:mm:ss")] DatumYYMMDD2hhmmss,
        [Description("TTMMJJ HH:mm:ss")] DatumDDMMYY2hhmmss,

        /// <summary>
        /// The only pattern with single letters for day and month.
        /// </summary>
        [Description("T.M.JJJJ")] DatumDMYYYY
    }
}
