/*
 * Extension methods on IDispatchableObjekt that write error-level evneRellog entries for return
 * workflows and clear pending updates on return proxies. Both log methods fill the same fields
 * (current time, the proxy's BrowsePK, the logged-in user, the machine name, workflow and action
 * zero) and save at once. They differ only in message, object id and uniqueId.
 */
using System;
using melveFen.Classes.Retouren.Business;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Classes.Retouren.Workflows; 

public static class RetoureWorkflowProxyExtensions {
    
    public static void WriteTooManyWorkflowInvokationsErrorLog(this IDispatchableObjekt workflowProxy) {
        // The message is fixed and cObjectId is always "Retouren"; unlike the access-right log, no
        // uniqueId is set.
        var errorLog = new evneRellog {
                                                   dDatum = DateTime.Now, cLog = "Zu viele Workflowausführungen in Folge (Endlosschleife). Workflowbearbeitung abgebrochen.",
                                                   kObjektPk = workflowProxy.BrowsePK, kWorkflowAktion = 0, kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer, cArbeitsplatz = CYLATRO.Shared.EnvironmentHelper.LocalOrRemoteMachineName,
                                                   nTyp = evneRellog.LogLevel.Error, kWorkflow = 0, cObjectId = "Retouren"
                                           };
                errorLog.Save();
    }
    
    public static void WriteRetoureAccessRightExceptionErrorLog(this IDispatchableObjekt workflowProxy, RetoureAccessRightException exception) {
        var errorLog         = new evneRellog();
        // This fallback object id is kept when the proxy is neither a return nor a return-position
        // proxy.
        var retourenNummer   = "Retouren";
        var retoureWPProxy   = workflowProxy as RetoureWorkflowProxy;
        
        if(retoureWPProxy is not null)
            retourenNummer = retoureWPProxy.RetourenNummer;
        
        // A position proxy takes its parent return's number; a null number keeps the value found
        // so far.
        var retoureposWPProxy = workflowProxy as RetourePositionWorkflowProxy;
        if(retoureposWPProxy is not null)
            retourenNummer = retoureposWPProxy?.Retoure.RetourenNummer ?? retourenNummer;
        
        errorLog.dDatum = DateTime.Now;
        errorLog.cLog = exception.Message;
        errorLog.kObjektPk = workflowProxy.BrowsePK;
        errorLog.kWorkflowAktion = 0;
        errorLog.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
        errorLog.cArbeitsplatz = CYLATRO.Shared.EnvironmentHelper.LocalOrRemoteMachineName;
        errorLog.nTyp = evneRellog.LogLevel.Error;
        errorLog.kWorkflow = 0;
        errorLog.cObjectId = retourenNummer;
        errorLog.uniqueId = Guid.NewGuid();
        errorLog.Save();
    }
    
    public static void ClearUpdates(this IDispatchableObjekt workflowProxy) {
        // Each as-cast yields null for other types, so only matching proxies get their updates
        // cleared.
        var retourenWorkflowProxy = workflowProxy as RetoureWorkflowProxy;
        var retoursPosWorkflowProxy = workflowProxy as RetourePositionWorkflowProxy;
        retourenWorkflowProxy?.ClearUpdates();
        retoursPosWorkflowProxy?.ClearUpdates();
    }
    
}
