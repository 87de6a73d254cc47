using System.Diagnostics;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Mail
{
    public class PDFSigner
    {
        public static void Sign(string cFilename)
        {
            // With no signing command configured the file is left unsigned and no process is
            // started.
            if (!string.IsNullOrEmpty(cylatroMailversand.Instance.cSigBefehl))
            {
                ProcessStartInfo oSigProc = new ProcessStartInfo(cylatroMailversand.Instance.cSigBefehl, "\"" + cFilename + "\"");
                oSigProc.CreateNoWindow = true;
                oSigProc.ErrorDialog = false;
                oSigProc.WindowStyle = ProcessWindowStyle.Hidden;
                Process p = null;
                try
                {
                    // The file name goes in as the only argument, quoted, and the call blocks
                    // until the command exits; any start failure is swallowed, so signing can
                    // silently not happen.
                    p = Process.Start(oSigProc);
                    p.WaitForExit();
                }
                catch
                {
                }
                finally
                {
                    if (p != null) p.Dispose();
                }
            }
        }
    }
}
