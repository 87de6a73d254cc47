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

            // "URL Title", which both comboboxes offer and select by default, is index 0; any other
            // unlisted text reaches the default and throws.
            switch (pShop["cSeo"])
            {
                case "URL Title":
                    return 0;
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

        #endregion
    }
}
