namespace melveFen.Forms.Wareneingangsarchiv
{
    /// <summary>
    /// The goods receipt archive.
    /// </summary>
    public static class Wareneingangsarchiv
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new WareneingangsarchivForm();
            frm.ShowDialog();
        }
    }
}
