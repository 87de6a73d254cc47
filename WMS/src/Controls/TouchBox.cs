using System;

namespace WMS.Controls
{
    /// <summary>
    /// A prompt for the touch screen, queued on GlobalWMS.ShowPromptStack: what it shows, its buttons and what runs once it
    /// closes.
    /// Written from its caller (EazyShipping2_Verpacken): no file holds it.
    /// </summary>
    public class TouchBox
    {
        public ShowControl eShowControl { get; }
        public string cText { get; }
        public string cText2 { get; }
        public string cText3 { get; }
        public ButtonTypes eButtons { get; }
        public object oDaten { get; }
        public Action aNachSchliessen { get; }
        public object oTag { get; }
        public bool bEingabe { get; }

        public TouchBox(ShowControl eShowControl, string cText, string cText2, string cText3, ButtonTypes eButtons, object oDaten,
            Action aNachSchliessen, object oTag, bool bEingabe)
        {
            this.eShowControl = eShowControl;
            this.cText = cText ?? "";
            this.cText2 = cText2 ?? "";
            this.cText3 = cText3 ?? "";
            this.eButtons = eButtons;
            this.oDaten = oDaten;
            this.aNachSchliessen = aNachSchliessen;
            this.oTag = oTag;
            this.bEingabe = bEingabe;
        }

        /// <summary>
        /// The check before the box is shown. Written from its caller: no file says what it checks, so it checks nothing.
        /// </summary>
        public void XKontrolle_vor_showBox()
        {
        }
    }
}
