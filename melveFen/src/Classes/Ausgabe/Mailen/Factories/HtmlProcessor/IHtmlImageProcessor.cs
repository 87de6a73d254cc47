/*
 * Processes an HTML image tag's content, returning whether it handled it and the new tag content
 * through the out parameter.
 */
namespace melveFen.Classes.Ausgabe.Mailen.Factories.HtmlProcessor;

internal interface IHtmlImageProcessor
{
    bool Process(string imageTagContent, out string newTagContent);
}
