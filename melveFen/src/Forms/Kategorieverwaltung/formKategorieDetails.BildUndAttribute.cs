using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using talteNor.cylatroForm;
using melveFen.Classes.Image;
using lormeDor.Extensions;
using lanvaFen;
using lormeDor;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Kategorieverwaltung
{
    /// <summary>
    ///     Form for adding/editing a category
    /// </summary>
    public partial class formKategorieDetails : cylatroForm
    {
        #region Event Handlers

        /// <summary>
        ///     create a new categoryattribute
        /// </summary>
        /// <param name="pSender">the sender</param>
        /// <param name="pE">the event data</param>
        private void miAddCategoryAttribute(Object pSender, EventArgs pE)
        {
            /* Create the new attribute for the current category */
            cylatroKategorieattribute lAttribute = new cylatroKategorieattribute
                {
                    kKategorie = (int) category.kKategorie
                };

            formCategoryAttributeAddEditDialog lEditDialog = new formCategoryAttributeAddEditDialog(lAttribute, "Attribut anlegen", 
                String.Format("Sie legen den Attribut für die Kategorie {0} an.", getKategorieBreadCrump()));
            lEditDialog.StartPosition = FormStartPosition.CenterParent;

            if (lEditDialog.ShowDialog() == DialogResult.OK)
            {
                /* Add the attribute to the Listview */
                var lList = lvAttribute.DataObjectList.lObject;
                // The attribute is added to the list only when the dialog returns OK; on cancel
                // the new object is dropped.
                lList.Add(lAttribute);
                lvAttribute.setDataObjectList(lList);
            }
        }


        /// <summary>
        ///     remove selected items from the lv
        /// </summary>
        /// <param name="pSender">the sender</param>
        /// <param name="pE">the event data</param>
        private void miCategoryAttributeRemove(Object pSender, EventArgs pE)
        {
            if (lvAttribute.SelectedCYLATROObjects.getCount() == 0)
            {
                noItemSelectedMessageBox();
                return;
            }

            /* Remove the selected attributes */
            var lList = lvAttribute.DataObjectList.lObject;
            // The removal only changes the list shown; nothing is deleted in the database here.
            lList.removeCollection(lvAttribute.SelectedCYLATROObjects.lObject);
            lvAttribute.setDataObjectList(lList);
        }

        /// <summary>
        ///     Event handler for clicking the value column cell
        /// </summary>
        /// <param name="pSender">the sender</param>
        /// <param name="pEventArgs">the event data</param>
        private void lvBlockedPats_CellDoubleClick(object pSender, EventArgs pEventArgs)
        {
            bringUpCategoryAttributeEditor();
        }

        /// <summary>
        ///     Event handler for clicking the value column cell
        /// </summary>
        /// <param name="pSender">the sender</param>
        /// <param name="pEventArgs">the event data</param>
        private void cbProps_CellDoubleClick(object pSender, MouseEventArgs pEventArgs)
        {
            bringUpCategoryAttributeEditor();
        }

        /// <summary>
        ///     Edit the selected attribute
        /// </summary>
        private void bringUpCategoryAttributeEditor()
        {
            if (lvAttribute.SelectedCYLATROObjects.getCount() == 0)
            {
                noItemSelectedMessageBox();
                return;
            }

            // Only the first selected attribute is edited when several are selected; the dialog
            // edits the object in place, so a refresh is enough afterwards.
            formCategoryAttributeAddEditDialog lEditDialog = new formCategoryAttributeAddEditDialog((cylatroKategorieattribute)(lvAttribute.SelectedCYLATROObjects[0]), "Attribut bearbeiten",
                String.Format("Sie beareiten den Attribut für die Kategorie {0}.", getKategorieBreadCrump()));
            lEditDialog.StartPosition = FormStartPosition.CenterParent;

            if (lEditDialog.ShowDialog() == DialogResult.OK)
                lvAttribute.refreshData();
        }

        /// <summary>
        /// show a messagebox
        /// </summary>
        private void noItemSelectedMessageBox()
        {
            cylatroMessageBox.Show("Sie haben keine Attribut ausgewählt.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        ///     user clicked pictur browser
        /// </summary>
        /// <param name="pSender">The Sender</param>
        /// <param name="pEventArgs">The Event Arguments</param>
        private void btImageBrowse_Click(object pSender, EventArgs pEventArgs)
        {
            OpenFileDialog lDialog = new OpenFileDialog();
            lDialog.Title = "Bild öffnen";
            lDialog.Filter = _oImageDialogTools.cImageExtensionsString;
            //open the fileDialog
            if (lDialog.ShowDialog() == DialogResult.OK)
            {
                //opening a picture in a picturebox where the image is locked
                ImageValidator lValidator = new ImageValidator();
                // On success the validator has put the image into pbImage, which the size checks
                // below read.
                if (lValidator.validateImageFromFile(lDialog.FileName, pbImage, true))
                {
                    //set the content of the targerBox with the path of the folder
                    tbImagePath.Text = lDialog.FileName;

                    Size lImageSize = pbImage.Image.Size;
                    
                    //display warning if the image is to big for shop
                    if (lImageSize.Width > cImageMaxWidth)
                        cylatroMessageBox.Show("Das ausgewählte Bild hat eine Breite von " + cImageMaxWidth +
                                           ". Das hat negative Auswirkungen auf die Shopdarstellung!",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    //display warning if the image is to big for the shop
                    if (pbImage.Image.Size.Height > cImageMaxHeight)
                        cylatroMessageBox.Show("Das ausgewählte Bild hat eine Höhe von " + cImageMaxHeight +  ". Das hat negative Auswirkungen auf die Shopdarstellung!",
                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            lDialog.Dispose();
        }

        /// <summary>
        ///     delete the content of the picture-overview
        /// </summary>
        /// <param name="pSender">The Sender</param>
        /// <param name="pE">The Event Arguments</param>
        private void btDeletePicture_Click(object pSender, EventArgs pE)
        {
            if (cylatroMessageBox.Show("Möchtest du das Bild löschen?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                cylatroKategoriepict lKategoriePict = new cylatroKategoriepict();
                // _miCategoryPictKey must have a value here, otherwise .Value throws before
                // anything is deleted.
                lKategoriePict.kKategoriePict = _miCategoryPictKey.Value;
                lKategoriePict.deleteInDB();

                // The delete is also queued so the removal is passed on beyond the local database.
                cylatroQueue.insertEntryForDeletingKategorieImage(_miCategoryPictKey.Value);

                // The picture box is cleared only when it still shows the stored image, so a newly
                // browsed image stays visible.
                if (pbImage.Image == _pbsImage)
                    pbImage.Image = null;

                _pbsImage = null;

                this.btSavePic.Enabled = false;
                this.btDeletePicture.Enabled = false;

                // Zero bytes gives the text "Größe: 0 kB".
                this.lbPictureResolution.Text = getResultionText(0);
                this.lbPictureSize.Text = "";

                category.logUpdateInDb("löschen in formCodeGen.cs");
            }
        }

        /// <summary>
        ///     save the shown picture of the picturebox to disk
        /// </summary>
        /// <param name="pSender">The Sender</param>
        /// <param name="pE">The Event Arguments</param>
        private void btSavePic_Click(object pSender, EventArgs pE)
        {
            SaveFileDialog lDialog = new SaveFileDialog();
            lDialog.Title = "Bild speichern";
            lDialog.Filter = _oImageDialogTools.cImageExtensionsList;
            // open the fileDialog and push the selected filename on the tb
            if (lDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The format is looked up by the extension without its dot; a name without an
                    // extension makes Substring(1) throw, and an unknown extension throws on the
                    // lookup, both ending in the catch below.
                    _pbsImage.Save(lDialog.FileName,
                                   _oImageDialogTools.dctImageExtensions[
                                       Path.GetExtension(lDialog.FileName).Substring(1)]);
                }
                catch (Exception lEx)
                {
                    lEx.AddDebugInformation(@"Error while saving image", lDialog.FileName);
                    // The first bytes of the image are attached to the error to help diagnose
                    // images that fail to save.
                    ImageTools.addFirstBytes(lEx, ImageTools.getMemoryStreamSafe(_pbsImage));
                    cylatroErrorHandler.Show(lEx);
                }
            }

            lDialog.Dispose();
        }

        #endregion

        #region helper functions

        /// <summary>
        ///     get the text for the resolution Labal for a memory stream
        /// </summary>
        /// <param name="pMemoryStream">the memory stream</param>
        /// <returns>the text for the resolution Labal</returns>
        private String getResultionText(MemoryStream pMemoryStream)
        {
            return getResultionText(pMemoryStream.Length);
        }

        /// <summary>
        ///     get the text for the resolution Labal for a image bytes size
        /// </summary>
        /// <param name="pLength">the length of the image in bytes</param>
        /// <returns>the text for the resolution Labal</returns>
        private String getResultionText(Int64 pLength)
        {
            // Divides by 1024 in decimal, rounding halves up: 1536 bytes give "Größe: 1.5 kB" (the
            // decimal separator follows the current culture).
            return "Größe: " + Math.Round((pLength / 1024m), 2, MidpointRounding.AwayFromZero) + " kB";
        }

        #endregion

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer container and may be null when no designer components
            // were created.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
