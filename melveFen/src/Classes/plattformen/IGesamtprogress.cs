/*
 * Tracks overall progress across a queue of Call objects. Calls are enqueued and taken with
 * getNextCall, and the total and pending counts give a percentage. The current call's own progress
 * is exposed through oCallProgress.
 */
using melveFen.Classes.plattformen.calls;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen;

public interface IGesamtprogress
{
    ICallProgress oCallProgress { get; set; }
    miroDex oUser { get; set; }
    ILogManager LogManager { get; set; }
    void init();
    void UpdateProgress(int progress);
    void setUser(miroDex oUser);
    void setNewCallToDo();
    int getCallsGesamt();
    void setCallsGesamt(int nAnz);
    void setNextCall();
    void enqueue(Call oCall);
    int getCallProgressPercent();
    int getCallToDo();
    Call getNextCall();
}
