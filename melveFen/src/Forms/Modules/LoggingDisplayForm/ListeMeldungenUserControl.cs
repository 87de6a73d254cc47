/*
 * User control that lists plain text messages in a single-column details view. Fill turns each
 * string into an object that holds it under the key "Meldung", installs one header over that key,
 * then loads the objects and refreshes the list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using talteNor.cylatroListViewEx;
using prireTec;

namespace melveFen.Forms.Modules.LoggingDisplayForm
{
    [ToolboxItem(false)]
    public partial class ListeMeldungenUserControl : UserControl
    {
        // Fields
        private cylatroListViewEx listViewMeldungen;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListeMeldungenUserControl()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Fill(IEnumerable<string> lMessages, string cHeaderMeldung)
        {
            // Each message becomes one row: two strings give two objects, and an empty sequence
            // gives an empty list under the header.
            var ltcObjectList = new cylatroObjectList<cylatroObject>();
            foreach(var cMeldung in lMessages)
            {
                cylatroObject loObject = new cylatroObject();
                loObject.add("Meldung", cMeldung);
                
                ltcObjectList.Add(loObject);                
            }


            // The header's last argument repeats the "Meldung" key used above; the column is 810
            // wide and can be neither clicked nor sorted.
            listViewMeldungen.setListViewHeader(
                    new List<cylatroListViewExHeader>
                    {
                        new cylatroListViewExHeader(1, 0, cHeaderMeldung, "Meldung")
                        {
                            Clickable = false,
                            Sortable =  false,
                            Size = 810,
                            SQLDbType = SqlDbType.VarChar,
                        }
                    });
            listViewMeldungen.setDataObjectList(ltcObjectList);
            listViewMeldungen.refreshData();
        }
    }
}
