/*
 * Holds one selectable choice: the text shown to the user and its value.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.QueryResponse;

internal class QueryChoiceModel
{
    public string DisplayString { get; set; }
    public string Value         { get; set; }
}
