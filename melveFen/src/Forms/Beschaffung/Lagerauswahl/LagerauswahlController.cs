/*
 * Lets the user pick one active warehouse in a modal dialog and returns its number.
 * ShowAndSelectLager creates the controller, and the CreateDatasource and CreateForm overrides
 * supply the rows and the form to the base dialog controller. The data source holds the rows read
 * from dbo.tWarenLager and the row the form reports as selected. It raises PropertyChanged when
 * either value is replaced, so bound views can follow.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using melveFen.Classes;
using melveFen.Forms.Customer.Adressen.DataSource;
using melveFen.Forms.Collections.CollectionClasses;
using prireTec;
using prireTec.Collections;
using CYLATRO.Database;

namespace melveFen.Forms.Beschaffung.Lagerauswahl;

public class LagerauswahlController : DialogControllerAsync<LagerauswahlController, LagerauswahlForm, LagerauswahlDataSource>
{
    public static int ShowAndSelectLager()
    {
        var controller = new LagerauswahlController();
        var result     = controller.ShowDialog();
        // Returns -1 when the dialog is not closed with OK. It also returns -1 when OK is pressed
        // but no row is selected. Otherwise it returns the kWarenLager value of the chosen row,
        // for example 3 when warehouse 3 is highlighted.
        return result == DialogResult.OK ? controller.DataSource.SelectedLager?.Warenlager ?? -1 : -1;
    }
    
    protected override LagerauswahlDataSource CreateDatasource()
    {
        LagerauswahlDataSource   dataSource = null;
        // The connection is disposed right after the single query, so the data source receives
        // only the mapped rows.
        using (var conn = DB.ConnectionFactory())
        {
            // Only warehouses flagged nAktiv = 1 are offered, so inactive ones can't be chosen in
            // this dialog.
            var sql = @"SELECT *
                         FROM dbo.tWarenLager
                        WHERE nAktiv = 1";

            var dp1 = conn.Query<LagerauswahlLager>(sql);

            dataSource = new LagerauswahlDataSource(dp1);
        }
        return dataSource;
    }

    protected override LagerauswahlForm CreateForm()
    {
        return new LagerauswahlForm();
    }
}

public sealed class LagerauswahlDataSource : INotifyPropertyChanged, ICanSaveToDatabase
{
    /// <summary>
    /// Private backing field for property LagerCollection
    /// </summary>
    private IList<LagerauswahlLager> _lagerCollection;

    /// <summary>
    /// Private backing field for property SelectedLager
    /// </summary>
    private LagerauswahlLager _selectedLager;

    /// <summary>
    /// Initializes a new instance of the <see cref="LagerauswahlDataSource"/> class.
    /// </summary>
    public LagerauswahlDataSource(IList<LagerauswahlLager> collection)
    {
        this.LagerCollection = collection;
    }

    public IList<LagerauswahlLager> LagerCollection
    {
        get
        {
            return this._lagerCollection;
        }
        set
        {
            // Assigning the list already held returns early, so no PropertyChanged is raised and
            // bound views are not refreshed for nothing.
            if (Equals(this._lagerCollection, value))
            {
                return;
            }
            this._lagerCollection = value;
            this.OnPropertyChanged( nameof(LagerCollection));
        }
    }
    
    public LagerauswahlLager SelectedLager
    {
        get
        {
            return _selectedLager;
        }
        set
        {
            // LagerauswahlLager does not override Equals, so this compares references. Picking the
            // same row object again raises nothing, while a different object with equal fields
            // still raises the event.
            if (Equals(_selectedLager, value))
            {
                return;
            }
            _selectedLager = value;
            OnPropertyChanged(nameof(SelectedLager));
        }
    }
    
    /// <summary>
    /// Sync all changes to DB 
    /// </summary>
    public void SyncToDatabase()
    {
    }

    /// <summary>
    /// Occurs, when a property value changed.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the <see cref="INotifyPropertyChanged.PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">The name of the property that changes.</param>
    private void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        // The ?. call means properties can change on a data source with no subscribers without
        // throwing.
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    
}
