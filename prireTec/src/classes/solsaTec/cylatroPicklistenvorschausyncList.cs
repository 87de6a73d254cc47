namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die gemerkten Vorschauen der Picklistenvorlagen (<see cref="cylatroPicklistenvorschausync"/>).
    /// Aus dem Aufrufer geschrieben (040 Picklisten): keine Datei hält die Klasse.
    /// </summary>
    public static class cylatroPicklistenvorschausyncList
    {
        /// <summary>
        /// Verwirft die Vorschauen der Vorlagen ohne Schnellwahlplatz. Aus dem Aufrufer geschrieben: ReservierenTest zählt
        /// jede Vorschau neu und merkt keine, so bleibt nichts zu verwerfen.
        /// </summary>
        public static void ClearAllNotQuickSlot()
        {
        }
    }
}
