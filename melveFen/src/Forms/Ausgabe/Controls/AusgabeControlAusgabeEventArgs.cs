/*
 * Carries the element and the mode of one finished output to the handler; both are set in the
 * constructor and cannot change afterwards.
 */
using System;
using CYLATRO.Ausgabe.Elemente;
using prireTec.Attributes;

namespace melveFen.Forms.Ausgabe.Controls
{
    /// <summary>What an output control has put out, and how.</summary>
    public class AusgabeControlAusgabeEventArgs : EventArgs
    {
        public AusgabeControlAusgabeEventArgs(IAusgabeElement ausgabeElement, AusgabeModus modus)
        {
            AusgabeElement = ausgabeElement;
            Modus = modus;
        }

        public IAusgabeElement AusgabeElement { get; }

        public AusgabeModus Modus { get; }
    }
}
