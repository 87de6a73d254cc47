/*
 * Runs the dialog for managing free fields (Freifelder), coupling a free-field browser with a
 * product-group (Warengruppe) check list. ShowDialog builds the view, then the product-group
 * controller and the view model, and wires their events. Selecting a free field pushes its
 * product-group visibilities into the check list, and checking a group writes back into the
 * selected field. When the view raises SaveRequested, each changed field list is synced and the
 * article field-to-group assignments are written through a temporary table. Dispose removes every
 * subscription and releases the model, the controller and the view.
 */
namespace melveFen.Forms.Einstellungen.Freifelder
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using melveFen.ControllerClasses.MVCController;

    using prireTec.classes.solsaTec;
    using prireTec.classes.Models.Attribute;
    using prireTec.classes.Models.Warengruppe;

    using CYLATRO.Database.QueryTools;

    /// <summary>
    /// Controller für die Verwaltung der Freifelder
    /// </summary>
    public sealed class FreifeldVerwaltungController : DialogViewControllerBase, IFreifeldVerwaltungController, IDisposable
    {
        /// <summary>
        /// Set on each ShowDialog call and used by the event handlers, which assume it is not null
        /// while the dialog is open.
        /// </summary>
        private WarengruppenController? _warengruppenController;

        #region ctor.

        /// <summary>
        /// Private, so outside this class instances come only from Run, which disposes them after
        /// one dialog.
        /// </summary>
        private FreifeldVerwaltungController()
        {
        }

        #endregion ctor.

        #region Methods

        /// <inheritdoc/>
        public DialogResult ShowDialog(cylatroAttributBase.Bezugstyp? defaultBezugstyp = default!)
        {
            using var view = this.CreateNewView();
            // The product-group controller needs the part view of the newly created view, so the
            // view must exist first.
            this._warengruppenController = new WarengruppenController(view.GetWarengruppenPartView());
            this._warengruppenController.InitializeViewModel();
            // Uses the controller's view model, which InitializeViewModel has just prepared; the
            // order of these two calls matters.
            this.CreateNewViewModel(this._warengruppenController.ViewModel!, defaultBezugstyp);
            this._warengruppenController.WarengruppeCheckedChanged += this.OnWarengruppeCheckedChanged;

            view.ViewModel = this.Model;
            var res = this.ShowDialog(view, false);
            // Detached once the dialog returns; Dispose detaches it again, and removing a handler
            // that is no longer attached has no effect.
            this._warengruppenController.WarengruppeCheckedChanged -= this.OnWarengruppeCheckedChanged;

            return res;
        }

        /// <summary>
        /// Wird als einmaliger Aufruf von der Anwendung benutzt
        /// </summary>
        /// <param name="bezugstyp">Gibt den Standardbezugstyp vor</param>
        public static void Run(cylatroAttributBase.Bezugstyp bezugstyp)
        {
            using var viewController = new FreifeldVerwaltungController();
            _ = viewController.ShowDialog(bezugstyp);
        }

        private void OnFreifeldBrowserViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            var fbmv = sender as FreifeldBrowserViewModel;
            // Reacts only to changes of SelectedFreifeld and ignores other properties and senders
            // of another type.
            if (fbmv is not null && e.PropertyName.Equals(nameof(FreifeldBrowserViewModel.SelectedFreifeld)))
            {
                if (fbmv.SelectedFreifeld is not null)
                {
                    // A selected field shows its own group visibilities; with no selection every
                    // group is unchecked.
                    this._warengruppenController!.UpdateWarengruppenCheckedStates(fbmv.SelectedFreifeld.WarengruppenSichtbarkeiten);
                }
                else
                {
                    this._warengruppenController!.UncheckAll();
                }

                // Groups can only be edited while a field is selected, because check changes are
                // written into that field.
                this.View.SetWarengruppenEnabledState(fbmv.SelectedFreifeld is not null);
                this.View.ForceRefreshWarengruppenControl();
            }
        }

        private void Save()
        {
            this.SaveAttribute();
        }

        private void SaveAttribute()
        {
            // Goes through the field list of every reference type, skipping types whose list is
            // null.
            foreach (var fbmv in this.View.ViewModel.FreifeldBrowserViewModel.FreifeldLists)
            {
                if (fbmv.Value is not null)
                {
                    if (fbmv.Key == cylatroAttributBase.Bezugstyp.Artikel)
                    {
                        // Überprüfe, ob Hauptwarengruppe aktiv ist
                        foreach (var t in fbmv.Value)
                        {
                            // The default group is not stored as a group row but as the flag for
                            // articles without a group, set here before the list is synced.
                            var hasDefault = t.WarengruppenSichtbarkeiten.Any(x => x is DefaultWarengruppe);
                            t.AktivFuerArtikelOhneWarengruppe = hasDefault;
                        }
                    }

                    // Unchanged lists are not written back.
                    if (fbmv.Value.HasChanged)
                    {
                        fbmv.Value.SyncToDatabase();
                    }

                    if (fbmv.Key == cylatroAttributBase.Bezugstyp.Artikel)
                    {
                        // Speichern der zugeordneten Warengruppen
                        var list = new List<FreifeldWarenGruppeEntity>();
                        foreach (var entry in fbmv.Value)
                        {
                            // Collects one key pair per field and assigned group, leaving out the
                            // default group, which is carried by the flag above.
                            list.AddRange(
                                entry.WarengruppenSichtbarkeiten.Where(
                                    x => x is not DefaultWarengruppe).Select(
                                    t => new FreifeldWarenGruppeEntity(entry.FreifeldKey, t.Pk)));
                        }

                        using var dc = new CYLATRO.Database.DatabaseConnection();
                        string sqlTempTableName = SqlTempTableCreator.CreateTemporarySqlTable(dc, list);
                        // The DELETE removes every assignment row whose pair is missing from the
                        // temporary table, and the INSERT adds each pair not yet stored, so the
                        // table ends up holding exactly the collected pairs. With an empty list,
                        // all rows are deleted.
                        const string QueryString = @"DELETE FROM dbo.tAttributWarengruppe
WHERE kAttributWarengruppe IN ( SELECT kAttributWarengruppe 
FROM tAttributWarengruppe AS aw
LEFT JOIN {0} AS temp ON aw.kWarengruppe = temp.kWarengruppe AND aw.kAttribut = temp.kAttribut
WHERE temp.kWarengruppe IS NULL OR temp.kAttribut IS NULL );

INSERT INTO dbo.tAttributWarengruppe ( kWarengruppe, kAttribut )
SELECT temp.kWarenGruppe, temp.kAttribut
FROM {0} AS temp
LEFT JOIN tAttributWarengruppe AS aw ON aw.kWarengruppe = temp.kWarengruppe AND aw.kAttribut = temp.kAttribut
WHERE aw.kAttribut IS NULL OR aw.kWarengruppe IS NULL;";
                        CYLATRO.Database.DbConnectionExtensions.ExecuteNonQuery(dc, string.Format(QueryString, sqlTempTableName), null, default, 7200);
                    }
                }
            }
        }

        private void OnWarengruppeCheckedChanged(object? sender, WarengruppeViewModel e)
        {
            // Sichtbarkeit im ViewModel addieren/entfernen
            this.Model.FreifeldBrowserViewModel.UpdateWarengruppenVisibilityForSelectedItem(e);
        }

        #endregion Methods

        #region Properties

        private FreifeldVerwaltungView View
        {
            get;
            set;
        }

        private void OnSaveRequested(object? sender, EventArgs e)
        {
            this.Save();
        }

        private FreifeldVerwaltungView CreateNewView()
        {
            this.View = new FreifeldVerwaltungView();
            // Saving runs only when the view asks for it through this event.
            this.View.SaveRequested += this.OnSaveRequested;

            return this.View;
        }

        private void CreateNewViewModel(WarengruppenViewModel warengruppenViewModel, cylatroAttributBase.Bezugstyp? defaultBezugstyp = default!)
        {
            // On a repeated call the handler is removed from the old browser model first, so it
            // does not receive events twice.
            if (this.Model is not null)
            {
                this.Model.FreifeldBrowserViewModel.PropertyChanged -= this.OnFreifeldBrowserViewModelPropertyChanged;
            }

            this.Model = new FreifeldVerwaltungViewModel(warengruppenViewModel, defaultBezugstyp);
            this.Model.FreifeldBrowserViewModel.PropertyChanged += this.OnFreifeldBrowserViewModelPropertyChanged;
        }

        /// <inheritdoc/>
        public IFreifeldVerwaltungViewModel Model
        {
            get;
            private set;
        }

        #endregion Properties

        /// <inheritdoc/>
        public DialogResult ShowDialog()
        {
            // Opens without a default reference type.
            return this.ShowDialog(null);
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Each step checks for null, so Dispose also works when ShowDialog was never called.
            if (this._warengruppenController is not null)
            {
                this._warengruppenController.WarengruppeCheckedChanged -= this.OnWarengruppeCheckedChanged;
            }

            if (this.Model?.FreifeldBrowserViewModel is not null)
            {
                this.Model.FreifeldBrowserViewModel.PropertyChanged -= this.OnFreifeldBrowserViewModelPropertyChanged;
            }

            (this.Model as IDisposable)?.Dispose();

            this._warengruppenController?.Dispose();

            if (this.View is not null)
            {
                this.View.SaveRequested -= this.OnSaveRequested;
                this.View.Dispose();
                // Cleared so that a second Dispose skips detaching and disposing the view.
                this.View = null!;
            }
        }
    }
}
