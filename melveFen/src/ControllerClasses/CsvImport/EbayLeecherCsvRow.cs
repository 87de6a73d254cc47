/*
 * Holds one CSV row made of two language and value pairs, all strings.
 */
namespace melveFen.ControllerClasses.CsvImport;
public class EbayLeecherCsvRow
{
    public string Sprache1 { get; set; }

    public string Wert1 { get; set; }

    public string Sprache2 { get; set; }

    public string Wert2 { get; set; }
}
