// Stand-in: the upload files of the article details; the first commit does not hold this control, and its host uses none of its members.
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.DownloadUpload
{
    /// <summary>
    /// The upload files of the article details.
    /// </summary>
    public class ArtikelUploadDateienControl : privaNix.cylatroUserControl
    {
        public ArtikelUploadDateienControl()
        {
            Name = nameof(ArtikelUploadDateienControl);
        }
    }
}
