/*
 * Converts each stored user layout named by one of the defined list-view layout keys from the old
 * XML format to GridLayout JSON. Run loads the matching tUserLayout rows with a parameterized IN
 * query, passes each cWert through MigrateLayoutToNewFormat, and saves the whole list at the end;
 * nothing is written before Save. MigrateLayoutToNewFormat reads the child elements of each column
 * by their type attribute and builds one GridLayoutColumn for each column that has a key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using DevExpress.Data;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout;
using CYLATRO.Data.DataGateway.Mapping;
using melveFen.Classes.Update.Interface;
using prireTec;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.LayoutMigration
{
    public class UserLayoutMigration_1_4_9_0 : IPostVersionedUpdateTaskGui
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MigrateLayoutToNewFormat(string xmlLayout)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlLayout);

            var columnsNode = doc.SelectSingleNode("UserLayout/Columns");

            // Without a UserLayout/Columns node the result is an empty string, which Run then
            // stores as the layout's new cWert.
            if (columnsNode == null)
            {
                return "";
            }

            var columns = columnsNode.ChildNodes;

            var migratedLayout = new Dictionary<string, GridLayoutColumn>();
            foreach (XmlNode column in columns)
            {
                // These defaults apply to settings a column does not carry: visible, editable,
                // width 9999, no unbound type or expression, and a NaN fixed width.
                var key = "";
                var caption = "";
                var visible = true;
                int width = 9999;
                var allowEdit = true;
                int? unboundType = null;
                string expression = null;
                double fixedWidth = double.NaN;

                foreach (XmlNode columnAttribute in column.ChildNodes)
                {
                    switch (columnAttribute.Attributes["type"].Value)
                    {
                        case "Key":
                            key = columnAttribute.InnerText;
                            break;

                        case "Caption":
                            caption = columnAttribute.InnerText;
                            break;

                        // A failed TryParse sets its out value to the type's default, so
                        // unreadable text gives false, 0 or 0.0 instead of keeping the defaults
                        // above; for example, Visible with the text "ja" makes the column hidden.
                        case "Visible":
                            bool.TryParse(columnAttribute.InnerText, out visible);
                            break;

                        case "Width":
                            int.TryParse(columnAttribute.InnerText, out width);
                            break;

                        case "FixedWidth":
                            double.TryParse(columnAttribute.InnerText, out fixedWidth);
                            break;

                        case "AllowEdit":
                            bool.TryParse(columnAttribute.InnerText, out allowEdit);
                            break;

                        case "UnboundType":
                            // Only an UnboundColumnType name or number that parses is taken;
                            // otherwise unboundType stays null.
                            if (Enum.TryParse(columnAttribute.InnerText, out UnboundColumnType enumunboundType))
                            {
                                unboundType = (int)enumunboundType;
                            }
                            break;

                        case "Expression":
                            expression = columnAttribute.InnerText;
                            break;
                    }
                }
                // Columns without a key are dropped, and a key that appears twice in one layout
                // makes Dictionary.Add throw.
                if (!string.IsNullOrWhiteSpace(key))
                {
                    migratedLayout.Add(key, new GridLayoutColumn(caption, visible, width, allowEdit, unboundType, expression, fixedWidth, -1));
                }
            }

            var migratedUserLayout = new GridLayout(migratedLayout,string.Empty);
            return JsonConvert.SerializeObject(migratedUserLayout, GridLayoutSerializerSettings.Default);
        }

        public int Sort { [MethodImpl(MethodImplOptions.NoInlining)] get => default; }

        public Version StartVersion { [MethodImpl(MethodImplOptions.NoInlining)] get => new Version(1, 4, 9, 0); }

        /// <summary>
        /// {0} receives the comma-separated parameter names, one for each layout name, so the names
        /// themselves never appear in the SQL text.
        /// </summary>
        internal const string GetAllUserLayoutsByNameQuery = "SELECT * FROM dbo.tUserLayout WHERE tUserLayout.cName IN ({0});";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IntPtr ownerHandle)
        {
            cylatroObjectList<cylatroUserlayout> userLayoutList = new cylatroObjectList<cylatroUserlayout>();
            var definedLayouts = new DefinedListViewLayoutKeys();
            var param = DB.CreateAnonymousParameters(":layoutNames", definedLayouts.Select(x => x.Name)).ToArray();

            var query = string.Format(GetAllUserLayoutsByNameQuery,
                string.Join(",", param.Select(item => item.oParameter.ParameterName)));

            userLayoutList.fillListFromDB(query, false, param);

            foreach (var ul in userLayoutList)
            {
                ul.cWert = MigrateLayoutToNewFormat(ul.cWert);
            }

            userLayoutList.Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunSilentForTester()
        {
        }
    }
}
