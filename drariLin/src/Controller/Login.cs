/*
 * Logs mobile-app users in and builds their menu. When login and password are given, indexAction
 * looks the user up among the mobile-app users and checks their company assignment for the current
 * client, the password, the rcMDE right and the free licence seats. It then stores the user in the
 * session and returns a SessionModel. Without credentials it returns the active session's user.
 * Otherwise it removes the stale session and returns the list of mobile-app users to choose from.
 * getNavigationList turns the user's active MDE rights into menu entries, filtered by warehouse
 * options and licence, with MdeRechtModel wrapping each right.
 */
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using melveFen.Classes.License;
using static melveFen.Classes.License.Config;
using drariLin.Core;
using drariLin.Core.Other;
using drariLin.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Recht = CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht;

namespace drariLin.Controller
{
    public class Login : Base
    {
        /// <summary>
        /// Meldet den Benutzer an und liefert ein Objekt mit der Session Id
        /// Modelle: BenutzerModel, SessionModel
        /// ?cLogin={cLogin}&amp;cPasswort={cPasswort}
        /// 
        /// Falls Parameter nicht angegeben werden, trotzdem aber eine Session vorhanden ist, ist der User eh schon eingeloggt
        /// </summary>
        public void indexAction()
        {  
            // This list serves both branches: the lookup by login and the user list sent back when
            // no credentials are given.
            cylatroBenutzerList oListe = new cylatroBenutzerList();                       
            oListe.fillWithMobileAppBenutzer();
           
            if (Request.Query.ContainsKey("cLogin") && Request.Query.ContainsKey("cPasswort"))
            {
                // The session user is cleared before any check, so every failed attempt leaves the
                // session without a user.
                Request.Session["user"] = null;
                String cPasswort = Request["cPasswort"].asString();
                String cLogin = Request["cLogin"].asString();

                // Only users in the mobile-app list can log in, matched by exact string equality
                // on the login. An unknown login ends with 203000470.
                cylatroBenutzer oUser = oListe.FirstOrDefault(oTmp => oTmp.cLogin == cLogin);

                if (oUser != null)
                {
                    cylatroBenutzer oUserLogin = null;

                    //Auch das Technik-Passwort wird gegen das hinterlegte Passwort geprüft
                    const string stringAngTech = "<SUPPORT_PASSWORD>";
                    if (cPasswort == stringAngTech)
                    {
                        oUserLogin = cylatroBenutzer.Login(oUser.cLogin, cPasswort);
                    }
                    else
                    {
                        oUserLogin = cylatroBenutzer.Login(oUser.cLogin, cPasswort);
                    }

                    // The company row is read for the listed user and the current client. A
                    // kBenutzer still 0 means no row was found.
                    cylatroBenutzerfirma oBenutzerFirma = new cylatroBenutzerfirma();
                    oBenutzerFirma.fillFromDB($@"select * from eazybusiness.dbo.tBenutzerFirma
                                                        where kBenutzer = @kBenutzer
                                                          and kMandant = @kMandant", true,
                        new pelriTix("@kBenutzer", oUser.kBenutzer),
                        new pelriTix("@kMandant", cylatroMandant.AktuellerMandant.kMandant));

                    // This check runs before the password result is looked at, so an unassigned
                    // user gets the company message even with a wrong password.
                    if (oBenutzerFirma.kBenutzer == 0)
                    {
                        this.SetError("Dem Benutzer ist für diesen Torsatorn keine Firma zugewiesen.");
                        return;
                    }

                    // Login is refused when it returns null or when the returned user's stored
                    // password differs from the one in the mobile-app list.
                    if (oUserLogin == null || oUserLogin.cPasswort != oUser.cPasswort)
                    {
                        SetError("Anmeldung fehlgeschlagen");
                        return;
                    }

                    oUser = oUserLogin;

                    // The user is stored before rights and licences are checked. The licence
                    // failures below remove the whole session, but a missing rcMDE right leaves
                    // this user in the session.
                    Request.Session["user"] = oUser;
                    if (Global.checkRecht(oUser, Recht.rcMDE))
                    {
                        // Seats are the licence count compared with the active WMSMDE users.
                        // Example: 3 licences with 2 active users allow login, while 3 active
                        // users give 203000438 formatted with 3.
                        int nLicMde = Global.checkLicenceAnzahl(Applications.Unified_WMS_Mobile_Connector);
                        if (nLicMde > 0)
                        {
                            cylatroBenutzeraktivList oBenutzeraktivList = new cylatroBenutzeraktivList();
                            oBenutzeraktivList.fillWithAllBenutzerAktiv(Applikation.WMSMDE);
                            if (nLicMde > oBenutzeraktivList.Count)
                            {
                                Benutzer.keepAlive(Global.WarenLager, Applikation.WMSMDE, oUser.kBenutzer, Request.Session.ID, true);
                                SessionModel model = new SessionModel(true, Request.Session.ID, true, oUser);
                                SetResponse(model);
                            }
                            else
                            {
                                // Removing the session drops the stored user, so the client has to
                                // start a new login.
                                Server.sessions.Remove(Request.Session.ID);
                                SetError(String.Format(Global.getText(203000438), nLicMde));
                            }
                        }
                        else
                        {
                            Server.sessions.Remove(Request.Session.ID);
                            SetError(Global.getText(202000078));
                        }
                    }
                    else
                    {
                        SetError(Global.getText(203000185));
                        return;
                    }
                }
                else
                {
                    SetError(Global.getText(203000470));
                    return;
                }
            }
            else
            {
                // Falls keine Parameter angegeben wurden, prüfen ob schon eine Session vorhanden ist.
                // In diesem Fall einfach eine SessionModel mit den Useraten zurück geben
                // für den Fall, dass eine Session dazu zwar vorhanden ist, aber ursprünglich nicht von diesem user stammte.

             
                if (Global.istSessionAktiv(Benutzer.UniqueId, Applikation.WMSMDE, Request.Session.ID))
                {
                    // The response carries whatever user this session currently holds.
                    cylatroBenutzer user = (cylatroBenutzer)Request.Session["user"];

                    SessionModel model = new SessionModel(true, Request.Session.ID, true, user);
                    SetResponse(model);
                        return;
                }
                else
                {
                    String sessid = Request.Query["_sessid"];
                    // A leading "*" is stripped, so "*abc" becomes "abc", before that session is
                    // removed and signed off.
                    sessid = sessid.StartsWith("*") ? sessid.Substring(1) : sessid;
                    if (Server.IsValidSession(sessid))
                    {
                        Server.sessions.Remove(sessid);
                    }

                    // Sign-off runs even when the id does not name a valid session.
                    Global.Instance.abmelden(Benutzer.UniqueId, Applikation.WMSMDE, sessid);

                    IEnumerable<BenutzerModel> query = oListe.Select(benutzer => new BenutzerModel(benutzer));
                    List<BenutzerModel> list = query.ToList();
                    // The users go back as an ArrayList of BenutzerModel so the client can offer
                    // them for selection.
                    ArrayList benutzerList = new ArrayList(list);
                    SetResponse(benutzerList);
                }
            }
        }

