using System;
using System.Reflection;
using drariLin.Core.Net;

namespace drariLin.Core.Controller
{
    /// <summary>
    /// Routes "/controller/action" to the public method "actionAction" of the class
    /// drariLin.Controller.Controller (names in any case; both parts default to "index"). An
    /// unknown controller goes to Error, an unknown action answers the request error.
    /// </summary>
    public static class Handler
    {
        public static void Run(HttpServer oServer, HttpRequest oRequest, HttpResponse oResponse)
        {
            string[] aParts = oRequest.Page.Trim('/').Split('/');
            string cController = aParts[0].Length > 0 ? aParts[0] : "index";
            string cAction = aParts.Length > 1 && aParts[1].Length > 0 ? aParts[1] : "index";

            Type oType = typeof(Handler).Assembly.GetType("drariLin.Controller." + cController, false, true);
            if (oType == null || !typeof(Base).IsAssignableFrom(oType))
            {
                oType = typeof(drariLin.Controller.Error);
                cAction = "index";
            }

            Base oBase = (Base)Activator.CreateInstance(oType);
            oBase.Initialize(cController, oServer, oRequest, oResponse);

            MethodInfo oAction = oType.GetMethod(cAction + "Action", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, Type.EmptyTypes, null);
            if (oAction == null)
            {
                oBase.SetRequestError(cAction);
                return;
            }
            oAction.Invoke(oBase, null);
        }
    }
}
