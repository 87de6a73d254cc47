/*
 * Holds one selectable answer: the text shown and the value returned.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.QueryResponse;

internal class QueryChoiceModel
{
    public string DisplayString { get; set; }
    public string Value { get; set; }
}
