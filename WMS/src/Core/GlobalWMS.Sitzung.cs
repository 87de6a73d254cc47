using System;
using System.IO;
using System.Text;
using System.Windows.Controls;
using prireTec.classes.solsaTec;
using melveFen.Classes.License;
using static melveFen.Classes.License.Config;

namespace WMS.Core
{
    public partial class GlobalWMS
    {
        /// <summary>
        /// What the packing client (<see cref="cyteVo.Applikation.Eazy"/>) was started for: the
        /// packing station, or the returns.
        /// </summary>
        public enum InterneApplikation
        {
            Packtisch = 0,
            Retoure = 1
        }

        /// <summary>
        /// True while the lock screen is shown: the session is logged off and the idle log-off
        /// waits.
        /// </summary>
        public bool isLocked { get; set; }

        /// <summary>
        /// An administrator's session occupies no licence seat (tBenutzerAktiv.nZaehlt). Nothing in
        /// the login sets it, so every session counts.
        /// </summary>
        public bool cylatroAdminUser { get; set; }

        /// <summary>
        /// What the packing client was started for (<see cref="InterneApplikation"/>).
        /// </summary>
        public InterneApplikation StartAufrufApplikation { get; set; }

        /// <summary>
        /// The shipment lock this workstation holds while it packs an order (tWMSVersandLock).
        /// </summary>
        public cylatroWmsversandlock oAktivInEazyShipLock { get; set; }

        /// <summary>
        /// Releases the shipment lock of this workstation, so another packing table may take the
        /// order.
        /// </summary>
        public void unlockVersand()
        {
            if (oAktivInEazyShipLock != null && oAktivInEazyShipLock.kWMSVersandLock > 0)
            {
                oAktivInEazyShipLock.deleteInDB();
            }
            oAktivInEazyShipLock = null;
        }

        /// <summary>
        /// Counts the shipment lock this workstation holds anew from now (its dErstellt), when the packing view puts the
        /// order back and goes on to the next order of the pick list.
        /// Written from its caller (EazyShipping2.Ereignisse's put-back): no file holds it.
        /// </summary>
        public void updateZählerVersand()
        {
            if (oAktivInEazyShipLock != null && oAktivInEazyShipLock.kWMSVersandLock > 0)
            {
                oAktivInEazyShipLock.dErstellt = DateTime.Now;
                oAktivInEazyShipLock.updateInDB();
            }
        }

        /// <summary>
        /// The number of seats the licence grants: the licence server tells only whether a
        /// licence is valid, so a valid licence counts as one seat (as in 024).
        /// </summary>
        public int checkLicenceAnzahl(Applications eApplication)
        {
            return Handler.HasLicense(eApplication) ? 1 : 0;
        }

        /// <summary>
        /// The sound (WAV) named in the workstation settings (errorsound1…5, acceptsound1…3). The
        /// sound files are not in the first commit: each name gives a short silence.
        /// </summary>
        public Stream getFehlerTon(string cTon)
        {
            const int nSamples = 800;
            var oStream = new MemoryStream();
            using (var oWriter = new BinaryWriter(oStream, Encoding.ASCII, true))
            {
                oWriter.Write(Encoding.ASCII.GetBytes("RIFF"));
                oWriter.Write(36 + nSamples);
                oWriter.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                oWriter.Write(16);
                oWriter.Write((short)1);
                oWriter.Write((short)1);
                oWriter.Write(8000);
                oWriter.Write(8000);
                oWriter.Write((short)1);
                oWriter.Write((short)8);
                oWriter.Write(Encoding.ASCII.GetBytes("data"));
                oWriter.Write(nSamples);
                for (int i = 0; i < nSamples; i++)
                {
                    oWriter.Write((byte)128);
                }
            }
            oStream.Position = 0;
            return oStream;
        }

        /// <summary>
        /// The tree view item that shows the data item, searched through the expanded levels of
        /// the tree; null when it is not generated.
        /// </summary>
        public TreeViewItem getTreeViewChild(ItemsControl oParent, object oItem)
        {
            if (oParent == null)
            {
                return null;
            }

            var oContainer = oParent.ItemContainerGenerator.ContainerFromItem(oItem) as TreeViewItem;
            if (oContainer != null)
            {
                return oContainer;
            }

            foreach (object oChildItem in oParent.Items)
            {
                var oChild = oParent.ItemContainerGenerator.ContainerFromItem(oChildItem) as TreeViewItem;
                var oFound = getTreeViewChild(oChild, oItem);
                if (oFound != null)
                {
                    return oFound;
                }
            }

            return null;
        }
    }
}
