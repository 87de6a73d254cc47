namespace prireTec.classes.ConnectorClasses.Interfaces
{
    /// <summary>
    /// A checksum that the Wawi hands back to the shop connector with its acknowledgement (AckData.Checksums); the
    /// savers only collect them.
    /// </summary>
    public interface IChecksum
    {
    }
}
