/*
 * Shows a translated HTML notice about the newsletter through the message framework, as a task
 * tied to version 1.4.8.0. It changes no data, and Sort is 0.
 */
using melveFen.Classes.Update.Interface;
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    internal class NewsletterMigration_1_4_8_0 : IPostVersionedUpdateTask
    {
        public int Sort

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return 0; }
        }

        public Version StartVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return new Version(1, 4, 8, 0); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // Both the title and the body are translated at run time, and the message is passed on
            // as HTML.
            meldungsFramework.SetMessageHtml(Sprache.Translate(3274692), Sprache.Translate(3274804));
        }
    }
}
