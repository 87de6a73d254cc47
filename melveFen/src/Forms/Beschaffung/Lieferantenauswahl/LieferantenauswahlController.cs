/*
 * Shows the supplier selection dialog and returns the kLieferant of the chosen supplier. The
 * static entry point stores the item ids on a new controller and opens the dialog. The dialog gets
 * its form from CreateForm and its rows from CreateDatasource. After OK, the id is read from the
 * data source's SelectedLieferant. The query lists only active suppliers and, when item ids are
 * given, only suppliers that are linked to every one of those items.
 */
using melveFen.Classes;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;
using CYLATRO.Database;
using prireTec;

namespace melveFen.Forms.Beschaffung.Lieferantenauswahl
{
    /// <summary>
    /// Controller-Klasse für das <see cref="LieferantenauswahlForm" />.
    /// </summary>
    /// <seealso cref="melveFen.Classes.DialogControllerAsync{TController, TForm, TDataSource}" />
    public class LieferantenauswahlController : DialogControllerAsync<LieferantenauswahlController, LieferantenauswahlForm, LieferantenauswahlDataSource>
    {
        #region Private Fields

        /// <summary>
        /// Null or empty means the supplier list is not filtered by item.
        /// </summary>
        private IEnumerable<int> _itemIdCollection;

        #endregion

        #region Public Methods
        
        /// <summary>
        /// Zeigt den Dialog zur Auswahl einen Lieferanten an.
        /// </summary>
        /// <param name="itemIdCollection">Die Ids der ggf. zuzuordnenden Artikel.</param>
        public static int ShowAndSelectLieferant(IEnumerable<int> itemIdCollection)
        {
            var controller = new LieferantenauswahlController { _itemIdCollection = itemIdCollection };
            return controller.ShowAndSelectSupplier();
        }

        #endregion

        #region Protected Methods

        /// <inheritdoc />
        protected override LieferantenauswahlDataSource CreateDatasource()
        {
            LieferantenauswahlDataSource dataSource = null;
            // Null or empty ids give an empty string, which leaves out both the IN filter and the
            // HAVING clause. The inner JOIN still drops suppliers that have no linked article.
            var artikelIdsInClause  = _itemIdCollection != null ? string.Join(",", _itemIdCollection): string.Empty;
            var notItemIdFilter     = string.IsNullOrWhiteSpace(artikelIdsInClause);
            using (var dbConnection = prireTec.DB.ConnectionFactory())
            {
                // GROUP BY gives one row per supplier, and MIN takes that supplier's own columns
                // from its joined rows. With ids {5,7} the query gets IN (5,7) and HAVING COUNT(*)
                // = 2, so a supplier linked only to 5 counts 1 and is left out. Count() also
                // counts repeated ids, which IN matches only once.
                var sql = $@"SELECT a.kLieferant, MIN(a.cFirma) cFirma, MIN(a.cFirmenZusatz) cFirmenZusatz, MIN(a.cKontakt) cKontakt, MIN(a.cTelDurchwahl) cTelDurchwahl, MIN(a.cOrt) cOrt, MIN(a.cTelZentralle) cTelZentralle, MIN(a.cPLZ) cPLZ, MIN(a.cLand) cLand, MIN(a.fVersandfreiAb) fVersandfreiAb, MIN(a.cLiefNr) cLiefNr, MIN(a.cLieferantID) cLieferantID
                         FROM dbo.tlieferant a
                         JOIN dbo.tliefartikel b ON b.tLieferant_kLieferant = a.kLieferant
                        WHERE cAktiv = 'Y' {(!notItemIdFilter ? $"AND b.tArtikel_kArtikel IN ({artikelIdsInClause})" : string.Empty)}
                     GROUP BY a.kLieferant
                    {(!notItemIdFilter ? $"HAVING COUNT(*) = {_itemIdCollection.Count()}" : string.Empty)}";
                // The column aliases match the [Column] names on LieferantenAuswahlLieferant.
                var query = dbConnection.Query<LieferantenAuswahlLieferant>(sql);

                dataSource = new LieferantenauswahlDataSource(query);
            }

            return dataSource;
        }

        /// <summary>
        /// Erzeugt eine neue Instanz der <see cref="LieferantenauswahlForm" /> Dialogklasse.
        /// </summary>
        protected override LieferantenauswahlForm CreateForm()
        {
            return new LieferantenauswahlForm();
        }

        #endregion

        #region Private Methods

        private int ShowAndSelectSupplier()
        {
            if (ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return -1;
            }

            // Cancel and OK without a selected row both return -1.
            return DataSource.SelectedLieferant?.SupplierId ?? -1;
        }

        #endregion
    }
}
