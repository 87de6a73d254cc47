/*
 * Offers a fixed set of widget names as shared instances. The constructor is private, so outside
 * code cannot make other keys, and keys compare by reference since Equals is not overridden.
 */
namespace CYLATRO.Wawi.Contracts.Windows.WidgetWindow
{
    /// <summary>
    /// Names a widget that the widget window can show.
    /// </summary>
    public sealed class WidgetKey
    {
        public static readonly WidgetKey CompactKundeInfoWidgetKey = new WidgetKey(nameof(CompactKundeInfoWidgetKey));
        public static readonly WidgetKey KundenHistorieWidgetKey = new WidgetKey(nameof(KundenHistorieWidgetKey));
        public static readonly WidgetKey LeftKundeDatalistWidget = new WidgetKey(nameof(LeftKundeDatalistWidget));
        public static readonly WidgetKey RightKundeDatalistWidget = new WidgetKey(nameof(RightKundeDatalistWidget));

        /// <summary>
        /// Each instance gets its own field's name through nameof, which ToString also returns.
        /// </summary>
        private WidgetKey(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
