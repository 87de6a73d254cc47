namespace cyteVo
{
    /// <summary>Die Anwendung, in der ein Benutzer arbeitet.</summary>
    public enum Applikation
    {
        Wawi,
        WMS,
        Packtisch,
        DirektVerpacken,
        WMSMDE,
        WMS_MDE,
        Eazyshipping,
        Eazy,
        WMSversand
    }
}
