using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;
using CYLATRO.Database;
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

public class EbayMemberMessageOutUserHydrator : IPostVersionedUpdateTask, IPostUpdateTask, IUpdateTask, ITaskVersionInfo
{
    public int Sort
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return 0;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        updateProgress.Titel = UpdateResources.EbayMemberMessageOutUserHydrator_Titel;
        IList<cylatroEbay_data_membermessage_out> all = DB.ConnectionFactory().FindAll<cylatroEbay_data_membermessage_out>();
        float num = 0.0f;
        int count = all.Count;
        foreach (cylatroEbay_data_membermessage_out messageMessageOut in (IEnumerable<cylatroEbay_data_membermessage_out>) all)
        {
            if (messageMessageOut.kEbayuser == 0 && messageMessageOut.ItemID != string.Empty)
            {
                cylatroEbay_item cylatroEbayItem = new cylatroEbay_item();
                cylatroEbay_item anItem = new cylatroEbay_item();
                cylatroEbayItem.fillByItemID(messageMessageOut.ItemID);
                anItem.fillByItemID(messageMessageOut.ItemID);
                cylatroEbay_user cylatroEbayUser = new cylatroEbay_user(cylatroEbayItem.kEbayuser);
                cylatroEbay_user ebayUser = new cylatroEbay_user(anItem.kEbayuser);
                // The key is taken only when both the item's key and the loaded user's key are
                // non-zero. Otherwise the row keeps kEbayuser 0.
                if (cylatroEbayUser.kEbayuser != 0 && cylatroEbayItem.kEbayuser != 0)
                    messageMessageOut.kEbayuser = cylatroEbayItem.kEbayuser;
                else if (ebayUser.kEbayuser != 0 && anItem.kEbayuser != 0)
                    messageMessageOut.kEbayuser = anItem.kEbayuser;
            }
            // num is post-incremented, so each row reports the number of rows before it. For
            // example, 4 rows report 0, 25, 50 and 75, and the line after the Update call sets
            // 100.
            updateProgress.SetProgress(num++ / (float) count * 100f);
        }
        DB.ConnectionFactory().Update<cylatroEbay_data_membermessage_out>((IEnumerable<cylatroEbay_data_membermessage_out>) all, 7200, DbLoggingOptions.None);
        updateProgress.SetProgress(100.0);
    }

    public Version StartVersion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return new Version(1, 5, 32, 0);
        }
    }
}
