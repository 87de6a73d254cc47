/*
 * Holds one template entry: a fixed display name and read-only flag, plus template text that stays
 * writable for editing.
 */
namespace melveFen.Forms.Templates;

/// <summary>
///     Represents a template-item
/// </summary>
public sealed class TemplateComboBoxItem
{
    public TemplateComboBoxItem(string name, string value, bool isReadOnly)
    {
        Name = name;
        Value = value;
        IsReadOnly = isReadOnly;
    }

    public string Name { get; }

    public string Value { get; set; }

    public bool IsReadOnly { get; }
}
