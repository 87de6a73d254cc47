namespace melveFen.Classes.Update.Interface
{
    public interface IUpdateProgress : CYLATRO.Database.Update.Abstraction.Interfaces.IUpdateProgress
    {
        /// <summary>
        /// Percentages are on a scale of 0 to max, 100 by default; a null message
        /// is the default.
        /// </summary>
        void SetProgress(double prozentualerFortschritt, string message = null, double max = 100);
        string Titel { set; }
    }
}
