namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_data_membermessage_in.
    /// </summary>
    public partial class cylatroEbay_data_membermessage_in : cylatroObject
    {
        public cylatroEbay_data_membermessage_in()
            : base("ebay_data_membermessage_in", "kMemberMessageIn")
        {
        }
    }
}
