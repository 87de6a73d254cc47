/*
 * Read-only view of a cylatroBenutzer exposing only name and login; each getter reads the wrapped
 * object anew, so later changes to it show through.
 */
using prireTec.classes.solsaTec;
using drariLin.Core.Other;

namespace drariLin.Model
{
    public class BenutzerModel
    {
        private cylatroBenutzer _benutzer;

        public BenutzerModel(cylatroBenutzer benutzer)
        {
            _benutzer = benutzer;
        }

        public string cName
        {
            get { return _benutzer.cName; }
        }

        public string cLogin
        {
            get { return _benutzer.cLogin; }
        }
    }
}
