using System;
using System.Xml.Linq;
using System.Windows;

namespace CYLATRO.Wawi.Blockly.EditorControl;

/// <summary>
/// Ein Argument welches Informationen von BlocklySelectionChangedEvent überträgt
/// </summary>
public sealed class BlocklySelectionChangedEventArgs : RoutedEventArgs
{
    /// <summary>
    /// Raw XML text as received; it is parsed only when a getter is called, so malformed XML
    /// surfaces there rather than at construction.
    /// </summary>
    private readonly string? _oldBlockData;
    private readonly string? _newBlockData;
    /// <summary>
    /// Erzeugt ein neues Argument für die SelectionChanged Events vom BlocklyViewer
    /// </summary>
    /// <param name="event"></param>
    /// <param name="workspaceId"></param>
    /// <param name="oldBlockId"></param>
    /// <param name="oldBlockData"></param>
    /// <param name="newBlockId"></param>
    /// <param name="newBlockData"></param>
    public BlocklySelectionChangedEventArgs(RoutedEvent? @event, string? workspaceId, string? oldBlockId, string? oldBlockData, string? newBlockId, string? newBlockData) : base(@event)
    {
        _oldBlockData = oldBlockData;
        _newBlockData = newBlockData;

        WorkspaceId = workspaceId;
        OldBlockId = oldBlockId;
        NewBlockId = newBlockId;
    }

    /// <summary>
    /// SetupId der Blockly Editor ist
    /// </summary>
    public string? WorkspaceId { get; }

    /// <summary>
    /// ID des letzten markierten Bloc mit Block XML payload
    /// </summary>
    public string? OldBlockId { get; }

    /// <summary>
    /// ID des aktuell selektierten Block mit Block XML payload
    /// </summary>
    public string? NewBlockId { get; }

    /// <summary>
    /// Gibt an, ob es neue Block Daten gibt
    /// </summary>
    /// <returns></returns>
    public bool HasNewBlock()
    {
        // Whitespace-only data counts as absent here, so call this before GetNewBlockData.
        return !string.IsNullOrWhiteSpace(_newBlockData);
    }

    /// <summary>
    /// Holt die aktualisierten Block Daten
    /// </summary>
    /// <returns></returns>
    /// <exception cref="InvalidOperationException"></exception>
    public XElement GetNewBlockData()
    {
        // An empty or whitespace string passes this check and reaches XElement.Parse, which throws
        // XmlException, not InvalidOperationException.
        if (_newBlockData != null)
        {
            return XElement.Parse(_newBlockData);
        }

        // Reached only when no new block data was passed in.
        throw new InvalidOperationException();
    }

    /// <summary>
    /// Gibt an, ob es die Daten eines wirklich entfernten Block gibt
    /// </summary>
    /// <returns></returns>
    public bool HasOldBlock()
    {
        // Whitespace-only data counts as absent, so check this before calling GetOldBlockData.
        return !string.IsNullOrWhiteSpace(_oldBlockData);
    }

    /// <summary>
    /// Holt die Block Daten eines wirklich entfernten Blocks
    /// </summary>
    /// <returns></returns>
    /// <exception cref="InvalidOperationException"></exception>
    public XElement GetOldBlockData()
    {
        // Same rule as GetNewBlockData: only null leads to InvalidOperationException; other
        // unparsable text throws from XElement.Parse.
        if (_oldBlockData != null)
        {
            return XElement.Parse(_oldBlockData);
        }

        throw new InvalidOperationException();
    }
}
