using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage einer Umlagerung (tUmlagerung): ihre Stände und deren Namen, wie die Umlagerungsübersicht sie zeigt.
    /// </summary>
    public class cylatroUmlagerungBase : cylatroObject
    {
        protected cylatroUmlagerungBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Der Stand einer Umlagerung (nStatus): 2 versandt (in das Streckenlager ausgeliefert).</summary>
        public enum UmlagerungStatus
        {
            Sent = 2,

            /// <summary>Abgeschlossen (wie spUmlagerungAbschließen sie schließt); die Zahl nennt keine Datei, gewählt nach Sent.</summary>
            geschlossen = 3
        }

        /// <summary>Die Namen der Stände.</summary>
        public static readonly Dictionary<UmlagerungStatus, string> StatusList = new Dictionary<UmlagerungStatus, string>
        {
            { UmlagerungStatus.Sent, "Versendet" },
            { UmlagerungStatus.geschlossen, "Abgeschlossen" }
        };
    }
}
