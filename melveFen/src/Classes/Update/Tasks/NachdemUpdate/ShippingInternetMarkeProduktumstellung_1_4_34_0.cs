/*
 * Post-update task whose Run only forwards a fixed title and HTML body from the Language resources
 * to SetMessageHtml; updateProgress is never used.
 */
using System;
using melveFen.Classes.Update.Interface;
using Wawi_1_5_2014_12_11;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class ShippingInternetMarkeProduktumstellung_1_4_34_0 : IPostVersionedUpdateTask
    {
        /// <summary>
        /// Fixed at 0, the lowest Sort value among the tasks here.
        /// </summary>
        public int Sort => 0;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            meldungsFramework.SetMessageHtml(Language.strInternetMarkeProduktumstellungTitle, Language.strInternetMarkeProduktumstellungContent);
        }

        public Version StartVersion => new(1, 4, 34, 0);
    }
}
