/*
 * Builds the WinForms controls of the Amazon listing form. Most Create methods wrap one
 * AmazonItem's editor in a TableLayoutPanel and take a tabIndex that sets its place in keyboard
 * order. Other methods build labels, a flow panel, nested tables for sale, gift and dimension
 * fields, the image and description controls, and the category panel from a Vorlage DataTable.
 */
using System.Data;
using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonControlsFactory
    {
        TableLayoutPanel CreateComboBoxControl(AmazonItem item, int tabIndex);
        TableLayoutPanel CreateDateTimePickerControl(AmazonItem item, int tabIndex);
        TableLayoutPanel CreateFirstTreeViewControl(AmazonItem item, int tabIndex);
        FlowLayoutPanel CreateFlowLayoutPanel();
        TableLayoutPanel CreateJaNeinComboBoxControl(AmazonItem item, int tabIndex);

        /// <summary>
        /// Erstellt ein Label, das über dem jeweilige Control angezeigt wird
        /// </summary>
        Label CreateLabel(string controlName);

        TableLayoutPanel CreateSecondTreeViewControl(AmazonItem item, int tabIndex);
        /// <summary>
        /// Unlike the per-item methods, this takes a category, its HTML name and the whole Vorlage
        /// DataTable instead of a single AmazonItem.
        /// </summary>
        TableLayoutPanel CreateStandardTableLayoutPanel(string category, string htmlNameOfCategory, DataTable vorlage);
        Label CreateTableLayoutLabel(string text);
        TableLayoutPanel CreateTextboxAreaControl(AmazonItem item, int tabIndex);
        TableLayoutPanel CreateTextboxControl(AmazonItem item, int tabIndex);
        TableLayoutPanel CreateFixSizeTextboxControl(AmazonItem item, int tabIndex);

        Label CreateTopRightLabel(string text);
        /// <summary>
        /// The nested sale, gift and dimension tables take no tabIndex, unlike the single-item
        /// controls above.
        /// </summary>
        TableLayoutPanel CreateSaleNestedTable(AmazonItem item);
        TableLayoutPanel CreateGiftNestedTable(AmazonItem item);
        TableLayoutPanel CreateDimensionsNestedTable(AmazonItem item);
        TableLayoutPanel CraeteInnerItemArraysLayoutPanel();

        AmazonBilderUserControl CreateAmazonBilderUserControl();

        TableLayoutPanel CreateProductDescriptionControl(AmazonItem item, int tabIndex);
        TableLayoutPanel CreateBeschreibungVerwaltenControl();
        void AddBrowseNodeIdsToTreeViewNames(TreeView treeView);
        /// <summary>
        /// ResumeLayout is the WinForms counterpart of SuspendLayout, so this belongs after the
        /// panels have been created and filled.
        /// </summary>
        void CallResumeLayoutOnAllTableLayoutPanels();
    }
}
