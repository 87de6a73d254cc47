namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// A list view element that sets how its row is drawn.
    /// </summary>
    public interface IListViewCustomRendering
    {
        void BeforeRender(ListViewRenderArgs args);
    }
}
