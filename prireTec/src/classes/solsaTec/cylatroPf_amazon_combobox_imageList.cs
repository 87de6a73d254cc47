namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_combobox_image.
    /// </summary>
    public class cylatroPf_amazon_combobox_imageList : cylatroObjectList<cylatroPf_amazon_combobox_image>
    {
    }
}
