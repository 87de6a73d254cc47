using System;
using System.ComponentModel;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    /// <summary>
    /// Message list view item.
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// Item id.
        /// </summary>
        public int ItemId { get; }

        /// <summary>
        /// System time of exception.
        /// </summary>
        [ListViewColumn("Datum", IsEditable = false)]
        public DateTime Zeitpunkt { get; }

        /// <summary>
        /// Severity of exception.
        /// </summary>
        [ListViewColumn("Schweregrad", IsEditable = false)]
        public Severity Severity { get; }

        /// <summary>
        /// Error code.
        /// </summary>
        [ListViewColumn("Code", IsEditable = false)]
        public string Code { get; }

        /// <summary>
        /// Detailed description of the problem (potentially HTML-encoded).
        /// </summary>
        public string LongMessage { get; }
    }

    /// <summary>
    /// Exception severity.
    /// </summary>
    public enum Severity
    {
        /// <summary>
        /// The Description text is what the list view shows, so renaming a member does not change
        /// the displayed label.
        /// </summary>
        [Description("Fehler")]
        Error,

        /// <summary>
        /// Warning follows Error, so Error has the underlying value 0 and Warning 1.
        /// </summary>
        [Description("Warnung")]
        Warning,
    }
}
