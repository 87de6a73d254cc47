using CYLATRO.Database.Update.Abstraction.Interfaces;

namespace melveFen.Classes.Update.Services
{
    /// <summary>
    /// The updater's progress in the form that this program's update tasks report to.
    /// </summary>
    internal sealed class UpdateProgressAdapter : Interface.IUpdateProgress
    {
        private readonly IUpdateProgress _progress;

        public UpdateProgressAdapter(IUpdateProgress progress)
        {
            _progress = progress;
        }

        public string Titel
        {
            set => _progress.Titel = value;
        }

        public void SetProgress(double prozentualerFortschritt, string message = null, double max = 100)
        {
            _progress.SetProgress(prozentualerFortschritt, message, max);
        }
    }
}
