namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload
{
    /// <summary>
    /// An Amazon account (pf_user) as the IDU upload list offers it for a document that has none: its key and name.
    /// </summary>
    public class AmazonKonto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
