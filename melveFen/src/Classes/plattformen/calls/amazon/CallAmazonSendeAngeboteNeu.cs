/*
 * Finds the platforms where a user has pending new Amazon offers, then uploads those offers for
 * one platform as feed files with their images. GetAffectedPlatformIds lists the affected
 * platforms. The constructor sets the URL, authentication and post variables for a single
 * platform. Execute builds upload objects and sends each one through ExecuteCall, reusing the
 * GzipFileUpload and upload-file state between them. After each successful send it sets the items
 * to status 2 and writes a log entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.Amazon;
using melveFen.Classes.plattformen.AmazonListing;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using prireTec.classes.Models.Bilder;
using melveFen.Classes.plattformen.calls.DebugSession;
using CYLATRO.Database;

namespace melveFen.Classes.plattformen.calls.amazon
{
    public class CallAmazonSendeAngeboteNeu : AmazonCall
    {
        /// <summary>
        /// Gibt die Plattform-Ids zurück, für die der Benutzer neue Amazon-Angebote zum Einstellen hat.
        /// </summary>
        public static IList<int> GetAffectedPlatformIds(int kUser, global::CYLATRO.Database.IDatabaseConnection connection)
        {
            // GROUP BY kPlattform returns each platform id once, however many matching items it
            // has. The Column attribute maps the selected column onto AngebotPlatformEntity.
            var entities = global::CYLATRO.Database.DbConnectionExtensionsType.Query<AngebotPlatformEntity>(
                connection,
                @"SELECT kPlattform
                            FROM pf_amazon_Item
                            WHERE nStatus = @Status
                            AND kUser = @UserId
                            GROUP BY kPlattform",
                new { Status = cylatroPf_amazon_itemBase.Datentypname.TYPE_ANGEBOTE, UserId = kUser });
            return entities.Select(e => e.kPlattform).ToList();
        }

        //for Generic API Call
        public CallAmazonSendeAngeboteNeu(
            miroDex oUser,
            ICallProgress oCallProgress,
            int plattformId,
            IPlattformAbgleichOptionen plattformAbgleichOptionen,
            ICallDebugSession callDebugSession)
            : base(callDebugSession,  plattformAbgleichOptionen)
        {
            this.oUser = oUser;
            CallProgress = oCallProgress;
            PlattformId = plattformId;

            URL = AmazonCalls.AmazonCallSetzeFeed;
            ResponseMode = 1; //xml

            // setPlattform runs before Callname is built, so PlattformName is read only after that
            // call.
            setAuth(oUser);
            SetPostVar("cFeed", "CSV_KPL_NEUE_ANGEBOTE");
            SetPostVar("nCheckResult", "1");
            setPlattform();

            Callname = "Erstelle Angebote im Katalog bei " + PlattformName;
        }

        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonSendeAngeboteNeu.Execute");
            var uploadObjectCreator = new UploadObjectCreatorContainer().Resolve();
            var optionValue = new cylatroOptions("amazon_artikel_pro_abgleich_einstellen").cValue;
            int count = 10;
            // If parsing fails, TryParse sets count to 0 rather than keeping 10, and the range
            // check below turns it back into 10.
            Int32.TryParse(optionValue, out count);

            // Limits the option to 1..500. For example, "abc" or "1000" gives 10, while "50" stays
            // 50.
            if (count <= 0 || count > 500)
            {
                count = 10;
            }

            //wir setzen nun das feed file!
            IEnumerable<AmazonListingUploadObject> uploadObjectList = uploadObjectCreator.CreateUploadObjectForItemsWithStatusOne(PlattformId, oUser.kUser, count);

            if (uploadObjectList != null)
            {
                foreach (var uploadObject in uploadObjectList)
                {
                    if (uploadObject.LagerBestandsdatei != null)
                    {
                        // The upload fields are reset for every upload object, so each send
                        // carries only that object's feed file and images.
                        GzipFileUpload = string.Empty;
                        GzipFileUpload = uploadObject.LagerBestandsdatei;
                        ClearUploadFiles();
                        foreach (var imageNumber in uploadObject.lkArtikelbild)
                        {
                            var imageObject = new Bild(imageNumber);
                            // Images without data are skipped silently, and the feed is still sent
                            // without them.
                            if (imageObject != null && imageObject.Bilddaten != null)
                            {
                                // The image's internal number, not the number from lkArtikelbild,
                                // is the name the file is uploaded under.
                                var internalImageNumber = imageObject.InterneBildNummer;
                                AddUploadFile(internalImageNumber.ToString(), imageObject.Bilddaten);
                            }
                        }

                        // An empty feed file ends Execute at once with true, so later upload
                        // objects in the list are not sent.
                        if (GzipFileUpload.Length == 0)
                        {
                            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeAngeboteNeu.Execute this.GzipFileUpload.Length == 0");
                            return true;
                        }

                        // A failed call stops the whole loop and returns false. Earlier uploads in
                        // the list keep their status 2, while this object's items and any later
                        // ones keep their old status.
                        if (!ExecuteCall())
                        {
                            dbPf_logbuch.doLog(oUser.kUser, Callname, "Fehler", Error);
                            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeAngeboteNeu.Execute !this.ExecuteCall()");
                            return false;
                        }
                        else
                        {
                            if (uploadObject.lkItem.Count > 0)
                            {
                                // Status 2 and the transmission time are written only after a
                                // successful send. The ids come from uploadObject.lkItem, and an
                                // empty list skips both the update and the log.
                                DB.executeCommandSQL(string.Format("UPDATE pf_amazon_Item SET nStatus={0},dLastTransmission = GETDATE() WHERE kItem IN ({1})", 2, string.Join(",", uploadObject.lkItem.ConvertAll(x => x.ToString()))));
                                // The user id for the log falls back to -1 if kUser cannot be read
                                // from oUser.
                                dbPf_logbuch.doLog(oUser.GetInt32OrDefault("kUser", -1), "Angebote", "Angebote im Amazonkatalog erstellen [" + oUser.GetStringOrDefault("cName", null) + "]: " + uploadObject.lkItem.Count, "Folgende Angebote wurden an " + PlattformName + " gesendet. kItem: " + string.Join(",", uploadObject.lkItem.ConvertAll(x => x.ToString())));
                            }
                        }
                    }
                }
            }
            Trace.WriteLine("AmazonDebug: Finished CallAmazonSendeAngeboteNeu.Execute");
            return true;
        }

        public override bool WorkOnResult()
        {
            // No response processing happens here; any failure is already handled inside Execute.
            Trace.WriteLine("AmazonDebug: Start/Finished CallAmazonSendeAngeboteNeu.WorkOnResult");
            return true;
        }

        /// <summary>
        /// Used only as the row type for the platform query above.
        /// </summary>
        [Serializable]
        private sealed class AngebotPlatformEntity
        {
            [Column("kPlattform")]
            public int kPlattform { get; set; }
        }
    }
}
