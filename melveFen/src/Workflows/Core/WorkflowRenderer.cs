using System;
using melveFen.Classes.Templates.Filter;
using melveFen.Classes.Templates.Renderer;

namespace melveFen.Workflows.Core;

/// <summary>
/// Renders the templates of a workflow's actions against the object of the event; a template that can't be parsed or
/// rendered gives an empty text and sets <see cref="RenderError"/>.
/// </summary>
internal class WorkflowRenderer : BaseRenderer<WorkflowRenderData>
{
    private static readonly FilterList Filter = new FilterList
    {
        typeof(NumericFilters),
        typeof(TextFilters),
        typeof(DateTimeFilters)
    };

    public WorkflowRenderer()
        : base(Filter)
    {
    }

    /// <summary>Whether the last template could not be rendered.</summary>
    public bool RenderError { get; private set; }

    public string Render(string template, WorkflowRenderData renderData)
    {
        RenderError = false;
        if (string.IsNullOrEmpty(template))
        {
            return string.Empty;
        }

        try
        {
            Template = template;
            return Render(renderData);
        }
        catch (Exception)
        {
            RenderError = true;
            return string.Empty;
        }
    }
}
