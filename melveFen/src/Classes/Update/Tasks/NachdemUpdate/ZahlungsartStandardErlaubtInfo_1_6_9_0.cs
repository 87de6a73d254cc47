using System;
using System.Windows.Forms;

using CYLATRO.Wawi.Contracts;

using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

using prireTec.classes.solsaTec;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    internal class ZahlungsartStandardErlaubtInfo_1_6_9_0 : IPostVersionedUpdateTask
    {
        public Version StartVersion => new Version(1, 6, 9, 0);
        public int    Sort         => 0;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The check below uses data?.cName, which covers both a null result and a null name.
            // In either case name keeps its empty-string value and nothing throws.
            var data = ixdaZaList.FindByIstStandard(true).FirstObject;
            var name = string.Empty;

            if (data?.cName != null) // null prüfung nötig im fall dass die DB/Datensatz nicht gefunden wird
            {
                name = data.cName;
            }

            meldungsFramework.SetMessageWithStandardHtmlTemplate(UpdateResources.ZahlungsartStandardErlaubtInfo_UpdateMessage_Produkt_Bereich, UpdateResources.ZahlungsartStandardErlaubtInfo_UpdateMessage_HeadLine, UpdateResources.ZahlungsartStandardErlaubtInfo_UpdateMessage_Text, "");
        }
    }
}
