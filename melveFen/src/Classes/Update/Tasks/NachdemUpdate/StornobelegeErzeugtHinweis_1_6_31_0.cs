using System;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    // ReSharper disable once UnusedType.Global
    public class StornobelegeErzeugtHinweis_1_6_31_0 : IPostVersionedUpdateTask
    {
        #region IUpdateTask Members

        public int Sort
        {
            get
            {
                return 0;
            }
        }

        #endregion

        #region IPostUpdateTask Members

        /// <summary>
        /// Created once per instance, so every StartVersion get returns the same Version object.
        /// </summary>
        private readonly Version _startVersion = new Version(1, 6, 31, 0);
        public Version StartVersion => _startVersion;
    
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The fourth argument is passed as an empty string.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(Resources.UpdateResources.Hinweis_Stornobelege_erzeugt_Message_Name,
                Resources.UpdateResources.Hinweis_Stornobelege_erzeugt_Message_Headline,
                Resources.UpdateResources.Hinweis_Stornobelege_erzeugt_Message_Text, "");
        }

        #endregion
    }
}
