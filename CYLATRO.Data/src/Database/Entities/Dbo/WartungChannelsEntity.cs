using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Dbo
{
    /// <summary>
    /// A maintenance channel of the installation (dbo.tWartungChannels, the table named after the entity as its
    /// neighbours are), as the usage data of the installed version count them; no caller reads a column of it.
    /// </summary>
    [Table("tWartungChannels", Schema = "dbo")]
    public class WartungChannelsEntity
    {
    }
}
