namespace melveFen.Forms.Mahnwesen.OffenePosten
{
    /// <summary>
    /// Opens the open items of the dunning area.
    /// </summary>
    public static class OffenePostenController
    {
        public static void Run()
        {
            using (var view = new OffenePostenView { ViewModel = new OffenePostenViewModel() })
            {
                view.LoadFilterDataAsync().Wait();
                view.ShowDialog();
            }
        }
    }
}
