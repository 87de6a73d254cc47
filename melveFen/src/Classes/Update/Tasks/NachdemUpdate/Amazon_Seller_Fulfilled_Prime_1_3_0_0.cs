using melveFen.Classes.Update.Interface;
using System;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class Amazon_Seller_Fulfilled_Prime_1_3_0_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;

        public Version StartVersion => new Version(1, 3, 0, 0);

        /// <summary>
        /// Only shows a message and changes no data. The user has to set the Seller Fulfilled Prime
        /// settings again by hand.
        /// </summary>
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            meldungsFramework.SetMessageHtml("[Amazon] Seller Fulfilled Prime - Anweisungen", "Amazon Seller Prime Einstellungen sind überarbeitet worden. Bitte stellen Sie die Einstellungen neu unter Sonstiges > Amazon > Basisdaten ein." );
        }
    }
}
