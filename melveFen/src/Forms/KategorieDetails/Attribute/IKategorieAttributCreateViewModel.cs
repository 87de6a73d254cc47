using melveFen.Forms.KategorieDetails.Attribute.Editor;
using melveFen.Forms.Shared.AttributAssignment;

namespace melveFen.Forms.KategorieDetails.Attribute;

/// <summary>
/// Stellt sicher, dass ein Attribut für eine Kategorie ausgewählt werden kann
/// </summary>
public interface IKategorieAttributCreateViewModel
{
	/// <summary>
	/// The selector picks the attribute definition, and the editor holds its values. CommitChanges
	/// connects the two.
	/// </summary>
	IAttributAssignmentSelectorViewModel SelectorViewModel { get; }
	/// <summary>
	/// The editor may be swapped by CommitChanges, so do not cache this reference across commits.
	/// </summary>
	IKategorieAttributEditorViewModel EditorViewModel { get; }

	/// <summary>
	/// Erstellt von der ausgewählten AttributEditFieldDefinition einen neuen EditorView
	/// falls es von dieser AttributEditFieldDefinition noch kein new KategorieAttribut gibt.
	/// Ansonsten swtiche den EditorView, löscht die vorherigen Daten und ersetzt es durch
	/// die des ausgewählten EditViews.
	/// </summary>
	void CommitChanges ();
}
