using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    public partial class AmazonNeueArtikelEx : cylatroForm
    {
#if DEBUG
        private void XmlNodeUpdateExDEBUG(XmlNode xmlNode)
        {
            bool makeRecoursion = true;

            switch (xmlNode.Name)
            {
                case "ItemType":
                    ItemType.Text = xmlNode.InnerText;
                    break;
                case "Title":
                    ItemTitle_txt.Text = xmlNode.InnerText;
                    break;
                case "BrandName":
                    ItemBrandTxt.Text = xmlNode.InnerText;
                    break;
                case "Manufacturer":
                    Hersteller_txt.Text = xmlNode.InnerText;
                    break;
                case "Marketplaces":
                    makeRecoursion = false;
                    XmlNode FirstNode = xmlNode.FirstChild;
                    XmlNode LastNode = xmlNode.LastChild;
                    foreach (cylatroComboBoxItem item in ItemLand_cmb.Items)
                    {
                        if (item.Name == FirstNode.InnerText)
                        {
                            ItemLand_cmb.SelectedItem = item;
                            break;
                        }
                    }
                    ItemOffer_txt.Text = LastNode.InnerText;
                    break;
                case "DistributorMarketplaces":

                    makeRecoursion = false;
                    FirstNode = xmlNode.FirstChild;
                    LastNode = xmlNode.LastChild;
                    foreach (cylatroComboBoxItem item in DistributorMarktplatzNr.Items)
                    {
                        if (item.Name == FirstNode.InnerText)
                        {
                            DistributorMarktplatzNr.SelectedItem = item;
                            break;
                        }
                    }
                    DistributorOfferId.Text = LastNode.InnerText;
                    break;
                case "SearchTerms":
                    ItemTag_txt.Text = xmlNode.InnerText;
                    break;
                case "SellerKeyword":
                    ItemSelleKeyWord.Text = xmlNode.InnerText;
                    break;
                case "UnitCount":
                    itemUnitCount.Text = xmlNode.InnerText;
                    break;
                case "Unit":
                    itemUnit.Text = xmlNode.InnerText;
                    break;
                case "IsGiftWrapAvailable":
                    IsGiftWrapAvailable.Text = xmlNode.InnerText;
                    break;
                case "ProductDescription":
                    produktbeschreibung.TextChanged -= produktbeschreibung_TextChanged;
                    produktbeschreibung.Text = xmlNode.InnerText;
                    produktbeschreibung.TextChanged += produktbeschreibung_TextChanged;
                    break;
                case "BulletPoint":
                    if (String.IsNullOrWhiteSpace(AufzaehlungsText_01.Text))
                    {
                        AufzaehlungsText_01.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(AufzaehlungsText_02.Text))
                    {
                        AufzaehlungsText_02.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(AufzaehlungsText_03.Text))
                    {
                        AufzaehlungsText_03.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(AufzaehlungsText_04.Text))
                    {
                        AufzaehlungsText_04.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(AufzaehlungsText_05.Text))
                    {
                        AufzaehlungsText_05.Text = xmlNode.InnerText;
                    }
                    break;
                case "MainImage":
                    makeRecoursion = false;

                    XmlNode fname        = xmlNode.ChildNodes[0];
                    ImageMain_txt.Text   = fname.InnerText;
                    ImageMain_cmb.SelectedItem   = fname.Attributes[0].Value;

                    XmlNode AddImage1    = (xmlNode.ChildNodes[1]);
                    ImageAdditional1Txt.Text = AddImage1.InnerText;

                    ImageAdditional1Cmb.SelectedItem = AddImage1.Attributes[0].Value;

                    XmlNode AddImage2    = (xmlNode.ChildNodes[2]);
                    ImageAdditional2Txt.Text = AddImage2.InnerText;
                    ImageAdditional2Cmb.SelectedItem = AddImage2.Attributes[0].Value;

                    XmlNode AddImage3    = (xmlNode.ChildNodes[3]);
                    ImageAdditional3Txt.Text = AddImage3.InnerText;
                    ImageAdditional3Cmb.SelectedItem = AddImage3.Attributes[0].Value;
                    break;
                
                case "SwatchImage":
                    makeRecoursion = false;

                    XmlNode simg = xmlNode.ChildNodes[0];
                    ItemSwatchTxt.Text = simg.InnerText;
                    ItemSwatchCmb.SelectedItem = simg.Attributes[0].Value;
                    break;

                case "PrimaryFeatureName":
                    ItemPrimaryFeatureName.Text = xmlNode.InnerText;
                    ItemPrimaryFeatureName.SelectedItem = xmlNode.Attributes[0].Value;
                    break;
                case "SecondaryFeatureName":
                    secondaryFeature.Text = xmlNode.InnerText;
                    secondaryFeature.SelectedItem = xmlNode.Attributes[0].Value;
                    break;

                case "OfferTypeValueHolder":
                    aktion.Text = xmlNode.InnerText;
                    break;

                case "StandardProductIDType":
                    EANCode_cmb.SelectedItem = (string)xmlNode.InnerText;
                    break;
                case "StandardProductIDValue":
                    ItemEAN.Text = xmlNode.InnerText;
                    break;

                case "IsAdultProduct":
                    IsAdultProductcheckBox.Checked = (xmlNode.InnerText == "True");
                    break;
                case "AmazonMotorsButton":
                    MotorradProduct.Checked = xmlNode.InnerText == "True";
                    break;
                case "ButtonBrowseNodeId":

                    if (BrowseNode01.SelectedIndex == -1)
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                        {
                            BrowseNode01.SelectedItem = xmlNode.InnerText;
                            break;
                        }
                    }
                    else if (BrowseNode02.SelectedIndex == -1)
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                        {
                            BrowseNode02.SelectedItem = xmlNode.InnerText;
                            break;
                        }
                    }

                    else if (BrowseNode03.SelectedIndex == -1)
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                        {
                            BrowseNode03.SelectedItem = xmlNode.InnerText;
                            break;
                        }
                    }
                    else if (BrowseNode04.SelectedIndex == -1)
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                        {
                            BrowseNode04.SelectedItem = xmlNode.InnerText;
                        }
                    }
                    break;
                case "CPSIA":
                    itemCPSIA.Text = xmlNode.InnerText;
                    break;

                case "Material":

                    if (String.IsNullOrWhiteSpace(ItemMaterial01.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemMaterial01.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(ItemMaterial02.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemMaterial02.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(ItemMaterial03.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemMaterial03.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(ItemMaterial04.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemMaterial04.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(ItemMaterial05.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemMaterial05.Text = xmlNode.InnerText;
                    }
                    break;

                case "TargetAudience":
                    if (String.IsNullOrWhiteSpace(ItemTargetAudience01.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemTargetAudience01.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(ItemTargetAudience02.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemTargetAudience02.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(ItemTargetAudience03.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemTargetAudience03.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(ItemTargetAudience04.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemTargetAudience04.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(ItemTargetAudience05.Text))
                    {
                        if (!String.IsNullOrWhiteSpace(xmlNode.InnerText))
                            ItemTargetAudience05.Text = xmlNode.InnerText;
                    }
                    break;
                
                
                case "IsAmazonProductReviwesEnabled":
                    IsAmazonProductReviwesEnabled.Checked = xmlNode.InnerText == "True";
                    break;

                case "SearchTerms2":
                    if (String.IsNullOrWhiteSpace(SearchTerms01.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            SearchTerms01.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(SearchTerms02.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            SearchTerms02.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(SearchTerms03.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            SearchTerms03.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(SearchTerms04.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            SearchTerms04.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(SearchTerms05.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            SearchTerms05.Text = xmlNode.InnerText;
                    }
                    break;

                case "TopSeller":
                    if (String.IsNullOrWhiteSpace(TopSeller01.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            TopSeller01.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(TopSeller02.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            TopSeller02.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(TopSeller03.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            TopSeller03.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(TopSeller04.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            TopSeller04.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(TopSeller05.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            TopSeller05.Text = xmlNode.InnerText;
                    }
                    break;

                case "IsDiscontinuedByManufacturer":
                    IsDiscontinuedByManufacturer.Checked = xmlNode.InnerText == "True";
                    break;

                case "IsMarketPlace":
                    IsMarketPlace.Checked = xmlNode.InnerText == "True";
                    break;

                case "MarketPlaceIds":
                    if (String.IsNullOrWhiteSpace(MarketPlaceIds01.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            MarketPlaceIds01.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(MarketPlaceIds02.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            MarketPlaceIds02.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(MarketPlaceIds03.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            MarketPlaceIds03.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(MarketPlaceIds04.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            MarketPlaceIds04.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(MarketPlaceIds05.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            MarketPlaceIds05.Text = xmlNode.InnerText;
                    }
                    else if (String.IsNullOrWhiteSpace(MarketPlaceIds06.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(xmlNode.InnerText))
                            MarketPlaceIds06.Text = xmlNode.InnerText;
                    }
                    break;

                case "ShippingWeight":
                    ShippingWeight.Checked = xmlNode.InnerText == "True";
                    break;

                case "ShippingDimensions":
                    ShippingDimensions.Checked = xmlNode.InnerText == "True";
                    break;

                case "OfferValidityStartDate":
                    boxOfferStart.Text = xmlNode.InnerText;
                    break;

                case "OfferValidityEndDate":
                    boxOfferEnd.Text = xmlNode.InnerText;
                    break;

                case "MinNumberofItems":

                    if (Int32.TryParse(xmlNode.InnerText, out int time))
                    {
                        boxMinNumberofItems.Value = time;
                    }
                    break;

                case "ItemDisplaysGrossProfit":
                    ItemDisplaysGrossProfit.Checked = xmlNode.InnerText == "True";
                    break;

                case "Categories":
                    
                    makeRecoursion = false;
                    // bei Kategorien sind die Childs anzulegen
                    if (xmlNode.HasChildNodes)
                    {
                        foreach (XmlNode node in xmlNode.ChildNodes)
                        {
                            UpdateControlCollection(node, _neueKategorie);
                        }
                    }

                    break;
                    
                default:
                    System.Diagnostics.Debug.WriteLine($"Node '{xmlNode.Name}' wird nicht verarbeitet (Inhalt {xmlNode.InnerText})");
                    break;
            }

            if (makeRecoursion && xmlNode.HasChildNodes)
            {
                // rekursion für Children
                foreach (XmlNode node in xmlNode.ChildNodes)
                {
                    XmlNodeUpdateExDEBUG(node);
                }
            }
        }

        private bool UpdateControlCollection(XmlNode inputNode, Control control)
        {
            bool foundNode = false;

            if (control.Name.Contains(inputNode.Name))
            {
                control.Text = inputNode.InnerText;
                return true;
            }
                

            if (control.HasChildren)
            {
                foreach (Control node in control.Controls)
                {
                    foundNode = UpdateControlCollection(inputNode, node);
                    if (foundNode) break;
                }
            }

            return foundNode;
        }
        
#endif

        // Provider selection handler
        private void AmazonItems_ProviderSelection(object sender, EventArgs e)
        {
            ActiveBenutzer = (miroDex)((cylatroComboBoxFilterItem)AmazonProvider.SelectedItem)
                .ValueObject;

            if (ActiveBenutzer.nEU == 0)
            {
                ItemNeueArtikelErstellung.Enabled = false;
                optNewArtikel.Checked = true;
            }
            else
            {
                ItemNeueArtikelErstellung.Enabled = true;
                
                optAktueller.Checked = 
                    optAktuell.Checked = 
                        optAlte.Checked = optAktuell.Checked = false;
                optNewArtikel.Checked = true;
            }

            FillValuesToControls();
        }

        
        /// <summary>
        /// Tabcontrol-Events
        /// behandelt die Tabcontrol-Events
        /// </summary>
        private void AmazonItems_ControlSelection(object sender, TabControlCancelEventArgs e)
        {
            switch (e.TabPage.Name)
            {
                case nameof(tabArtikelDaten):

                    control_ArtikelDaten();
                    break;

                case nameof(tabVerwaltung):

                    control_Verwaltung();
                    break;

                case nameof(tabKeyword):

                    control_Keyword();
                    break;

                case nameof(tabImages):

                    control_Images();
                    break;

                case nameof(tabWeitere):

                    control_Weitere();
                    break;

                default:
                    break;
            }
        }
        
        private void Abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }
    }
}
