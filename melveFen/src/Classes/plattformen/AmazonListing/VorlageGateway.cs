using System.Data;
using System.IO;
using prireTec;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Stores the templates of the Amazon groups by group name and marketplace in pf_amazon_vorlage (table and columns
    /// chosen, README): the template table as DataTable XML with its schema.
    /// </summary>
    public class VorlageGateway : IVorlageGateway
    {
        public void SaveVorlage(DataTable vorlage, string amazonGroupName, int amazonGroupPlattformKey)
        {
            if (string.IsNullOrEmpty(vorlage.TableName))
            {
                vorlage.TableName = "Vorlage";
            }
            var xml = new StringWriter();
            vorlage.WriteXml(xml, XmlWriteMode.WriteSchema);
            DB.executeNonQuery("UPDATE pf_amazon_vorlage SET cVorlage = @cVorlage WHERE cGroupName = @cGroupName AND kPlattform = @kPlattform; " +
                               "IF @@ROWCOUNT = 0 INSERT INTO pf_amazon_vorlage (cGroupName, kPlattform, cVorlage) VALUES (@cGroupName, @kPlattform, @cVorlage)",
                               new pelriTix("@cGroupName", amazonGroupName), new pelriTix("@kPlattform", amazonGroupPlattformKey),
                               new pelriTix("@cVorlage", xml.ToString()));
        }

        /// <summary>
        /// The stored template; an empty table where the group has none on the marketplace.
        /// </summary>
        public DataTable LoadVorlage(string amazonGroupName, int amazonGroupPlattformkey)
        {
            var vorlage = new DataTable("Vorlage");
            string xml = DB.getScalar("SELECT cVorlage FROM pf_amazon_vorlage WHERE cGroupName = @cGroupName AND kPlattform = @kPlattform",
                                      new pelriTix("@cGroupName", amazonGroupName), new pelriTix("@kPlattform", amazonGroupPlattformkey));
            if (!string.IsNullOrEmpty(xml))
            {
                vorlage.ReadXml(new StringReader(xml));
            }
            return vorlage;
        }
    }
}
