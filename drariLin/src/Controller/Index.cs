/*
 * Default action that sets no content and no status code.
 */
using drariLin.Annotations;

namespace drariLin.Controller;

using System;

using drariLin.Core;

public class Index : Base
{
    public void indexAction()
    {
        
    }
    

    
}
