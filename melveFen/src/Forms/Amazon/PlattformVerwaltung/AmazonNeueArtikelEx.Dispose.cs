/*
 * Releases the form's disposable member when it is disposed. On a button click, it turns the value
 * returned by GetUebernehmenAuswahl into a language, passes that to dbAmazonXMLTranslation as the
 * marketplace language and then reloads the form.
 */
#region Imports

using System;
using System.Windows.Forms;
using prireTec.classes;
using mellaRel.StructsAndEnums;

#endregion

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    public partial class AmazonNeueArtikelEx : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // uL7LdMqSisU is released only on an explicit dispose, and only when it is not null.
            if (disposing && (uL7LdMqSisU != null))
            {
                uL7LdMqSisU.Dispose();
            }
            base.Dispose (disposing);
        }

        #region MonoCode

        private void imageButton5_Click ( object Sender, EventArgs e )
        {
            // Stays Deutsch when the returned value matches none of the cases below.
            Language sprache = Language.Deutsch;

            switch ( GetUebernehmenAuswahl() )
            {
                case 51: sprache = Language.Deutsch; break;
                case 53: sprache = Language.Englisch; break;
                case 54: sprache = Language.Franzoesisch; break;
                case 56: sprache = Language.Italienisch; break;
                case 57: sprache = Language.Spanisch; break;
            }

            // The language is set first, so Reload runs after the new language is in place.
            dbAmazonXMLTranslation.SetMarketPlaceLanguage ( sprache );
            Reload();
        }

        #endregion
    }
}