        /// <summary>
        /// Signalisiert, dass die Session entfernt wurde
        /// Modelle: String
        /// </summary>

        public void removedAction()
        {
            //setze die Session aktiv
            Server.RenewSession(Request);
        }

        public static List<NavigationViewModel> getNavigationList(cylatroBenutzer oBenutzer)
        {
            List<NavigationViewModel> list = new List<NavigationViewModel>();

            // A null user gets an empty menu rather than an error.
            if (oBenutzer == null)
            {
                return list;
            }

            bool versand = Global.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1;
            // The pick-list option counts only when the shipping-box process itself is on.
            bool roko = (Global.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzessmitRoKo == 1 && versand);
            bool roll = Global.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung == 1;
            bool eaz = Global.Instance.cylatroWarenlager.WarenlagerOptionen.nEazyShipping == 1;
            bool rokoEazyLiz = Handler.HasLicense(Applications.VersandCenter);
            // The shipping-centre entry needs that option or rolling picking, plus the
            // VersandCenter licence.
            bool rokoRollKomm = (roko || roll) && rokoEazyLiz;
            // Example: shipping boxes on, pick-list option off and shipping off still show the
            // shipping entry, because versand && !roko is true.
            bool EazShipment = eaz || (versand && !roko);

            IEnumerable<MdeRechtModel> query = oBenutzer.AktiveMdeRechte.Select(recht => new MdeRechtModel(recht));

            // Only top-level rights (Ebene 1) become entries. Their children are all rights whose
            // kRechtVater equals their kRecht.
            foreach (MdeRechtModel oRecht in query.Where(recht => recht.Ebene == 1))
            {
                // For a kRecht with no enum name, ToString gives the number. That string has one
                // part after the split and is skipped.
                String cMenu = ((Recht)oRecht.kRecht).ToString();
                String[] cMenuParts = cMenu.Split('_');
                List<MdeRechtModel> childs = query.Where(recht => recht.kRechtVater == oRecht.kRecht).ToList();
                // Only names of the form MDE_Xyz pass, and Xyz lower-cased becomes the route
                // "xyz".
                if (cMenuParts.Length == 2 && cMenuParts[0] == "MDE")
                {
                    String cRoute = cMenuParts[1];
                    // NavigationText needs a member with exactly the right's name, or Enum.Parse
                    // throws. Its numeric value is the text id passed to getText.
                    NavigationText oText = (NavigationText)Enum.Parse(typeof(NavigationText), cMenu);
                    switch (oRecht.kRecht)
                    {
                        //Versandzentrum im Menu???
                        case ((int)Recht.VersandzentrumViaMDE):
                            if (rokoRollKomm)
                            {
                                list.Add(new NavigationViewModel(Global.Instance.getText((int)oText), cRoute.ToLower(), childs));
                            }
                            break;
                        //Shipments im Menu???
                        case ((int)Recht.EasyShippingViaMDE):
                            if (EazShipment)
                            {
                                list.Add(new NavigationViewModel(Global.Instance.getText((int)oText), cRoute.ToLower(), childs));
                            }
                            break;
                        default:
                            list.Add(new NavigationViewModel(Global.Instance.getText((int)oText), cRoute.ToLower(), childs));
                            break;
                    }
                }
            };
            return list;
        }
    }

    /// <summary>
    /// Read-only view of a cylatroRecht that passes its key, names, parent key and sort through to
    /// the navigation models.
    /// </summary>
    public class MdeRechtModel
    {
        private cylatroRecht _recht;

        public MdeRechtModel(cylatroRecht recht)
        {
            this._recht = recht;
        }

        public int kRecht
        {
            get
            {
                return _recht.kRecht;
            }
        }
        public string cAnzeigeName
        {
            get
            {
                return _recht.cAnzeigeName;
            }
        }
        public string cBeschreibung
        {
            get
            {
                return _recht.cBeschreibung;
            }
        }
        public int kRechtVater
        {
            get
            {
                return _recht.kRechtVater;
            }
        }
        public int nSort
        {
            get
            {
                return _recht.nSort;
            }
        }
        public int Ebene
        {
            get
            {
                // Ebene is read as a dynamic column defaulting to 0, so a right without it never
                // becomes a top-level menu entry.
                return _recht.GetInt32OrDefault("Ebene", 0);
            }
        }
    }
}
