namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// Reports how far a step of an update or a correction run is.
    /// </summary>
    public interface IUpdateProgress
    {
        /// <summary>
        /// <paramref name="prozentualerFortschritt"/> of <paramref name="max"/> (100 by default); a negative value reports
        /// progress of unknown length.
        /// </summary>
        void SetProgress(double prozentualerFortschritt, string message = null, double max = 100);

        /// <summary>The title that leads the messages of this progress.</summary>
        string Titel { set; }
    }
}
