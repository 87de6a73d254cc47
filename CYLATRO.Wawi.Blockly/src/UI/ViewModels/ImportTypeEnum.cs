namespace CYLATRO.Wawi.Blockly.UI.ViewModels;

/// <summary>
/// Gibt an, was für ein Datei übergeben worden ist.
/// </summary>
internal enum ImportTypeEnum
{
    /// <summary>
    /// Datei ist ein BlockGenerator
    /// </summary>
    DateiImport = 1,

    /// <summary>
    /// Datei ist ein BlockBibliothek oder eine einzelKategorie.
    /// </summary>
    ScriptImport
}
