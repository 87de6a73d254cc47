namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_data_feedback_in.
    /// </summary>
    public class cylatroEbay_data_feedback_inList : cylatroObjectList<cylatroEbay_data_feedback_in>
    {
    }
}
