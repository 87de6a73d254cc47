/*
 * Holds public string and int fields with no initializers, so the strings start as null and the
 * ints as 0 until assigned.
 */
namespace melveFen.Classes.dbeS;

public class CronjobStatus
{
    public string cExportformat;
    public string cLastStartDate;
    public string cNextStartDate;
    public string cStartDate;
    public int kCron;
    public int nDone;
    public int nOverall;
    public int nRepeat;
}
