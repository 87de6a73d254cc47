using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using talteNor.cylatroWPF;
using melveFen.Classes.Editor;
using melveFen.Classes.Image;
using melveFen.Classes.Style;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor.Extensions;
using lanvaFen.Tools;
using lanvaFen;
using JetBrains.Annotations;
using lormeDor;

namespace melveFen.Forms.Kategorieverwaltung
{
    /// <summary>
    ///     Form for adding/editing a category
    /// </summary>
    public partial class formKategorieDetails : cylatroForm
    {
        #region Event Handlers

        #region Store/-FrontendLinks

        /// <summary>
        ///     update the list of store/frontend links
        /// </summary>
        private void loadShopList()
        {
            drameTorList lList = new drameTorList();

            // Frontends are added before stores, so frontend links always come first in the list
            // view.
            lList.lObject.AddRange(getFrontendList().lObject);
            lList.lObject.AddRange(getStoreList().lObject);

            lvFrontendLinks.setDataObjectList(lList);
        }

        /// <summary>
        ///     rearange the columns of the ListView
        /// </summary>
        private void refreshShopLinkDataMapping()
        {
            // The combobox mappings are rebuilt only when the form is not for an internal shop;
            // otherwise the header keeps whatever mappings it had.
            if (_bInternalShop == false)
            {
                cylatroListViewExHeader lHeader =
                    lvFrontendLinks.GetHeaderByID(_iColumnHeaderIndex);
                // Old mappings and overlay controls are cleared first so a rebuild does not stack
                // a second combobox over a cell.
                lHeader.ControlMappings.Clear();
                lvFrontendLinks.ClearOverlayingControls();
                foreach (drameTor lShopLink in _mLinkList)
                {
                    // An "nSeo" value of "0" marks the link as internal; internal links get no
                    // combobox and an empty mapped value.
                    Boolean lInternal = (lShopLink["nSeo"] == "0");

                    if (lInternal == false)
                        lHeader.ControlMappings.PushControl(lShopLink.kShop,
                                                             _dctStoreFrontendCombobox[lShopLink]);

                    // Every link gets a value mapping, internal or not, so each row has a cell
                    // value even without a combobox.
                    lHeader.ValueMappings.pushValue(lShopLink.kShop, lInternal ? "" : lShopLink.kShop.ToString());
                }
            }
        }

        /// <summary>
        ///     generic event handler for seo text boxes
        /// </summary>
        /// <param name="pSender">the sender</param>
        /// <param name="pE">the event data</param>
        private void genericShopSeoTextChanged(object pSender, EventArgs pE)
        {
            cylatroListViewExFilterComboBox lTextBox = (cylatroListViewExFilterComboBox)pSender;

            drameTor lKey = null;

            foreach (KeyValuePair<drameTor, cylatroListViewExFilterComboBox> lKvp in _dctStoreFrontendCombobox)
            {
                if (lKvp.Value == lTextBox)
                {
                    lKey = lKvp.Key;
                    break;
                }
            }

            // The key is looked up by reference among the stored comboboxes, since the sender
            // carries no link back to its shop; if the sender is in no entry, lKey stays null and
            // the assignment throws.
            lKey["cSeo"] = (string)(lTextBox.SelectedItem);
        }

        /// <summary>
        /// create a combobox logic for the store header
        /// </summary>
        /// <returns>the combobox</returns>
        private cylatroListViewExFilterComboBox createStoreCombobox()
        {
            cylatroListViewExFilterComboBox lCombobox = new cylatroListViewExFilterComboBox();
            lCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            // The order of these items must stay in step with the indices returned by
            // getShopSeoIndex ("MetaTitle" is 1, "MetaDescription" 2 and so on).
            lCombobox.Items.AddRange(new String[]{ "URL Title", "MetaTitle", "MetaDescription", "MetaKeyphrases", "Term Abfragen"});
            lCombobox.SelectedIndex = 0;

            // Hooked after SelectedIndex is set, so the initial selection does not write into a
            // link that is not yet mapped.
            lCombobox.SelectedIndexChanged += genericShopSeoTextChanged;

            return lCombobox;
        }

        /// <summary>
        /// create a combobox logic for the frontend header
        /// </summary>
        /// <returns>the combobox</returns>
        private cylatroListViewExFilterComboBox createFrontendCombobox()
        {
            cylatroListViewExFilterComboBox lCombobox = new cylatroListViewExFilterComboBox();
            lCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Frontends offer no "MetaDescription" or "Term Abfragen"; index 0 selects "URL
            // Title".
            lCombobox.Items.AddRange(new String[]{ "URL Title", "MetaTitle", "MetaKeyphrases"});
            lCombobox.SelectedIndex = 0;

            lCombobox.SelectedIndexChanged += genericShopSeoTextChanged;

            return lCombobox;
        }

