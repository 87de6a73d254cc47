/*
 * Contract for the delete-category dialog: it holds a view model, exposes the deletion options and
 * target category as settable properties, is shown modally and is disposable.
 */
namespace melveFen.Forms.KategorieLoeschen
{
    using System;
    using System.Windows.Forms;

    internal interface IKategorieLoeschenView : IDisposable
    {
        IKategorieLoeschenViewModel ViewModel { get; set; }

        bool DontDeleteSubCategories { get; set; }

        bool SetAmazonBestandZero { get; set; }

        bool RemoveProductsFromAmazon { get; set; }

        bool ExecuteWorkflowProductDeleted { get; set; }

        string AttachToCategory { get; set; }

        DialogResult ShowDialog();
    }
}
