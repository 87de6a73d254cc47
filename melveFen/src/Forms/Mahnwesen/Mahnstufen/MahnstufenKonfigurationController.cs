namespace melveFen.Forms.Mahnwesen.Mahnstufen
{
    /// <summary>
    /// Opens the configuration of the dunning levels.
    /// </summary>
    public static class MahnstufenKonfigurationController
    {
        public static void Run()
        {
            using (var form = new MahnstufenKonfigurationForm())
            {
                form.ShowDialog();
            }
        }
    }
}
