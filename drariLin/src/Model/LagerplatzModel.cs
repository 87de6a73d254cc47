/*
 * Read-only view of a storage place record that exposes its key, name, comment, type, place type
 * and status. Each property reads the wrapped object when it is accessed; nothing is copied at
 * construction.
 */
using drariLin.Core.Model;
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    class LagerplatzModel : BaseModel
    {
        private readonly cylatroWarenlagerplatz _warenlagerplatz;

        public LagerplatzModel(cylatroWarenlagerplatz warenlagerplatz)
        {
            _warenlagerplatz = warenlagerplatz;
        }


        public int WarenLagerPlatz
        {
            get { return _warenlagerplatz.kWarenLagerPlatz; }
        }

        public string Name
        {
            get { return _warenlagerplatz.cName; }
        }

        public string Kommentar
        {
            get { return _warenlagerplatz.cKommentar; }
        }

        /// <summary>
        /// Read by field name with an empty-string fallback, unlike the typed members around it.
        /// </summary>
        public string Typ
        {
            get { return _warenlagerplatz.GetStringOrDefault("cTyp",""); }
        }

        public cylatroWarenlagerplatz.Platztyp WarenLagerPlatzTyp
        {
            get { return _warenlagerplatz.kWarenLagerPlatzTyp; }
        }

        public string Status
        {
            get { return _warenlagerplatz.cStatus; }
        }

        public cylatroWarenlagerplatz.Status StatusNummer
        {
            get { return _warenlagerplatz.nStatus; }
        }
        
    }
}
