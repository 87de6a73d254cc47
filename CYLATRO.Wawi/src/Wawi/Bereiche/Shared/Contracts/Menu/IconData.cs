namespace CYLATRO.Wawi.Bereiche.Shared.Contracts.Menu
{
    /// <summary>
    /// The icon of a menu entry: where it is and what kind of image it is.
    /// </summary>
    public class IconData
    {
        public enum IconType
        {
            Bitmap,
            Svg
        }

        public IconData(string source, IconType type)
        {
            Source = source;
            Type = type;
        }

        public string Source { get; }

        public IconType Type { get; }
    }
}
