namespace prireTec.Templates
{
    /// <summary>
    /// The text of a rendering that had no errors.
    /// </summary>
    internal sealed class RenderResult : IRenderResult
    {
        public RenderResult(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
