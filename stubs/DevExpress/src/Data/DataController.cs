// Stand-in for DevExpress.Data.DataController (DevExpress data): tells when the grid's rows were read anew.
using System;

namespace DevExpress.Data
{
    public class DataController
    {
        public event EventHandler Refreshed;

        public void RaiseRefreshed()
        {
            Refreshed?.Invoke(this, EventArgs.Empty);
        }
    }
}
