/*
 * Holds three public strings and one int, with no behavior or validation.
 */
namespace melveFen.Classes.dbeS;

public class CronjobHistory
{
    public string cDateiname;
    public string cExportformat;

    public string cLastStartDate;
    public int nDone;
}
