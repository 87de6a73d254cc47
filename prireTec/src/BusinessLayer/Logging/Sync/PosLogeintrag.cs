using System.ComponentModel.DataAnnotations.Schema;

namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// An entry of a POS sync session: besides the common values the page size (limit) of the call and its JSON content.
    /// </summary>
    public class PosLogeintrag : SyncLogeintrag
    {
        [Column("nLimit")]
        public int Limit { get; set; }

        /// <summary>The extended content, which the POS sync writes as JSON.</summary>
        public string Json => ExtendedMessage;
    }
}
