/*
 * View holding an IArtikel as DataSource. It answers whether that article is a Gutschein and
 * raises ArtikelTypChanged.
 */
using prireTec.classes.Models.Artikeldetails;
using System;

namespace melveFen.ControllerClasses.ArtikelDetails.Sonstiges
{
    public interface IArtikelSonstigesView
    {
        IArtikel DataSource { get; set; }

        bool ArtikelIstGutschein();
        
        event EventHandler<ArtikelTypChangedEventArgs> ArtikelTypChanged;
    }
}
