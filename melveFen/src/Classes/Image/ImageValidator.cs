/*
 * Loads an image from a byte array or a file path through System.Drawing, optionally shows it in a
 * PictureBox, and records the outcome in public fields. Each validate method returns true on
 * success. On failure it stores a prefixed message in cErrorMessage, sets bValidationSucceeded to
 * false, and shows the message only when asked to. showErrorMessage reads that shared state, so it
 * displays something only after a failed validation.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace melveFen.Classes.Image
{
    public class ImageValidator
    {
        /// <summary>
        /// Holds the last image that loaded successfully; a failed call leaves the previous image
        /// here.
        /// </summary>
        public System.Drawing.Image oImage;

        /// <summary>
        /// Kept as a field because an image created with Image.FromStream needs its stream to stay
        /// open for as long as the image is used.
        /// </summary>
        public MemoryStream oMemoryStream;

        /// <summary>
        /// Text of the last failure; a later success does not clear it.
        /// </summary>
        public string cErrorMessage;

        public bool bValidationSucceeded;

        public bool bShownErrorMessage;

        private string cSpeicherFehler;

        private string cValidierungsFehler;

        public ImageValidator()
        {
            // Starts as true so that showErrorMessage shows nothing before any validation has
            // failed.
            bValidationSucceeded = true;
            cSpeicherFehler = "Arbeitsspeicher reicht nicht aus, um Grafik zu laden. Überprüfen Sie den verfügbaren Arbeitsspeicher oder Größe/Detailreichtum der Grafik.";
            cValidierungsFehler = "Fehler bei der Validierung der Grafik";
        }

		public bool validateImageFromStream(byte[] aBytes, PictureBox oPictureBox = null, bool bShowErrorMessage = false)
        {
            try
            {
                // A null array makes this constructor throw ArgumentNullException, which the first
                // catch handles.
                oMemoryStream = new MemoryStream(aBytes);
                oImage = System.Drawing.Image.FromStream(oMemoryStream);
                if (oPictureBox != null)
                    oPictureBox.Image = oImage;
                bValidationSucceeded = true;
                return true;
            }
            catch (ArgumentNullException)
            {
                cErrorMessage = getExceptionMessage("Grafik/Datei konnte nicht aus Datei geladen werden.");
            }
            catch (ArgumentException)
            {
                // Image.FromStream throws ArgumentException when the bytes are not a readable
                // image format.
                cErrorMessage = getExceptionMessage("Daten enthalten kein gültiges Grafikformat.");
            }
            catch (Exception ex)
            {
                cErrorMessage = getExceptionMessage(string.Format("{0}: {1}.", cValidierungsFehler, ex.Message));
            }
            // Reached only from a catch block; unlike the file variant, this one also clears the
            // PictureBox.
            bValidationSucceeded = false;
            if (oPictureBox != null)
                oPictureBox.Image = null;
            
            if(bShowErrorMessage)
                showErrorMessage();

            return false;
        }

		public bool validateImageFromFile(string cPath, PictureBox oPictureBox = null, bool bShowErrorMessage = false)
        {
            try
            {
                oImage = System.Drawing.Image.FromFile(cPath);
                if (oPictureBox != null)
                    oPictureBox.Image = oImage;
                bValidationSucceeded = true;
                return true;
            }
            catch (OutOfMemoryException)
            {
                cErrorMessage = getExceptionMessage(cSpeicherFehler);
            }
            catch (FileNotFoundException)
            {
                cErrorMessage = getExceptionMessage("Grafik/Datei konnte nicht gefunden werden.");
            }
            catch (ArgumentException)
            {
                cErrorMessage = getExceptionMessage("Grafik/Datei bzw. Parameter konnte nicht gefunden / geöffnet werden.");
            }
            catch (Exception ex)
            {
                cErrorMessage = getExceptionMessage(string.Format("{0}: {1}.", cValidierungsFehler, ex.Message));
            }
            bValidationSucceeded = false;
            if (bShowErrorMessage)
                showErrorMessage();

            return false;
        }

		/// <summary>
		/// Example: getExceptionMessage("x") returns "Grafik konnte nicht geladen werden: x". The
		/// catch-all branches therefore produce this prefix, then cValidierungsFehler, a colon, the
		/// exception text and a period.
		/// </summary>
		private string getExceptionMessage(string cMessage)
        {
            return string.Format("Grafik konnte nicht geladen werden: {0}", cMessage);
        }

		/// <summary>
		/// Shows nothing unless the last validation failed; bShownErrorMessage records that the message
		/// was displayed.
		/// </summary>
		public void showErrorMessage()
        {
            if (bValidationSucceeded)
                return;
            privaNix.cylatroMessageBox.Show(this.cErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            this.bShownErrorMessage = true;
        }
    }
}
