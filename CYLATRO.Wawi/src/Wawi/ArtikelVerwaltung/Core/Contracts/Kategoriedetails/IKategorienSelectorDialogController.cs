using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails
{
    /// <summary>
    /// A dialog that shows the Wawi's category tree and lets the user choose one category or several
    /// (<see cref="IDialogWindowService" /> shows it; after <see cref="OkCommand" /> the chosen ones are in
    /// <see cref="SelectedKategorien" />).
    /// </summary>
    public interface IKategorienSelectorDialogController : IDialogController, IDisposable
    {
        /// <summary>Whether more than one category may be chosen.</summary>
        bool AllowMultiSelection { get; set; }

        /// <summary>The button that takes the choice.</summary>
        DialogCommandViewModel OkCommand { get; }

        /// <summary>The chosen categories.</summary>
        IReadOnlyList<KategorieKey> SelectedKategorien { get; }
    }
}
