namespace prireTec.Templates
{
    /// <summary>
    /// The text that a template rendered without errors (<see cref="Template.RenderAndThrow"/>).
    /// </summary>
    public interface IRenderResult
    {
        string Text { get; }
    }
}
