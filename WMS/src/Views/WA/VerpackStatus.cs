namespace WMS.Views.WA
{
    /// <summary>
    /// How far a row of the packing list is packed (BestellungsPackItem.vVerpackStatus), in the order the packing view sorts
    /// it when packed articles go to the bottom (istWAVerpackteArtikelNachUnten).
    /// Written from its caller (EazyShipping2.Packliste's sort): no file holds it; DivParcel, which that sort puts last, is set by no file.
    /// </summary>
    public enum VerpackStatus
    {
        Offen,
        TeilweiseGepackt,
        Gepackt,
        DivParcel
    }
}
