using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using melveFen.Models.PropertyProxy.Artikel.Attribute;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Helper;

namespace melveFen.Workflows.Core;

/// <summary>
/// A workflow property path (the node path of the property picker): read from the object of the event step by step; a
/// step whose value is an <see cref="IDynamicAttributs"/> (the custom fields) reads the rest of the path itself. It is
/// stored as XML, one element a step with its parentType and propertyName, as the conditions' cEigenschaft holds it.
/// </summary>
public class WorkflowEigenschaftList : List<WorkflowEigenschaft>, IWorkflowEigenschaftList
{
    private const string ListElement = "WorkflowEigenschaftList";
    private const string StepElement = "WorkflowEigenschaft";

    public WorkflowEigenschaftList()
    {
    }

    public WorkflowEigenschaftList(IEnumerable<WorkflowEigenschaft> eigenschaften)
        : base(eigenschaften)
    {
    }

    public string ToXml()
    {
        return new XElement(ListElement, this.Select(eigenschaft => new XElement(StepElement,
            new XAttribute("parentType", eigenschaft.ParentType ?? string.Empty),
            new XAttribute("propertyName", eigenschaft.PropertyName)))).ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>The path of the XML that <see cref="ToXml"/> wrote; no text gives an empty path.</summary>
    public static WorkflowEigenschaftList FromXml(string xml)
    {
        if (string.IsNullOrWhiteSpace(xml))
        {
            return new WorkflowEigenschaftList();
        }

        return new WorkflowEigenschaftList(XElement.Parse(xml).Elements(StepElement)
            .Select(step => new WorkflowEigenschaft((string)step.Attribute("propertyName"), (string)step.Attribute("parentType"))));
    }

    /// <summary>The value at the end of the path; null where a step on the way is null.</summary>
    public object Wert(object obj, bool returnValueAsString)
    {
        object wert = obj;
        for (int i = 0; i < Count && wert != null; i++)
        {
            wert = Eigenschaft(wert, i).GetValue(wert);
            if (wert is IDynamicAttributs dynamisch && i < Count - 1)
            {
                wert = dynamisch.GetValue(this, i);
                break;
            }
        }

        return returnValueAsString ? Convert.ToString(wert, CultureInfo.CurrentCulture) ?? string.Empty : wert;
    }

    /// <summary>
    /// Writes the value into the property at the end of the path, read as the property's type; returns the object that
    /// holds it, or null where custom fields wrote it themselves.
    /// </summary>
    public object SetWert(object obj, object wert)
    {
        object besitzer = obj;
        for (int i = 0; i < Count - 1; i++)
        {
            var naechster = Eigenschaft(besitzer, i).GetValue(besitzer);
            if (naechster is IDynamicAttributs dynamisch)
            {
                dynamisch.SetValue(this, i, wert);
                return null;
            }

            besitzer = naechster ?? throw new WorkflowPropertyException($"{this[i].PropertyName} ist leer.");
        }

        var property = Eigenschaft(besitzer, Count - 1);
        property.SetValue(besitzer, WorkflowBedingungWertConverter.Convert(wert, property.PropertyType));
        return besitzer;
    }

    public string GetDisplayValues()
    {
        return string.Join(".", this.Select(eigenschaft => eigenschaft.PropertyName));
    }

    private PropertyInfo Eigenschaft(object besitzer, int index)
    {
        return besitzer.GetType().GetProperty(this[index].PropertyName)
               ?? throw new WorkflowPropertyException($"{besitzer.GetType().Name} hat keine Eigenschaft {this[index].PropertyName}.");
    }
}
