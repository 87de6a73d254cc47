/*
 * Fallback controller that answers every request with HTTP 404 and a short message.
 */
using drariLin.Annotations;

namespace drariLin.Controller;


using drariLin.Core;

public class Error:Base
{
    public void indexAction()
    {
        Response.ReturnCode = 404;
        Response.Content = "Controller not found";
    }
    

    
}
