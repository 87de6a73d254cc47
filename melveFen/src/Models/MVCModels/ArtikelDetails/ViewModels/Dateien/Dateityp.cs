/*
 * Each member carries a CYLATRODisplayName holding its extension text, and the member all maps to
 * the wildcard ".*".
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Dateien;

internal enum Dateityp
{
    [CYLATRODisplayName(".gif")] gif,
    [CYLATRODisplayName(".jpg")] jpg,
    [CYLATRODisplayName(".png")] png,
    [CYLATRODisplayName(".mp3")] mp3,
    [CYLATRODisplayName(".flv")] flv,
    [CYLATRODisplayName(".fla")] fla,
    [CYLATRODisplayName(".pdf")] pdf,
    [CYLATRODisplayName(".*")] all,

}
