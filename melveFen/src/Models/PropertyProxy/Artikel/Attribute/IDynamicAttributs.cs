/*
 * Dynamic attribute access: each method takes a WorkflowEigenschaftList and a start index into it,
 * then returns a path, a value or an ObjectBoxTyp, or sets a value.
 */
using melveFen.Forms.Workflows;
using melveFen.Workflows.Core;

namespace melveFen.Models.PropertyProxy.Artikel.Attribute;

public interface IDynamicAttributs
{
    string GetPath(WorkflowEigenschaftList workflowEigenschaftList, int startIndex);

    object GetValue(WorkflowEigenschaftList workflowEigenschaftList, int startIndex);

    WorkflowPropertiesComboBox.ObjectBoxTyp GetObjectType(WorkflowEigenschaftList workflowEigenschaftList, int startIndex);

    void SetValue(WorkflowEigenschaftList workflowEigenschaftList, int startIndex, object value);
}
