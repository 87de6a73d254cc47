using System;
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPickliste.
    /// </summary>
    public partial class cylatroPickliste : cylatroObject
    {
        public cylatroPickliste()
            : base("tPickliste", "kPickliste")
        {
        }

        public int kPickliste
        {
            get { return getInt("kPickliste"); }
            set { set("kPickliste", value); }
        }

        public int kPicklistenVorlage
        {
            get { return getInt("kPicklistenVorlage"); }
            set { set("kPicklistenVorlage", value); }
        }

        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        public DateTime dGedruckt
        {
            get { return getDate("dGedruckt"); }
            set { set("dGedruckt", value); }
        }

        public int kPicklisteStatus
        {
            get { return getInt("kPicklisteStatus"); }
            set { set("kPicklisteStatus", value); }
        }

        public int kPicklisteStatusAngelegt
        {
            get { return getInt("kPicklisteStatusAngelegt"); }
            set { set("kPicklisteStatusAngelegt", value); }
        }

        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }
    }
}
