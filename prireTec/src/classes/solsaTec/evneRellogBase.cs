/*
 * Maps one row of tWorkflowLog to typed properties, each of which reads or writes its column by
 * name through the base record's accessors. The constructor names the table and its key column.
 * The level is stored as an integer in nTyp and cast to and from LogLevel, and the run identifier
 * is stored as text and parsed back into a Guid.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWorkflowLog: was eine Aktion eines Workflows an einem Objekt tat.
    /// </summary>
    public class evneRellogBase : cylatroObject
    {
        /// <summary>Die Stufe eines Protokolleintrags (nTyp).</summary>
        public enum LogLevel
        {
            /// <summary>
            /// These numbers are what nTyp stores, so renumbering a member changes how rows already
            /// written are read.
            /// </summary>
            DEBUG = 0,
            Info = 1,
            Warning = 2,
            Error = 3
        }

        /// <summary>
        /// Passes the table name and kWorkflowLog as its key column to the base record.
        /// </summary>
        public evneRellogBase()
            : base("tWorkflowLog", "kWorkflowLog")
        {
        }

        public int kWorkflowLog
        {
            get { return getInt("kWorkflowLog"); }
            set { set("kWorkflowLog", value); }
        }

        public int kWorkflow
        {
            get { return getInt("kWorkflow"); }
            set { set("kWorkflow", value); }
        }

        public int kWorkflowAktion
        {
            get { return getInt("kWorkflowAktion"); }
            set { set("kWorkflowAktion", value); }
        }

        public int kObjektPk
        {
            get { return getInt("kObjektPk"); }
            set { set("kObjektPk", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public DateTime dDatum
        {
            get { return getDate("dDatum"); }
            set { set("dDatum", value); }
        }

        public string cLog
        {
            get { return get("cLog", true); }
            set { set("cLog", value); }
        }

        public string cArbeitsplatz
        {
            get { return get("cArbeitsplatz", true); }
            set { set("cArbeitsplatz", value); }
        }

        /// <summary>Was am Objekt angezeigt wird (z. B. die Auftragsnummer).</summary>
        public string cObjectId
        {
            get { return get("cObjectId", true); }
            set { set("cObjectId", value); }
        }

        public LogLevel nTyp
        {
            // The cast does no range check, so a stored 7 comes back as (LogLevel)7, which matches
            // no named member.
            get { return (LogLevel)getInt("nTyp"); }
            set { set("nTyp", (int)value); }
        }

        /// <summary>Die Kennung des Laufs, zu dem der Eintrag gehört.</summary>
        public Guid uniqueId
        {
            // Text that does not parse as a Guid yields Guid.Empty instead of an exception.
            get { return Guid.TryParse(get("uniqueId", true), out Guid gLauf) ? gLauf : Guid.Empty; }
            // ToString writes the hyphenated 36-character form, which the TryParse in the getter
            // reads back.
            set { set("uniqueId", value.ToString()); }
        }
    }
}
