namespace melveFen.Classes.Image
{
    /// <summary>
    /// The file dialogs' image settings of a dialog that loads and exports pictures (the category details hold one).
    /// </summary>
    public class ImageDialogTools
    {
    }
}
