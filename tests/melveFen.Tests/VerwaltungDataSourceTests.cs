/*
 * Checks the list data-source base class with a minimal filter and a source whose single row is
 * the filter's search term, so GetData shows which filter state the last load saw. The other tests
 * bind a one-row BindingList of order-row view models to DataListView instances. They check
 * headers, cell texts and background colours, covering extra columns taken from a row's own
 * dictionary and columns added by a ColumnsGenerated handler. Rows are refreshed through
 * BindingList.ResetItem, and columns through RebuildColumns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms;
using NSubstitute;
using NUnit.Framework;
using prireTec.BusinessLayer;

namespace melveFen.Tests
{
    /// <summary>
    /// The data source of an area's list: it loads nothing and reports no change until it is resumed, then reloads
    /// whenever its filter's criteria change, and hands the user's column sorting to its filter once.
    /// </summary>
    [TestFixture]
    public class VerwaltungDataSourceTests
    {
        /// <summary>
        /// Implements IFilterSupportsSorting so that Sort on the data source can pass the column
        /// order into the filter.
        /// </summary>
        private sealed class Filter : FilterBase, IFilterSupportsSorting
        {
            private string _suchbegriff;
            /// <summary>
            /// Starts as an empty list, so Sorting is never null before the first sort.
            /// </summary>
            private IEnumerable<FilterSortInfo> _sorting = new List<FilterSortInfo>();

            public string Suchbegriff
            {
                get => _suchbegriff;
                // Goes through the base class's SetField; the reload assertions below depend on
                // filter changes being noticed this way.
                set => SetField(ref _suchbegriff, value);
            }

            public IEnumerable<FilterSortInfo> Sorting
            {
                get => _sorting;
                set => SetField(ref _sorting, value);
            }
        }

        private sealed class Liste : VerwaltungDataSourceBase<string, Filter>
        {
            public Liste() : base(new Filter())
            {
            }

            /// <summary>
            /// Yields one row per load, the search term current at that moment; the token is not
            /// consulted.
            /// </summary>
            protected override IEnumerable<string> GetDataInternal(CancellationToken token)
            {
                yield return Filter.Suchbegriff;
            }
        }

        [Test]
        public void FilterChanges_ReloadOnlyWhileResumed_AndSortingReachesTheFilterOnce()
        {
            var liste = new Liste();
            int geaendert = 0;
            liste.DataChanged += (sender, e) => geaendert++;

            // While the source is still suspended, a change loads nothing and raises no
            // DataChanged.
            liste.Filter.Suchbegriff = "A-1";
            Assert.That(liste.GetData(), Is.Empty);
            Assert.That(geaendert, Is.EqualTo(0));

            // From Resume through the change to "A-2", two DataChanged events are counted, and
            // GetData reflects the new term.
            liste.Resume();
            liste.Filter.Suchbegriff = "A-2";
            Assert.That(liste.GetData(), Is.EqualTo(new[] { "A-2" }));
            Assert.That(geaendert, Is.EqualTo(2));

            // The column substitute only needs PropertyName. The sort is expected to reach the
            // filter as that property name with SortOrder.Descending mapped to
            // ListSortDirection.Descending.
            var spalte = Substitute.For<IListViewColumn>();
            spalte.PropertyName.Returns("cAuftragsNr");
            var sortierung = new[] { new SortInfo(spalte, System.Windows.Forms.SortOrder.Descending) };
            // Sorting twice with the same order leaves one entry in the filter and raises only one
            // more event, 2 to 3.
            liste.Sort(sortierung);
            liste.Sort(sortierung);
            Assert.That(liste.Filter.Sorting.Single(), Is.EqualTo(new FilterSortInfo("cAuftragsNr", ListSortDirection.Descending)));
            Assert.That(geaendert, Is.EqualTo(3));

            // After Suspend, changing the term raises nothing, so the count stays at 3.
            liste.Suspend();
            liste.Filter.Suchbegriff = "A-3";
            Assert.That(geaendert, Is.EqualTo(3));
        }

        /// <summary>A row of a user's own query: its order number, and the further columns the query brought.</summary>
        private sealed class Bestellzeile : BusinessBase<int>, IOverfillProxy
        {
            public string BestellNr { get; set; }

            /// <summary>
            /// Column values beyond the marked properties, keyed by column name. Its keys are the
            /// overfill column names, expected in the order they were added.
            /// </summary>
            public Dictionary<string, object> Weitere { get; } = new Dictionary<string, object>();

            public IEnumerable<string> GetOverfillPropertyNames() => Weitere.Keys;

            /// <summary>
            /// Throws KeyNotFoundException for a name that is not in Weitere.
            /// </summary>
            public object GetValue(string name) => Weitere[name];
        }

        private sealed class BestellzeileViewModel : OverfillViewModelBase<Bestellzeile>, IListViewCustomRendering
        {
            public BestellzeileViewModel(Bestellzeile bestellzeile) : base(bestellzeile)
            {
            }

            /// <summary>
            /// The column caption, not the property name, is what the headers show and what
            /// BeforeRender compares against.
            /// </summary>
            [ListViewColumn("BestellNr.")]
            public string BestellNr => Business.BestellNr;

            [ListViewColumn("Angemahnt")]
            public bool Angemahnt { get; set; }

            /// <summary>
            /// Marked as a column but hidden, so Id appears in none of the expected header lists.
            /// </summary>
            [ListViewColumn("Interne Nr.")]
            [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
            public int Id => Business.Id;

            /// <summary>
            /// Colours only the BestellNr. cell yellow, and only while Angemahnt is true; every
            /// other cell keeps the list's back colour.
            /// </summary>
            public void BeforeRender(ListViewRenderArgs args)
            {
                if (Angemahnt && args.ColumnName == "BestellNr.")
                {
                    args.BackgroundColor = System.Drawing.Color.Yellow;
                }
            }
        }

        [Test]
        public void CustomQueryList_ShowsTheFurtherColumnsOfItsRowsAfterTheMarkedOnes_APlainListLeavesThemOut()
        {
            var zeile = new Bestellzeile { Id = 7, BestellNr = "B-7" };
            zeile.Weitere["Kostenstelle"] = "KS 12";
            zeile.Weitere["Gewicht"] = 2.5m;
            var liste = new BindingList<BestellzeileViewModel> { new BestellzeileViewModel(zeile) };

            // Custom generation appends the row's overfill columns, and the default list shows
            // only the marked visible properties.
            using (var listView = new DataListView { ColumnGeneration = ListViewColumnGeneration.Custom })
            using (var plainListView = new DataListView())
            {
                listView.DataSource = liste;
                plainListView.DataSource = liste;

                // Expected headers: the two visible marked columns first, then the overfill names
                // in key order, so Kostenstelle comes before Gewicht.
                Assert.That(listView.Columns.Cast<ColumnHeader>().Select(c => c.Text), Is.EqualTo(new[] { "BestellNr.", "Angemahnt", "Kostenstelle", "Gewicht" }));
                Assert.That(listView.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text), Is.EqualTo(new[] { "B-7", "False", "KS 12", "2.5" }));
                Assert.That(plainListView.Columns.Cast<ColumnHeader>().Select(c => c.Text), Is.EqualTo(new[] { "BestellNr.", "Angemahnt" }));

                // Changing the dictionary alone does not update the view; ResetItem re-reads the
                // row so that cell 2 shows "KS 13".
                zeile.Weitere["Kostenstelle"] = "KS 13";
                liste.ResetItem(0);
                Assert.That(listView.Items[0].SubItems[2].Text, Is.EqualTo("KS 13"));
            }
        }

        [Test]
        public void Rows_ColourTheCellsOfTheColumnTheyName_WhenTheirStateChanges()
        {
            var zeile = new BestellzeileViewModel(new Bestellzeile { Id = 8, BestellNr = "B-8" });
            var liste = new BindingList<BestellzeileViewModel> { zeile };

            using (var listView = new DataListView())
            {
                listView.DataSource = liste;
                // Before the row is marked, its first cell keeps the list's own back colour.
                Assert.That(listView.Items[0].SubItems[0].BackColor, Is.EqualTo(listView.BackColor));

                // After ResetItem, only cell 0 (BestellNr.) turns yellow, while cell 1 keeps the
                // default colour and shows the new value "True".
                zeile.Angemahnt = true;
                liste.ResetItem(0);
                Assert.That(listView.Items[0].SubItems[0].BackColor, Is.EqualTo(System.Drawing.Color.Yellow));
                Assert.That(listView.Items[0].SubItems[1].BackColor, Is.EqualTo(listView.BackColor));
                Assert.That(listView.Items[0].SubItems[1].Text, Is.EqualTo("True"));
            }
        }

        [Test]
        public void ColumnsGenerated_ShowsTheColumnsItsHandlerAdds_RebuildColumnsAsksAgain()
        {
            var liste = new BindingList<BestellzeileViewModel> { new BestellzeileViewModel(new Bestellzeile { Id = 9, BestellNr = "B-9" }) };
            var mitStatus = false;

            using (var listView = new DataListView())
            {
                // Runs on every column generation, and adds the virtual Status column only while
                // mitStatus is true.
                listView.ColumnsGenerated += (sender, e) =>
                {
                    if (mitStatus)
                    {
                        // The virtual column computes its text from the bound row, giving
                        // "angemahnt" or "offen".
                        e.Columns.Add(ListViewColumn.CreateVirtual("Status", row => ((BestellzeileViewModel)row).Angemahnt ? "angemahnt" : "offen"));
                    }
                };
                listView.DataSource = liste;
                // The first generation ran while mitStatus was false, so there is no Status
                // column.
                Assert.That(listView.Columns.Cast<ColumnHeader>().Select(c => c.Text), Is.EqualTo(new[] { "BestellNr.", "Angemahnt" }));

                mitStatus = true;
                // RebuildColumns generates the columns again, so the handler now adds Status. The
                // row is not marked, so its cell reads "offen".
                listView.RebuildColumns();

                Assert.That(listView.Columns.Cast<ColumnHeader>().Select(c => c.Text), Is.EqualTo(new[] { "BestellNr.", "Angemahnt", "Status" }));
                Assert.That(listView.Items[0].SubItems[2].Text, Is.EqualTo("offen"));
            }
        }
    }
}
