/*
 * Adds a nullable datetime column dEingelagert to tLagermindestbestand and to
 * tchargenundmhdbestand before the update.
 */
using System;
using melveFen.Classes.Update.Interface;
using prireTec;

namespace melveFen.Classes.Update.Tasks.VordemUpdate
{
    internal class Lagerbestandmerken : IPreUpdateTask
    {
        public int Sort => 1;
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, IntPtr owner)
        {
            // COL_LENGTH is NULL only while the column is absent, so repeated runs alter nothing.
            DB.executeLongRunningCommandSQL($@"
IF COL_LENGTH('dbo.tLagermindestbestand', 'dEingelagert') IS NULL
ALTER TABLE [dbo].[tLagermindestbestand] ADD dEingelagert datetime
", new pelriTix[] {});
            DB.executeLongRunningCommandSQL($@"
IF COL_LENGTH('dbo.tchargenundmhdbestand', 'dEingelagert') IS NULL
ALTER TABLE [dbo].[tchargenundmhdbestand] ADD dEingelagert datetime
", new pelriTix[] {});

        }
    }
}
