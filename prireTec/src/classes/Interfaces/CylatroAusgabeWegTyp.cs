namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// The kind of an output channel of descriptions: the Wawi's own texts (WWS), a shop's SEO texts or a shop's
    /// descriptions. Only the members the first commit names; their numbers are given by no file and chosen, 0 being
    /// no kind (the channel list compares a channel's kind with the default).
    /// </summary>
    public enum CylatroAusgabeWegTyp
    {
        WWS = 1,
        ShopSeo = 2,
        ShopDescription = 3
    }
}
