/*
 * Supplies the generic DialogControllerAsync base with the concrete attachment form and a factory
 * for empty data sources.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Anhaenge.Forms;
using melveFen.Classes;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Anhaenge
{
    /// <summary>
    /// Fragt Name und Datei einer gespeicherten Datei der Vorlagen ab; die Vorlagenverwaltung liest danach
    /// <see cref="DialogControllerAsync{TController,TForm,TDataSource}.DataSource"/>.
    /// </summary>
    internal sealed class VorlagenverwaltungAnhaengeController : DialogControllerAsync<VorlagenverwaltungAnhaengeController, VorlagenverwaltungAnhaengeForm, VorlagenverwaltungAnhaengeDataSource>
    {
        public VorlagenverwaltungAnhaengeController()
        {
        }

        public VorlagenverwaltungAnhaengeController(VorlagenverwaltungAnhaengeDataSource dataSource)
        {
            // Setting DataSource here lets an existing attachment open with its current name and
            // file.
            DataSource = dataSource;
        }

        /// <summary>
        /// Each call gives a new object whose Name and Path are empty strings.
        /// </summary>
        protected override VorlagenverwaltungAnhaengeDataSource CreateDatasource() => new VorlagenverwaltungAnhaengeDataSource();

        protected override VorlagenverwaltungAnhaengeForm CreateForm() => new VorlagenverwaltungAnhaengeForm();
    }
}
