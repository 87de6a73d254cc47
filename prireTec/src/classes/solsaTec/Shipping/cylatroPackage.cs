namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Ein Datensatz aus Shipping.tPackage: ein Paket (Versand) und der Tracking-Server, bei dem es angemeldet ist
    /// (0: noch bei keinem).
    /// </summary>
    public class cylatroPackage : cylatroObject
    {
        public cylatroPackage()
            : base("Shipping.tPackage", "kPackage")
        {
        }

        public int kPackage
        {
            get { return getInt("kPackage"); }
            set { set("kPackage", value); }
        }

        public int kVersand
        {
            get { return getInt("kVersand"); }
            set { set("kVersand", value); }
        }

        public int kPackageServer
        {
            get { return getInt("kPackageServer"); }
            set { set("kPackageServer", value); }
        }
    }
}
