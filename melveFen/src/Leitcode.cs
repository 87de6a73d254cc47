using System.Configuration;
using CYLATRO.Wawi.Leitcode.Core;
using CYLATRO.Wawi.Leitcode.Core.Data.Settings;

namespace melveFen
{
    /// <summary>
    /// The program's address check against the Leitcode street directory, the DAT file that the setting
    /// <c>LeitcodeDatei</c> (appSettings) names.
    /// </summary>
    public static class Leitcode
    {
        private static LeitcodeService _leitcodeService;

        public static LeitcodeService LeitcodeService
        {
            get => _leitcodeService ??= new LeitcodeService(ConfigurationManager.AppSettings["LeitcodeDatei"], new ImportSettings());
            set => _leitcodeService = value;
        }
    }
}
