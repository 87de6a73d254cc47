using System.Collections.Generic;
using melveFen.Classes.Templates;
using melveFen.Classes.Templates.Renderer;
using cyteVo;

namespace melveFen.Workflows.Core;

/// <summary>
/// The object of a workflow's event as a template sees it: as "Vorgang", with its readable properties.
/// </summary>
public class WorkflowRenderData : IRenderData
{
    private readonly IDispatchableObjekt _objekt;

    public WorkflowRenderData(IDispatchableObjekt objekt)
    {
        _objekt = objekt;
        if (objekt != null)
        {
            TemplateEngine.RegisterSafeType(objekt.GetType());
        }
    }

    public IEnumerable<KeyValuePair<string, object>> Variables
    {
        get { yield return new KeyValuePair<string, object>("Vorgang", _objekt); }
    }
}
