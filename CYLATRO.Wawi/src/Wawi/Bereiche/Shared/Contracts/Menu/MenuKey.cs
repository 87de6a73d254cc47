namespace CYLATRO.Wawi.Bereiche.Shared.Contracts.Menu
{
    /// <summary>
    /// Names an entry of an area's menu.
    /// </summary>
    public sealed class MenuKey
    {
        public MenuKey(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
