/*
 * Selects insert or edit mode for the upload-files controller. Undefined is the zero default.
 */
namespace melveFen.ControllerClasses.ArtikelDetails.ArtikelDateien
{
    public enum ArtikelUploadDateienControllerMode
    {
        Undefined = 0,

        InsertItem,

        EditItem
    }
}
