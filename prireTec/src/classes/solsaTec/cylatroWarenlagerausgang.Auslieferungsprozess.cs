namespace prireTec.classes.solsaTec
{
    public partial class cylatroWarenlagerausgang
    {
        /// <summary>Das Lager, aus dem ausgeliefert wird (das der Picklistenposition).</summary>
        public int kWarenlager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }

        /// <summary>Der Artikel des Ausgangs.</summary>
        public jallaZa Artikel => new jallaZa(kArtikel);

        /// <summary>Der Wareneingang, aus dem ausgebucht wird.</summary>
        public cylatroWarenlagereingang WarenlagerEingang
        {
            get
            {
                var oEingang = new cylatroWarenlagereingang();
                oEingang.fillFromDB(kWarenLagerEingang);
                return oEingang;
            }
        }
    }
}
