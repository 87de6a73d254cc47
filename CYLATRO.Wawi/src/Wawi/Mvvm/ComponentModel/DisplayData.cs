namespace CYLATRO.Wawi.Mvvm.ComponentModel
{
    /// <summary>
    /// What a member's display attributes say: the name shown for it and its description.
    /// </summary>
    public struct DisplayData
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
