/*
 * Describes one tab placement: its container, content id, position within that container and
 * whether it is active. Only the constructor sets these values.
 */
namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.Docking;

public class TabLayoutItem
{
    public TabLayoutItem(string containerId, string contentId, int displayIndex, bool isActive)
    {
        ContainerId = containerId;
        ContentId = contentId;
        DisplayIndex = displayIndex;
        IsActive = isActive;
    }

    public bool IsActive { get; private set; }

    public string ContainerId { get; private set; }

    public string ContentId { get; private set; }

    public int DisplayIndex { get; private set; }
}
