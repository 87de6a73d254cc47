namespace melveFen.Classes.Update
{
    /// <summary>
    /// Values of the standard update that the update tasks name in their notices.
    /// </summary>
    internal static class StandardUpdate
    {
        /// <summary>
        /// The name of the data center that the notice of a vault it cannot read names.
        /// </summary>
        // Stand-in: no file gives the data center's name; its name stands as its text, as a resource's key does where no comment gives one.
        public static string DataCenterName => nameof(DataCenterName);
    }
}
