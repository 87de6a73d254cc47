namespace prireTec.classes.solsaTec
{
    public partial class cylatroAttribut
    {
        /// <summary>Der Feldtyp des Attributs (kFeldTyp) mit dem Datentyp seiner Werte.</summary>
        public cylatroFeldtyp FeldTyp
        {
            get
            {
                var oFeldtyp = new cylatroFeldtyp();
                oFeldtyp.fillFromDB(kFeldTyp);
                return oFeldtyp;
            }
        }
    }
}
