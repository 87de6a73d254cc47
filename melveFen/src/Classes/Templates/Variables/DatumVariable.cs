/*
 * Exposes, under the display name "Datum", the current time and the time this object was created.
 */
using System;
using System.ComponentModel;

namespace melveFen.Classes.Templates.Variables
{
    [DisplayName("Datum")]
    class DatumVariable
    {
        [Description("Das aktuelle Datum / Uhrzeit")]
        public DateTime Jetzt { get { return DateTime.Now; } }


        [Description("Das Datum / Uhrzeit an dem der Vorgang gestartet wurde.")]
        public DateTime Gestartet { get; private set; }


        public DatumVariable()
        {
            // Gestartet is taken once, at construction, while Jetzt reads the clock on every
            // access.
            Gestartet = Jetzt;
        }
    }
}
