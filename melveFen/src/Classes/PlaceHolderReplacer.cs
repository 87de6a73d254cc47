/*
 * Builds a finished mail for a mail text type and a language. It loads the subject, HTML body and
 * plain text for that type and language. Then every placeholder of the type is replaced by its
 * value for the given key. The plain text is returned, and subject and HTML come back through the
 * out parameters.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using mellaRel;

namespace melveFen.Classes
{
	public static class PlaceHolderReplacer
	{
	    public static string replaceText(int kType, int kSprache, string cKey, out string cSubject, out string cHtml )
		{
            var cResult = "";
            cHtml = "";
            cSubject = "";
            var oPlaceHolderList = new PlaceHolderList(kType);
            var oMailtext = new cylatroMailtexte();

            oMailtext.fillByTypeAndLanguage(kType, kSprache, true);

            cSubject = oMailtext.sSubject;
            cHtml = oMailtext.sTextHTML;
            cResult = oMailtext.sText;

            // For every placeholder, its "##TABLE.FIELD##" token is replaced in all three texts.
            // The value is fetched three separate times per placeholder, once for each text.
            foreach (PlaceHolder i in oPlaceHolderList)
            {
                cSubject = cSubject.Replace(i.DisplayText, i.getReplaceTextByKey(cKey));
                cHtml = cHtml.Replace(i.DisplayText, i.getReplaceTextByKey(cKey));
                cResult = cResult.Replace(i.DisplayText, i.getReplaceTextByKey(cKey));
            }

            return cResult;
		}
	}
}
