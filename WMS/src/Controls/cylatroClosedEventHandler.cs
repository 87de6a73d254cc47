namespace WMS.Controls
{
    /// <summary>
    /// Handler of <see cref="ModalUserControl.cylatroClosed"/>.
    /// </summary>
    public delegate void cylatroClosedEventHandler(cylatroClosed e);
}
