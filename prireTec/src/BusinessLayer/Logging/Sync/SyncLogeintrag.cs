using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;

namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// One entry of a sync session's log (Sync.tLogeintrag for the POS, DBES and connector sessions, SCX.tLogeintrag for the
    /// SCX sessions): when (UTC), how severe, which call of the sync wrote it, for which shop, its message and its extended
    /// content (a JSON text or a longer message).
    /// </summary>
    public class SyncLogeintrag
    {
        [Column("kLogeintrag")]
        public int Id { get; set; }

        [Column("kLogsitzung")]
        public int SitzungId { get; set; }

        /// <summary>UTC.</summary>
        [Column("dZeitpunkt")]
        public DateTime Zeitpunkt { get; set; }

        [Column("nSchweregrad")]
        public LogeintragSchweregrad Schweregrad { get; set; }

        [Column("nQuelle")]
        public SyncCallType CallType { get; set; }

        [Column("kShop")]
        public int ShopId { get; set; }

        [Column("cMeldung")]
        public string Meldung { get; set; }

        [Column("nErweiterterInhalt")]
        public SyncErweiterterInhaltTyp Inhalt { get; set; }

        [Column("cErweiterteMeldung")]
        public string ExtendedMessage { get; set; }
    }
}
