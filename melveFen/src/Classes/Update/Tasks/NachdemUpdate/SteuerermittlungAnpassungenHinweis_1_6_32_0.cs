using System;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    // ReSharper disable once UnusedType.Global
    public class SteuerermittlungAnpassungenHinweis_1_6_32_0 : IPostVersionedUpdateTask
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
        /// The Version is created once per instance and the same object is returned on every get,
        /// whereas some other tasks build a new Version in each getter call.
        /// </summary>
        private readonly Version _startVersion = new Version(1, 6, 32, 0);
        public Version StartVersion => _startVersion;
    
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The fourth argument is passed as an empty string.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(Resources.UpdateResources.Hinweis_Steuerprozess_angepasst_Message_Name,
                Resources.UpdateResources.Hinweis_Steuerprozess_angepasst_Message_Headline,
                Resources.UpdateResources.Hinweis_Steuerprozess_angepasst_Message_Text, "");
        }

        #endregion
    }
}
