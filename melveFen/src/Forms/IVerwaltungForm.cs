namespace melveFen.Forms;

/// <summary>
/// The window of a main area (<see cref="VerwaltungBase{TForm,TDataSource}"/>): it shows the lists of the area's data source.
/// </summary>
public interface IVerwaltungForm<TDataSource>
{
    /// <summary>The area's data source, handed over by the area once the window is created.</summary>
    TDataSource DataSource { get; set; }
}
