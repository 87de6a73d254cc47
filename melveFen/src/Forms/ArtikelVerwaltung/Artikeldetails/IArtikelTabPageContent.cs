/*
 * Describes the content of an article detail tab: a user control, the controller types tied to it,
 * typed control lookup and an initialization flag.
 */
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails
{
    using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls;
    using System;
    using System.Windows.Forms;

    public interface IArtikelTabPageContent
    {
        UserControl Control { get; }

        Type[] Controller { get; }

        /// <summary>
        /// Constrained to UserControl, so callers get a typed control back without casting.
        /// </summary>
        T GetControl<T>() where T : UserControl;

        bool ContainsController(Type controllerType);

        bool IsInitialized { get; }
    }
}
