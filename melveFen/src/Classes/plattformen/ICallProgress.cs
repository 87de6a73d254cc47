/*
 * Tracks the progress of one platform call. It keeps a call name, a log of level-tagged messages
 * and a current call step. A processed-versus-total data counter gives the numeric and percentage
 * progress. setLogLevel is marked obsolete.
 */
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;

namespace melveFen.Classes.plattformen;

public interface ICallProgress
{
    ILogManager LogManager { get; set; }
    void initCallProgress();
    void emptyLogs();
    [System.Obsolete]
    void setLogLevel(int nLogLevel);
    System.Collections.Hashtable getLog();
    bool istFertigMitDatenVerarbeiten();
    void doLog(string cMessage, int nLogLevel);
    int getCallStep();
    void setCallStep(int nStep);
    void setDatenGesamt(int nDaten);
    int getDatenGesamt();
    void setDatenStep(int nDaten);
    int getDatenStep();
    string getNumericProgress();
    int getDatenProgressPercent();
    void setName(string cCallname);
    string getCallname();
}