        /// <summary>
        ///     get the index of the seo field selected for a store/frontend link
        /// </summary>
        /// <param name="pShop">the store/frontend link</param>
        /// <returns>the index of the seo field</returns>
        private int getShopSeoIndex(drameTor pShop)
        {
            // Internal links ("nSeo" is "0") map to index 5, past the SEO entries, before "cSeo"
            // is even read.
            if (pShop["nSeo"] == "0")
                return 5;

            // "URL Title" has no case here although both comboboxes offer it and select it by
            // default, so a link whose "cSeo" holds it, or any other unlisted text, reaches the
            // default and throws.
            switch (pShop["cSeo"])
            {
                case "MetaTitle":
                    return 1;
                case "MetaDescription":
                    return 2;
                case "MetaKeyphrases":
                    return 3;
                case "Term Abfragen":
                    return 4;
                default:
                    // The same shared exception instance is thrown on every call.
                    throw _oInvalidSeoException;
            }
        }
        #endregion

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
                    kKategorie = (int) _iCoreCategory.kKategorie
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

                _iCoreCategory.logUpdateInDb("löschen in formCodeGen.cs");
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

        #region Others

        #region helper functions

        /// <summary>
        ///     will partition a List into lists of the given size
        /// </summary>
        /// <param name="pOriginalList">the original list, may contain any amount of items</param>
        /// <param name="pPartitionSize">the amount of items per list</param>
        /// <typeparam name="T">the type of the list items</typeparam>
        /// <returns>a list of lists with the wanted size</returns>
        private List<List<T>> partitionList<T>(List<T> pOriginalList, int pPartitionSize)
        {
            List<List<T>> lPartitionedList = new List<List<T>>();
            // Works on a copy so the caller's list is left unchanged.
            List<T> lOriginalListCopy = new List<T>(pOriginalList);

            do
            {
                // A short or empty remainder becomes the last partition; an empty input therefore
                // yields one empty list. For 7 items and size 3 the result is [3, 3, 1]; for 6
                // items it is [3, 3] with no empty tail.
                if (lOriginalListCopy.Count < pPartitionSize)
                {
                    lPartitionedList.Add(lOriginalListCopy);
                    break;
                }

                // A partition size of zero or less never shrinks the copy, so the loop would not
                // end.
                lPartitionedList.Add(lOriginalListCopy.GetRange(0,pPartitionSize));
                lOriginalListCopy.RemoveRange(0, pPartitionSize);
            } while (lOriginalListCopy.Count != 0);

            return lPartitionedList;
        }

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

        /// <summary>
        ///     generates a String in the code-style: "{pList[0], pList[1]}"
        /// </summary>
        /// <param name="pList">the list</param>
        /// <typeparam name="T">the type of the list items</typeparam>
        /// <returns>the list in code-style</returns>
        private String getList2Code<T>(List<T> pList)
        {
            // Each item is turned into text by concatenating with "", so null items become empty
            // text; [1, 2] gives "{1, 2}".
            return "{" + String.Join(", ", pList.Select(x => x + "").ToArray()) + "}";
        }

        /// <summary>
        ///     generate a the list-in-code-style for a list of lists
        /// </summary>
        /// <param name="pList">the list</param>
        /// <typeparam name="T">the type of the list items</typeparam>
        /// <returns>a list of strings which represent the lists in code-style</returns>
        private List<String > getList2Code<T>(List<List<T>> pList)
        {
            return pList.Select(x => getList2Code(x)).ToList();
        }

        /// <summary>
        ///     generate the list-in-code-style for a list partitioned into lists of the given size
        /// </summary>
        /// <param name="pList">the list</param>
        /// <param name="pPartitionSize">the size for each partition</param>
        /// <typeparam name="T">the type of the list items</typeparam>
        /// <returns>a list of strings which represent the lists in code-style</returns>
        private List<String> getList2Code<T>(List<T> pList, int pPartitionSize)
        {
            return getList2Code(partitionList(pList, pPartitionSize));
        }

        /// <summary>
        ///     wrapper for getList2Code for coded cylatroObjectLists
        /// </summary>
        /// <param name="pCylatroObjectList">the list</param>
        /// <typeparam name="T">the type of the list items</typeparam>
        /// <returns>the list in code-style</returns>
        private String getList2Code<T>(cylatroObjectList<T> pCylatroObjectList) where T :cylatroObject, new()
        {
            return getList2Code(pCylatroObjectList.lObject);
        }

        /// <summary>
        ///     wrapper for getList2Code(List<List<T>> pList with conversion of cylatroObjectList<T> pCylatroObjectList
        /// </summary>
        /// <param name="pCylatroObjectList">the list</param>
        /// <param name="pPartitionSize">the size for each partition</param>
        /// <typeparam name="T">the type of the list items</typeparam>
        /// <returns>a list of strings which represent the lists in code-style</returns>
        private List<String> getList2Code<T>(cylatroObjectList<T> pCylatroObjectList, int pPartitionSize) where T : cylatroObject, new()
        {
            // Each item is cast to cylatroKategorie and written as "(int) EKategories.<value>";
            // any other item type throws on the cast.
            return getList2Code(pCylatroObjectList.lObject.Select(x=>"(int) EKategories."+((cylatroKategorie)(object)x).enumSelfKategorie).ToList(), pPartitionSize);
        }

        /// <summary>
        ///     convert bool to byte
        /// </summary>
        /// <param name="pValue">the bool value</param>
        /// <returns>the converted byte</returns>
        private byte boolean2Byte(Boolean pValue)
        {
            return (byte)(pValue ? 1 : 0);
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

        #endregion
    }
}
