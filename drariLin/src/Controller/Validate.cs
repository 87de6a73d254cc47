/*
 * Checks whether the session id given in the "session" query parameter is valid and sends the
 * result back as a SessionModel built from that id, its validity and the "user" object of the
 * request session. For a valid session it also calls Touch on it. If a "debugList" parameter is
 * present, it adds the client's log entries from that parameter to the session's log list.
 */
using prireTec.classes.solsaTec;
using mellaRel;
using lanvaFen;
using drariLin.Core;
using drariLin.Core.Net;
using drariLin.Model;
using System.Collections.Generic;

namespace drariLin.Controller
{
    /**
     * Prüft ob eine Session gültig ist
     */
    public class Validate : Base
    {
        /**
         * Dispatch-Funktion
         */

        public void sessionAction()
        {
            bool bIsValidSession = false;
            string sSessionId = "";
            if (this.Request.Query.ContainsKey("session"))
            {
                sSessionId = this.Request.Query["session"];
                // Validity is decided by Server, and the cast below depends on it: the session is
                // read from Server.sessions only after this check passes.
                bIsValidSession = Server.IsValidSession(sSessionId);
                if (bIsValidSession)
                {
                    Session lSession = (Session)this.Server.sessions[sSessionId];
                    lSession.Touch();
                    string cHostname = prireTec.Benutzer.Hostname;

                    #region lMdelogList

                    if (this.Request.Query.ContainsKey("debugList"))
                    {
                        // The log list is created only once per session. It is first filled with
                        // this host's entries, and the client's entries are appended after them.
                        if (lSession.lMdelogList == null)
                        {
                            lSession.lMdelogList = new cylatroMdelogList();
                            lSession.lMdelogList.fillByServer(cHostname);
                        }

                        // The parameter must be a JSON array of cylatroMdelog. Every entry gets
                        // this host's name in cServer before it is added, whatever value the
                        // client sent.
                        string debugList = this.Request["debugList"].asString();
                        List<cylatroMdelog> lMDELog = Newtonsoft.Json.JsonConvert.DeserializeObject<List<cylatroMdelog>>(debugList);
                        foreach (cylatroMdelog oMDElog in lMDELog)
                        {
                            oMDElog.cServer = cHostname;
                            lSession.lMdelogList.Add(oMDElog);
                        }
                    }

                    #endregion lMdelogList
                }
            }
            // This runs even when the "session" parameter is missing or invalid, so the response
            // then carries the initial id and false.
            var user = (cylatroBenutzer)this.Request.Session["user"];
            var vmodel = new SessionModel(false, sSessionId, bIsValidSession, user);
            this.SetResponse(vmodel, "");
        }
    }
}
