using System;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using System.Windows.Forms;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Neue Attribute anlegen in Workflows
    /// </summary>
    public class Workflows_AuftragsAttributeMigration : IPostVersionedUpdateTask
    {
        public int Sort { get; } = 0;

        public Version StartVersion { get; } = new Version(1, 6, 0, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // updateProgress is never used, and the fourth argument is always an empty string, so
            // the notice is the same on each run.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(
                UpdateResources.Workflows_AuftragsAttributeMigration_UpdateMessage_Produkt_Bereich,
                UpdateResources.Workflows_AuftragsAttributeMigration_UpdateMessage_Headline,
                UpdateResources.Workflows_AuftragsAttributeMigration_UpdateMessage_Text,
                ""
            );
        }
    }
}
