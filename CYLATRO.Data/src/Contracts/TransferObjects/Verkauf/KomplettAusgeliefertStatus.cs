namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// How far an order is delivered (nKomplettAusgeliefert of Verkauf.tAuftrag). No file gives the numbers: open (not
    /// delivered) is 0, as a new order's flag and the lists' open orders; unknown leaves it to the delivery to decide.
    /// </summary>
    public enum KomplettAusgeliefertStatus
    {
        Offen = 0,
        Unknown = -1,

        /// <summary>Delivered as a whole, its delivery note and package written from the shipping data (chosen: 1).</summary>
        IstKomplettAusgeliefertDurchVersanddaten = 1,

        /// <summary>Delivered as a whole without shipping data of its own (an Amazon order shipped by Amazon or already shipped; chosen: 2).</summary>
        IstKomplettAusgeliefertKeineVersanddaten = 2
    }
}
