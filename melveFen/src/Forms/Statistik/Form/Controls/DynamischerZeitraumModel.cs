/*
 * A list model for the dynamic period control that prepares three value/unit rows, one each for
 * years, months and days. Every row starts with Wert 0.
 */
namespace melveFen.Forms.Statistik.Form.Controls
{
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Common.Forms.ListView.Events;


    /// <summary>
    /// Implementiert das DataListView Model des <see cref="DynamischerZeitraumControl"/> Steuerelementes
    /// </summary>
    public class DynamischerZeitraumModel : IListViewCollection
    {
        /// <summary>
        /// Each read of Zeiteinheit.JahrEinheit builds a new instance, and Zeiteinheit does not
        /// override Equals. This field therefore holds its own object, which is never equal to
        /// another JahrEinheit read.
        /// </summary>
        private ZeiteinheitFrequenz jahreinheit = new ZeiteinheitFrequenz
                                                  {
                                                      Einheit = Zeiteinheit.JahrEinheit
                                                  };

        private ZeiteinheitFrequenz monatEinheit = new ZeiteinheitFrequenz
                                                   {
                                                       Einheit = Zeiteinheit.MonatEinheit
                                                   };

        private ZeiteinheitFrequenz tagEinheit = new ZeiteinheitFrequenz
                                                 {
                                                     Einheit = Zeiteinheit.TagEinheit
                                                 };

        /// <summary>
        /// Empty handler: the columns generated from the ListViewColumn attributes are left as they
        /// are.
        /// </summary>
        public void ColumnsGenerated(object sender, ColumnsGeneratedEventArgs args)
        {
        }
    }
}
