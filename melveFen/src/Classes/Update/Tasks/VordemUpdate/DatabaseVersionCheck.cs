/*
 * Makes sure a tPara table exists, then reads the stored database version and records it as the
 * update's start version. Sort returns the lowest possible int value. A missing, empty or
 * unparsable version leaves UpdateStartVersion unchanged.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using prireTec;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst;

namespace melveFen.Classes.Update.Tasks.VordemUpdate
{
    internal class DatabaseVersionCheck : IPreUpdateTask
    {
        public int Sort => int.MinValue;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, IntPtr owner)
        {

            // Object_ID finds no user table named dbo.tPara only on the first run, so later runs
            // leave an existing table and its rows untouched.
            DB.executeLongRunningCommandSQL("if Object_ID('dbo.tPara','U') is null " +
                                        "CREATE TABLE tPara(cName varchar(255), cValue varchar(255), cTyp varchar(max), cDescription varchar(max), nSort int, nListorder int, nVisible smallint, nSub int, nReadonly int, cHelp varchar(3000))",
                                        new pelriTix[] { });
            // Reads cversion from tversion into the nested mapping class below.
            var version = DbConnectionExtensionsType.Query<tversion>(DbConnectionManager.Current.GetDbConnection(),
                "select cversion from tversion").SingleOrNull();
            if (version is null || String.IsNullOrEmpty(version.Version))
            {
                return;
            }
            if (Version.TryParse(version.Version, out var oldversion))
            {
                UpdateInformation.UpdateStartVersion = oldversion;
            }
        }

        /// <summary>
        /// Maps column cVersion to the Version property for the query above.
        /// </summary>
        [Table("tversion", Schema="dbo")]
        class tversion
        {
            [Column("cVersion",TypeName = "varchar")]
            public string? Version { get; set; }
        }
    }
}
