/*
 * Queues column renames through Add and applies them in Run to saved list-view layouts. Run groups
 * the queued items by context and loads the layouts found for each context name. For each list
 * view, it decodes each layout's JSON map and rewrites the Base64 layout text of matching entries.
 * A layout is saved only when some text changed. Items stay in memory after Run, so a second Run
 * applies them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;

namespace melveFen.Classes.Update.Services
{
    public class ListViewColumnRenameService : IListViewColumnRenameService
    {
        public ListViewColumnRenameService()
        {
            this.Items = new List<ListViewColumnRenameItem>();
        }

        private List<ListViewColumnRenameItem> Items { get; set; }

        public void Run()
        {
            var itemsGroupedByContext = this.Items.GroupBy(i => i.Context);
            foreach (var items in itemsGroupedByContext)
            {
                var layouts = cylatroUserlayoutList.FindByName(items.Key);
                var itemsGroupedByListView = items.GroupBy(i => i.ListView);
                foreach (var listViewItem in itemsGroupedByListView)
                {
                    // cWert is parsed again for each list-view group, so a layout matched by two
                    // list views sees the first group's saved changes and may be written twice.
                    foreach (var dbLayout in layouts)
                    {
                        var changedAny = false;
                        var entries = JsonConvert.DeserializeObject<Dictionary<string, string>>(dbLayout.cWert);
                        // Matching is by suffix, so an entry key only ending with the list-view
                        // name is also rewritten.
                        var relevantEntries = entries.Where(i => i.Key.EndsWith(listViewItem.Key)).ToList();
                        foreach (var relevantEntry in relevantEntries)
                        {
                            var submap = JsonConvert.DeserializeObject<Dictionary<string, string>>(relevantEntry.Value);
                            // Only the first pair of the inner map is taken as the layout; an
                            // empty map throws here.
                            var layoutEntry = submap.First();
                            var layout = Encoding.UTF8.GetString(Convert.FromBase64String(layoutEntry.Value));
                            var initial = layout;
                            foreach (var entry in listViewItem)
                            {
                                // With old "12" and new "15", "N12|" becomes "N15|", and the
                                // trailing bar leaves "N120|" untouched. Renames run in the order
                                // they were added, so A to B followed by B to C turns A into C.
                                var oldCol = $"N{entry.ColumnOld}|";
                                var newCol = $"N{entry.ColumnNew}|";
                                layout = layout.Replace(oldCol, newCol);
                            }

                            if (!layout.Equals(initial, StringComparison.InvariantCulture))
                            {
                                changedAny = true;
                                submap[layoutEntry.Key] = Convert.ToBase64String(Encoding.UTF8.GetBytes(layout));
                                entries[relevantEntry.Key] = JsonConvert.SerializeObject(submap);
                            }
                        }

                        // Leaves unchanged layouts alone, which avoids needless database writes.
                        if (changedAny)
                        {
                            dbLayout.cWert = JsonConvert.SerializeObject(entries); 
                            dbLayout.updateInDB();
                        }
                    }
                }
            }
        }

        public void Add(string context, string listView, string columnOld, string columnNew)
        {
            this.Items.Add(new ListViewColumnRenameItem(context, listView, columnOld, columnNew));
        }

        private class ListViewColumnRenameItem
        {
            public ListViewColumnRenameItem(string context, string listView, string columnOld, string columnNew)
            {
                this.Context = context;
                this.ListView = listView;
                this.ColumnOld = columnOld;
                this.ColumnNew = columnNew;
            }

            public string Context { get; private set; }
            public string ListView { get; private set; }
            public string ColumnOld { get; private set; }
            public string ColumnNew { get; private set; }
        }
    }
}
