/*
 * Plain struct returned by IAmazonListingEditor.EditAmazonGroup, carrying the form's DialogResult
 * and a CancelVorgang flag.
 */
using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public struct AmazonListingEditorReturnValues
    {
        public DialogResult BasisFormDialogResult;
        public bool CancelVorgang;
    }
}
