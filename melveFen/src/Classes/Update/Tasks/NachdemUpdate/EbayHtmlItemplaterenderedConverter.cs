/*
 * Post-update task with StartVersion 1.4.19.0. It rewrites each tEbay_vw_htmltemplaterendered row
 * by copying its cTemplate value into its Template property and saving it. It first reads only the
 * keys, then loads and saves the full entities five keys at a time. Progress climbs to 95 inside
 * the loop and is set to 100 at the end.
 */
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;
using CYLATRO.Database;
using CYLATRO.Database.Structure;
using prireTec;
using prireTec.classes.solsaTec;
using lanvaFen.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

public class EbayHtmlItemplaterenderedConverter : IPostVersionedUpdateTask, IPostUpdateTask, IUpdateTask, ITaskVersionInfo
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
        updateProgress.Titel = Resources.UpdateResources.EbayHtmlItemplaterenderedConverter_Titel;
        // The private TemplateKey class receives this key-only result, with its Column attribute
        // mapping the selected column onto its property.
        IList<EbayHtmlItemplaterenderedConverter.TemplateKey> list = DB.ConnectionFactory().Query<EbayHtmlItemplaterenderedConverter.TemplateKey>("SELECT kEbay_vw_htmltemplaterendered from tEbay_vw_htmltemplaterendered");
        int num1 = list.Count;
        int num2 = 0;
        // Each batch holds up to five keys. For example, 12 keys give batches of 5, 5 and 2, which
        // means three FindAllWhere queries and three CreateOrUpdate calls.
        foreach (List<EbayHtmlItemplaterenderedConverter.TemplateKey> batch in list.InSetsOf<EbayHtmlItemplaterenderedConverter.TemplateKey>(5))
        {
            IList<cylatroEbay_vw_htmltemplaterendered> all = DB.ConnectionFactory().FindAllWhere<cylatroEbay_vw_htmltemplaterendered>("kEbay_vw_htmltemplaterendered IN (" + string.Join<int>(",", batch.Select<EbayHtmlItemplaterenderedConverter.TemplateKey, int>((Func<EbayHtmlItemplaterenderedConverter.TemplateKey, int>) (k => k.EbayVwHtmltemplaterendered))) + ")");
            foreach (cylatroEbay_vw_htmltemplaterendered ebayVwHtmltemplaterendered in (IEnumerable<cylatroEbay_vw_htmltemplaterendered>) all)
            {
                ebayVwHtmltemplaterendered.Template = ebayVwHtmltemplaterendered.cTemplate;
                ++num2;
                // num1 is the total key count. For example, after row 6 of 12 the progress is 6 /
                // 12 * 95 = 47.5. With no keys the loop never runs, so this division is never
                // reached.
                updateProgress.SetProgress((double) num2 / (double) num1 * 95.0);
            }
            DB.ConnectionFactory().CreateOrUpdate<cylatroEbay_vw_htmltemplaterendered>((IEnumerable<cylatroEbay_vw_htmltemplaterendered>) all, (IConstraint) null);
        }

        updateProgress.SetProgress(100.0);
    }

    public Version StartVersion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return new Version(1, 4, 19, 0);
        }
    }

    private class TemplateKey
    {
        [Column("kEbay_vw_htmltemplaterendered")]
        public int EbayVwHtmltemplaterendered { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
