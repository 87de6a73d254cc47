/*
 * Reports a save outcome. Values start at 1, so the default value 0 names no member.
 */
namespace melveFen.ControllerClasses.ArtikelDetails;

internal enum ArtikelDetailsSaveResult
{
    Saved = 1,
    Errors = 2,
    Deleted = 3
}
