/*
 * Distinguishes returning a whole HTML document from returning only its body.
 */
namespace melveFen.Forms.HTMLEdit;

public enum HtmlEditReturnType
{
	DocumentHtml,
	BodyHtml
}
