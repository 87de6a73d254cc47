using System.Collections.Generic;
using CYLATRO.Database.Entities.Dbo;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.UsageData.Core.Contracts.Domain
{
    /// <summary>
    /// The usage data of the installed version: the maintenance channels and the settings of the database, as read.
    /// </summary>
    public class UsageDataVersion
    {
        public UsageDataVersion(IList<WartungChannelsEntity> channels, IList<cylatroOptions> settings)
        {
            Channels = channels;
            Settings = settings;
        }

        public IList<WartungChannelsEntity> Channels { get; }

        public IList<cylatroOptions> Settings { get; }
    }
}
