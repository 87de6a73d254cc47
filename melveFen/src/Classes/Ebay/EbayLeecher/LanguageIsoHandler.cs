/*
 * Turns a two- or three-letter code into an entry from cylatroSprachenList and exposes both code
 * forms of that entry. The constructor performs the lookup immediately and throws when nothing
 * matches. As a result, every instance holds a resolved entry, and TwoLetter and ThreeLetter
 * simply read from it.
 */
using System;
using System.Linq;
using melveFen.Forms.Ebay.Resources;

namespace melveFen.Classes.Ebay.EbayLeecher
{
    using prireTec.classes.solsaTec;

    public class LanguageIsoHandler
    {
        private cylatroSprachen _sprache;

        /// <summary>
        /// Constructor for ISO-Code
        /// </summary>
        /// <param name="iso">Any kind of 2 or 3 letter ISO-Code</param>
        public LanguageIsoHandler(string iso)
        {
            // If the lookup fails, the exception leaves the constructor, so no instance exists for
            // an unmatched code.
            SetIso(iso);
        }

        private void SetIso(string iso)
        {
            // The code is normalized before the lookup, so " DE " becomes "de" and goes to
            // FindByISO2. A null argument fails here.
            iso = iso.Trim().ToLower();

            cylatroSprachen sprache = null;

            // Any other trimmed length, such as 1 or 4, leaves sprache null and leads to the
            // exception below. When a lookup returns several entries, only the first one is used.
            switch (iso.Length)
            {
                case 2:
                    sprache = cylatroSprachenList.FindByISO2(iso).FirstOrDefault();
                    break;
                case 3:
                    sprache = cylatroSprachenList.FindByISO(iso).FirstOrDefault();
                    break;
            }

            if (sprache == null)
            {
                // The message contains the trimmed, lower-cased code, not the raw input.
                throw new Exception(string.Format(EbayResources.LanguageIsoHandler_SetIso_Der_ISO_Code_konnte_nicht_zugeordnet_werden__ISO_Code___0_, iso));
            }

            _sprache = sprache;
        }

        /// <summary>
        /// 2 letter ISO-Code from input ISO-Code
        /// </summary>
        public string TwoLetter => _sprache.cISO2;

        /// <summary>
        /// 3 letter ISO-Code from input ISO-Code
        /// </summary>
        public string ThreeLetter => _sprache.cISO;
    }
}
