namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tAnfangsnr.
    /// </summary>
    public class cylatroAnfangsnrList : cylatroObjectList<cylatroAnfangsnr>
    {
    }
}
