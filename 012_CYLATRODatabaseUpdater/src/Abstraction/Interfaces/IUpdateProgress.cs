namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// Reports how far a step of an update or a correction run is.
    /// </summary>
    public interface IUpdateProgress
    {
        void SetProgress(double prozentualerFortschritt, string message = null);
    }
}
