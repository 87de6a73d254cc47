namespace WMS.Controls
{
    /// <summary>
    /// Handler of the bin dialogs' closed event (cylatroLagerplatz, WarenlagerplatzAnlegen).
    /// </summary>
    public delegate void cylatroLagerplatzClosedEventHandler(cylatroLagerplatzClosed e);
}
