/*
 * Builds one product record as an XML tree in the shared _xml field and reports through its bool
 * result whether every required part was present. The single method starts a fresh document and
 * appends elements in a fixed order under a Product root. The order runs from identifiers and
 * condition, through a DescriptionData block and a PopularityProductData block, to a ProductData
 * block. Validity flags of the class decide which elements appear. Five checks stop the build
 * early with false. The last step copies the children of a caller-supplied XML document under an
 * element whose name comes from KategorieName.
 */
using System;
using System.Linq;
using System.Xml;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public partial class AmazonBaseValidation
    {
        /// <summary>
        /// Returns false as soon as a required piece is missing, and true once the whole tree
        /// including the copied category data is built. Either way the tree built so far stays in
        /// _xml. A false result therefore leaves a partial document there rather than the previous
        /// one or an empty field. The order of the AppendChild calls below is the order of elements
        /// in the output, so moving a block moves its elements in the feed.
        /// </summary>
        public bool CreateXmlProductFeed(XmlDocument xProductData)
        {
            // Replaces any document left by an earlier call before the first check runs. A failed
            // call therefore still discards the previous tree.
            _xml = new XmlDocument();

            // Every element created below hangs under this root, directly or through
            // DescriptionData, PopularityProductData or ProductData.
            XmlNode xAll = _xml.CreateElement("Product");
            _xml.AppendChild(xAll);

            #region SKU / ProductID

            // SKU is required. Returning here leaves _xml holding only the empty Product root.
            if (!SKUValid) { return false; }
            XmlNode xSKU = _xml.CreateElement("SKU");
            xAll.AppendChild(xSKU);
            xSKU.InnerText = SKU;
            // The SKU element is appended before this check. If the product ID is incomplete, the
            // partial document in _xml contains Product with just its SKU child.
            if (!ProductIDComplete) { return false; }
            // StandardProductID carries two children, Type then Value, taken from ProductIDType
            // and ProductID.
            XmlNode xProductID = _xml.CreateElement("StandardProductID");
            xAll.AppendChild(xProductID);
            XmlNode xProductIDType = _xml.CreateElement("Type");
            xProductID.AppendChild(xProductIDType);
            xProductIDType.InnerText = ProductIDType;
            XmlNode xProductIDValue = _xml.CreateElement("Value");
            xProductID.AppendChild(xProductIDValue);
            xProductIDValue.InnerText = ProductID;
            // Optional single elements follow one pattern: the matching Valid flag alone decides
            // whether the element exists. A skipped element leaves no empty placeholder behind.
            if (ProductTaxCodeValid)
            {
                XmlNode xProductTaxCode = _xml.CreateElement("ProductTaxCode");
                xAll.AppendChild(xProductTaxCode);
                xProductTaxCode.InnerText = ProductTaxCode;
            }
            // Date values are written exactly as the string properties hold them. No parsing or
            // reformatting happens here, so any required date format must already be in the
            // property.
            if (ProductLaunchDateValid)
            {
                XmlNode xProductLaunchDate = _xml.CreateElement("LaunchDate");
                xAll.AppendChild(xProductLaunchDate);
                xProductLaunchDate.InnerText = ProductLaunchDate;

            }
            // DiscontinueDate and ReleaseDate come after LaunchDate, in this order, when their
            // flags allow.
            if (DiscontinueDateValid)
            {
                XmlNode xDiscontinueDate = _xml.CreateElement("DiscontinueDate");
                xAll.AppendChild(xDiscontinueDate);
                xDiscontinueDate.InnerText = DiscontinueDate;
            }

            if (ReleaseDateValid)
            {
                XmlNode xReleaseDate = _xml.CreateElement("ReleaseDate");
                xAll.AppendChild(xReleaseDate);
                xReleaseDate.InnerText = ReleaseDate;
            }

            // Condition is required. On false, _xml keeps everything appended so far, including
            // any optional dates.
            if (!ConditionComplete) { return false; }
            XmlNode xConditionInfo = _xml.CreateElement("Condition");
            xAll.AppendChild(xConditionInfo);
            XmlNode xConditionType = _xml.CreateElement("ConditionType");
            xConditionInfo.AppendChild(xConditionType);
            xConditionType.InnerText = ConditionType;
            // The ConditionNote element takes its text from the Condition property, not from a
            // property named after the note.
            XmlNode xConditionValue = _xml.CreateElement("ConditionNote");
            xConditionInfo.AppendChild(xConditionValue);
            xConditionValue.InnerText = Condition;

            // Rebate is all-or-nothing. RebateComplete gates the whole block, and its four
            // children StartDate, EndDate, RebateMessage and RebateName are then written without
            // individual checks.
            if (RebateComplete)
            {
                XmlNode xRebateInfo = _xml.CreateElement("Rebate");
                xAll.AppendChild(xRebateInfo);
                XmlNode xRebateStart = _xml.CreateElement("StartDate");
                xRebateInfo.AppendChild(xRebateStart);
                xRebateStart.InnerText = RebateStart;
                XmlNode xRebateEnd = _xml.CreateElement("EndDate");
                xRebateInfo.AppendChild(xRebateEnd);
                xRebateEnd.InnerText = RebateEnd;
                XmlNode xRebateMessage = _xml.CreateElement("RebateMessage");
                xRebateInfo.AppendChild(xRebateMessage);
                xRebateMessage.InnerText = RebateMessage;
                XmlNode xRebateName = _xml.CreateElement("RebateName");
                xRebateInfo.AppendChild(xRebateName);
                xRebateName.InnerText = RebateName;
            }
            // Quantities are written as strings; this method does no numeric check on them.
            if (ItemPackageQuantityValid)
            {
                XmlNode xItemPackageQuantity = _xml.CreateElement("ItemPackageQuantity");
                xAll.AppendChild(xItemPackageQuantity);
                xItemPackageQuantity.InnerText = ItemPackageQuantity;
            }
            if (NumberOfItemsValid)
            {
                XmlNode xNumberOfItems = _xml.CreateElement("NumberOfItems");
                xAll.AppendChild(xNumberOfItems);
                xNumberOfItems.InnerText = NumberOfItems;
            }


            #endregion

            #region Description

            // DescriptionData is appended before the Title check. A missing title therefore leaves
            // an empty DescriptionData element in the partial tree.
            XmlNode xDescription = _xml.CreateElement("DescriptionData");
            xAll.AppendChild(xDescription);
            // Title is required. The only other required item in this section is at least one
            // recommended browse node, checked near the end.
            if (!TitleValid) { return false; }
            XmlNode xTitle = _xml.CreateElement("Title");
            xDescription.AppendChild(xTitle);
            xTitle.InnerText = Title;
            // Brand, Designer and Description are each optional and appear in this order when
            // present.
            if (BrandValid)
            {
                XmlNode xBrand = _xml.CreateElement("Brand");
                xDescription.AppendChild(xBrand);
                xBrand.InnerText = Brand;
            }
            if (DesignerValid)
            {
                XmlNode xDesigner = _xml.CreateElement("Designer");
                xDescription.AppendChild(xDesigner);
                xDesigner.InnerText = Designer;
            }
            if (DescriptionValid)
            {
                XmlNode xDescriptiont = _xml.CreateElement("Description");
                xDescription.AppendChild(xDescriptiont);
                xDescriptiont.InnerText = Description;
            }
            // Repeated elements use two levels of gating. The group flag must be true, and then
            // each numbered slot is written only if its own flag is valid. For example, with
            // BulletPointActive true and only slots 1 and 3 valid, two BulletPoint elements are
            // written, holding BulletPoint1 and BulletPoint3, with no gap for slot 2.
            if (BulletPointActive)
            {
                if (BulletPoint1Valid)
                {
                    XmlNode xBulletPoint = _xml.CreateElement("BulletPoint");
                    xDescription.AppendChild(xBulletPoint);
                    xBulletPoint.InnerText = BulletPoint1;
                }

                if (BulletPoint2Valid)
                {
                    XmlNode xBulletPoint2 = _xml.CreateElement("BulletPoint");
                    xDescription.AppendChild(xBulletPoint2);
                    xBulletPoint2.InnerText = BulletPoint2;
                }

                if (BulletPoint3Valid)
                {
                    XmlNode xBulletPoint3 = _xml.CreateElement("BulletPoint");
                    xDescription.AppendChild(xBulletPoint3);
                    xBulletPoint3.InnerText = BulletPoint3;
                }

                if (BulletPoint4Valid)
                {
                    XmlNode xBulletPoint4 = _xml.CreateElement("BulletPoint");
                    xDescription.AppendChild(xBulletPoint4);
                    xBulletPoint4.InnerText = BulletPoint4;
                }

                if (BulletPoint5Valid)
                {
                    XmlNode xBulletPoint5 = _xml.CreateElement("BulletPoint");
                    xDescription.AppendChild(xBulletPoint5);
                    xBulletPoint5.InnerText = BulletPoint5;
                }
            }

            
            // Once ItemDimension is true, all four children (Length, Width, Height, Weight) are
            // written without per-field checks. Each child gets a unitOfMeasure attribute from its
            // matching Unit property.
            if(ItemDimension)
            {
                //Itemdimension
                XmlNode xItemDimension = _xml.CreateElement("ItemDimensions");
                xDescription.AppendChild(xItemDimension);

                //Length
                XmlNode xItemDimLenght = _xml.CreateElement("Length");
                xItemDimension.AppendChild(xItemDimLenght);
                xItemDimLenght.InnerText = ItemDimensionLength;
                

                // The attribute's value is set through InnerText and then attached with
                // Attributes.Append. Each dimension child gets its own new attribute object,
                // because one attribute cannot belong to two elements.
                XmlAttribute xItemDimLengthMeddeUnit = _xml.CreateAttribute("unitOfMeasure");
                xItemDimLengthMeddeUnit.InnerText = ItemDimensionLengthUnit;
                xItemDimLenght.Attributes.Append(xItemDimLengthMeddeUnit);

                //ItemWidth
                XmlNode xItemDimWidth = _xml.CreateElement("Width");
                xItemDimension.AppendChild(xItemDimWidth);
                xItemDimWidth.InnerText = ItemDimensionWidth;
                

                XmlAttribute xItemDimWidthUnit = _xml.CreateAttribute("unitOfMeasure");
                xItemDimWidthUnit.InnerText = ItemDimensionWidthUnit;
                xItemDimWidth.Attributes.Append(xItemDimWidthUnit);

                //Height
                XmlNode xItemDimHeight = _xml.CreateElement("Height");
                xItemDimension.AppendChild(xItemDimHeight);
                xItemDimHeight.InnerText = ItemDimensionHeight;
                
                XmlAttribute xItemDimHeightUnit = _xml.CreateAttribute("unitOfMeasure");
                xItemDimHeightUnit.InnerText = ItemDimensionHeightUnit;
                xItemDimHeight.Attributes.Append(xItemDimHeightUnit);

                //Weight

                XmlNode xItemDimWeight = _xml.CreateElement("Weight");
                // Weight sits inside ItemDimensions here. The package weight, by contrast, is a
                // separate sibling element and not part of PackageDimensions.
                xItemDimension.AppendChild(xItemDimWeight);
                xItemDimWeight.InnerText = ItemDimensionWeight;
                

                XmlAttribute xItemDimWeightUnit = _xml.CreateAttribute("unitOfMeasure");
                xItemDimWeightUnit.InnerText = ItemDimensionWeightUnit;
                xItemDimWeight.Attributes.Append(xItemDimWeightUnit);
            }

            // PackageDimensions holds only Length, Width and Height, each written unconditionally
            // with its unitOfMeasure attribute once PackageDimension is true.
            if(PackageDimension)
            {
                //PackageDimension
                XmlNode xPackageDimension = _xml.CreateElement("PackageDimensions");
                xDescription.AppendChild(xPackageDimension);
                //Length
                XmlNode xPackageDimLenght = _xml.CreateElement("Length");
                xPackageDimension.AppendChild(xPackageDimLenght);
                xPackageDimLenght.InnerText = PackageDimensionLength;
                

                XmlAttribute xPackageDimLengthMeddeUnit = _xml.CreateAttribute("unitOfMeasure");
                xPackageDimLengthMeddeUnit.InnerText = PackageDimensionLengthUnit;
                xPackageDimLenght.Attributes.Append(xPackageDimLengthMeddeUnit);

                //Width
                XmlNode xPackageDimWidth = _xml.CreateElement("Width");
                xPackageDimension.AppendChild(xPackageDimWidth);
                xPackageDimWidth.InnerText = PackageDimensionWidth;
                

                XmlAttribute xPackageDimWidthUnit = _xml.CreateAttribute("unitOfMeasure");
                xPackageDimWidthUnit.InnerText = PackageDimensionWidthUnit;
                xPackageDimWidth.Attributes.Append(xPackageDimWidthUnit);

                //Height
                XmlNode xPackageDimHeight = _xml.CreateElement("Height");
                xPackageDimension.AppendChild(xPackageDimHeight);
                xPackageDimHeight.InnerText = PackageDimensionHeight;
                
                XmlAttribute xPackageDimHeightUnit = _xml.CreateAttribute("unitOfMeasure");
                xPackageDimHeightUnit.InnerText = PackageDimensionHeightUnit;
                xPackageDimHeight.Attributes.Append(xPackageDimHeightUnit);
            }

            // Although its values come from PackageDimensionWeight and PackageDimensionWeightUnit,
            // this element is a direct child of DescriptionData, named PackageWeight.
            if(PackageWeight)
            {
                //Weight
                XmlNode xPackageDimWeight = _xml.CreateElement("PackageWeight");
                xDescription.AppendChild(xPackageDimWeight);
                xPackageDimWeight.InnerText = PackageDimensionWeight;
                XmlAttribute xPackageDimWeightUnit = _xml.CreateAttribute("unitOfMeasure");
                xPackageDimWeightUnit.InnerText = PackageDimensionWeightUnit;
                xPackageDimWeight.Attributes.Append(xPackageDimWeightUnit);
            }

            // ShippingWeight is likewise a direct child of DescriptionData with its own
            // unitOfMeasure attribute, independent of the PackageWeight flag.
            if(PackageShippingWeight)
            {
                //ShippingWeight
                XmlNode xPackageDimShippingWeight = _xml.CreateElement("ShippingWeight");
                xDescription.AppendChild(xPackageDimShippingWeight);
                xPackageDimShippingWeight.InnerText = PackageDimensionShippingWeight;
                XmlAttribute xPackageDimShippingWeightUnit = _xml.CreateAttribute("unitOfMeasure");
                xPackageDimShippingWeightUnit.InnerText = PackageDimensionShippingWeightUnit;
                xPackageDimShippingWeight.Attributes.Append(xPackageDimShippingWeightUnit);
            }
            // MerchantCatalogNumber is gated by MerchantCatalogNUmberValid, spelled as the flag
            // stands.
            if(MerchantCatalogNUmberValid)
            {
                XmlNode xMerchantCatalogNumber = _xml.CreateElement("MerchantCatalogNumber");
                xDescription.AppendChild(xMerchantCatalogNumber);
                xMerchantCatalogNumber.InnerText = MerchantCatalogNumber;
            }
            // MSRP carries its amount as text and its currency in a currency attribute taken from
            // MSRPUnit.
            if(MSRPOK)
            {
                XmlNode xMSRP = _xml.CreateElement("MSRP");
                xDescription.AppendChild(xMSRP);
                xMSRP.InnerText = MSRP;
                
                XmlAttribute xMSRPCurrency = _xml.CreateAttribute("currency");
                xMSRPCurrency.InnerText = MSRPUnit;
                xMSRP.Attributes.Append(xMSRPCurrency);
            }
            if(MaxOrderQuantityValid)
            {
                XmlNode xMaxOrderQuantity = _xml.CreateElement("MaxOrderQuantity");
                xDescription.AppendChild(xMaxOrderQuantity);
                xMaxOrderQuantity.InnerText = MaxOrderQuantity;
            }
            // Booleans are written as lowercase "true" or "false" through a ternary, because
            // bool.ToString() would produce "True" or "False". The Valid flag controls presence
            // separately from the value. A valid flag with a false value still writes the element
            // with "false".
            if (SerialNumberRequiredValid)
            {
                XmlNode xSerialNumberRequired = _xml.CreateElement("SerialNumberRequired");
                xDescription.AppendChild(xSerialNumberRequired);
                xSerialNumberRequired.InnerText = (SerialNumberRequired ? "true" : "false");
            }
            // Prop65 follows the same presence-versus-value split as SerialNumberRequired.
            if (Prop65Valid)
            {
                XmlNode xProp65 = _xml.CreateElement("Prop65");
                xDescription.AppendChild(xProp65);
                xProp65.InnerText = (Prop65 ? "true": "false");
            }
            // The CPSI group holds up to four CPSIWarning elements and one CPSIWarningDescription,
            // all under the CPSIValid flag. A valid description is dropped when the group flag is
            // false.
            if(CPSIValid)
            {
                if (CPSIWarning1Valid)
                {
                    XmlNode xCPSIWarning = _xml.CreateElement("CPSIWarning");
                    xDescription.AppendChild(xCPSIWarning);
                    xCPSIWarning.InnerText = CPSIWarning1;
                }

                if (CPSIWarning2Valid)
                {
                    XmlNode xCPSIWarning2 = _xml.CreateElement("CPSIWarning");
                    xDescription.AppendChild(xCPSIWarning2);
                    xCPSIWarning2.InnerText = CPSIWarning2;
                }

                if (CPSIWarning3Valid)
                {
                    XmlNode xCPSIWarning3 = _xml.CreateElement("CPSIWarning");
                    xDescription.AppendChild(xCPSIWarning3);
                    xCPSIWarning3.InnerText = CPSIWarning3;
                }

                if (CPSIWarning4Valid)
                {
                    XmlNode xCPSIWarning4 = _xml.CreateElement("CPSIWarning");
                    xDescription.AppendChild(xCPSIWarning4);
                    xCPSIWarning4.InnerText = CPSIWarning4;
                }
                if (CPSIWarningDescriptionValid)
                {
                    XmlNode xCPSIWarningDescription = _xml.CreateElement("CPSIWarningDescription");
                    xDescription.AppendChild(xCPSIWarningDescription);
                    xCPSIWarningDescription.InnerText = CPSIWarningDescription;
                }
            }
            // The element name LegalDisclaimerDescription differs from the LegalDisclaimer
            // property that supplies its text.
            if(LegalDisclaimerValid)
            {
                XmlNode xLegalDisclaimer = _xml.CreateElement("LegalDisclaimerDescription");
                xDescription.AppendChild(xLegalDisclaimer);
                xLegalDisclaimer.InnerText = LegalDisclaimer;
            }
            // Manufacturer and MfrPartNumber are independent optional elements, written in this
            // order.
            if(ManufacturerValid)
            {
                XmlNode xManufacturer = _xml.CreateElement("Manufacturer");
                xDescription.AppendChild(xManufacturer);
                xManufacturer.InnerText = Manufacturer;
            }
            if(MfrPartNumberValid)
            {
                XmlNode xMfrPartNumber = _xml.CreateElement("MfrPartNumber");
                xDescription.AppendChild(xMfrPartNumber);
                xMfrPartNumber.InnerText = MfrPartNumber;
            }
            // Up to five SearchTerms elements, each slot gated by its own flag inside the
            // SearchTermsValid group.
            if(SearchTermsValid)
            {
                if (SearchTerms1Valid)
                {
                    XmlNode xSearchTerms = _xml.CreateElement("SearchTerms");
                    xDescription.AppendChild(xSearchTerms);
                    xSearchTerms.InnerText = SearchTerms1;
                }

                if (SearchTerms2Valid)
                {
                    XmlNode xSearchTerms2 = _xml.CreateElement("SearchTerms");
                    xDescription.AppendChild(xSearchTerms2);
                    xSearchTerms2.InnerText = SearchTerms2;
                }

                if (SearchTerms3Valid)
                {
                    XmlNode xSearchTerms3 = _xml.CreateElement("SearchTerms");
                    xDescription.AppendChild(xSearchTerms3);
                    xSearchTerms3.InnerText = SearchTerms3;
                }

                if (SearchTerms4Valid)
                {
                    XmlNode xSearchTerms4 = _xml.CreateElement("SearchTerms");
                    xDescription.AppendChild(xSearchTerms4);
                    xSearchTerms4.InnerText = SearchTerms4;
                }

                if (SearchTerms5Valid)
                {
                    XmlNode xSearchTerms5 = _xml.CreateElement("SearchTerms");
                    xDescription.AppendChild(xSearchTerms5);
                    xSearchTerms5.InnerText = SearchTerms5;
                }
            }
            // Up to ten PlatinumKeywords elements. The group flag and the value properties are
            // spelled PlatimunKeywords while the per-slot flags are PlatinumKeywordsNValid. Each
            // slot N pairs PlatimunKeywordsN with PlatinumKeywordsNValid.
            if(PlatimunKeywords)
            {
                if (PlatinumKeywords1Valid)
                {
                    XmlNode xPlatimunKeywords = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords);
                    xPlatimunKeywords.InnerText = PlatimunKeywords1;
                }
                if (PlatinumKeywords2Valid)
                {
                    XmlNode xPlatimunKeywords2 = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords2);
                    xPlatimunKeywords2.InnerText = PlatimunKeywords2;
                }
                if (PlatinumKeywords3Valid)
                {
                    XmlNode xPlatimunKeywords3 = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords3);
                    xPlatimunKeywords3.InnerText = PlatimunKeywords3;
                }
                if (PlatinumKeywords4Valid)
                {
                    XmlNode xPlatimunKeywords4 = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords4);
                    xPlatimunKeywords4.InnerText = PlatimunKeywords4;
                }
                if (PlatinumKeywords5Valid)
                {
                    XmlNode xPlatimunKeywords5 = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords5);
                    xPlatimunKeywords5.InnerText = PlatimunKeywords5;
                }
                if (PlatinumKeywords6Valid)
                {
                    XmlNode xPlatimunKeywords6 = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords6);
                    xPlatimunKeywords6.InnerText = PlatimunKeywords6;
                }
                if (PlatinumKeywords7Valid)
                {
                    XmlNode xPlatimunKeywords7 = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords7);
                    xPlatimunKeywords7.InnerText = PlatimunKeywords7;
                }
                if (PlatinumKeywords8Valid)
                {
                    XmlNode xPlatimunKeywords8 = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords8);
                    xPlatimunKeywords8.InnerText = PlatimunKeywords8;
                }
                if (PlatinumKeywords9Valid)
                {
                    XmlNode xPlatimunKeywords9 = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords9);
                    xPlatimunKeywords9.InnerText = PlatimunKeywords9;
                }
                if (PlatinumKeywords10Valid)
                {
                    XmlNode xPlatimunKeywords10 = _xml.CreateElement("PlatinumKeywords");
                    xDescription.AppendChild(xPlatimunKeywords10);
                    xPlatimunKeywords10.InnerText = PlatimunKeywords10;
                }
            }
            // IsMemorabilia and IsAutographed use the same lowercase boolean rendering and
            // presence flags as the other boolean fields.
            if(MemorabiliaValid)
            {
                XmlNode xMemorabilia = _xml.CreateElement("IsMemorabilia");
                xDescription.AppendChild(xMemorabilia);
                xMemorabilia.InnerText = (Memorabilia ? "true" : "false");
            }
            if(AutographedValid)
            {
                XmlNode xAutographed = _xml.CreateElement("IsAutographed");
                xDescription.AppendChild(xAutographed);
                xAutographed.InnerText = (Autographed ? "true" : "false");
            }
            // Up to five UsedFor elements under the UsedFor group flag.
            if(UsedFor)
            {
                if (UsedFor1Valid)
                {
                    XmlNode xUsedFor = _xml.CreateElement("UsedFor");
                    xDescription.AppendChild(xUsedFor);
                    xUsedFor.InnerText = UsedFor1;
                }
                
                if (UsedFor2Valid)
                {
                    XmlNode xUsedFor2 = _xml.CreateElement("UsedFor");
                    xDescription.AppendChild(xUsedFor2);
                    xUsedFor2.InnerText = UsedFor2;
                }
                
                if (UsedFor3Valid)
                {
                    XmlNode xUsedFor3 = _xml.CreateElement("UsedFor");
                    xDescription.AppendChild(xUsedFor3);
                    xUsedFor3.InnerText = UsedFor3;
                }
                
                if (UsedFor4Valid)
                {
                    XmlNode xUsedFor4 = _xml.CreateElement("UsedFor");
                    xDescription.AppendChild(xUsedFor4);
                    xUsedFor4.InnerText = UsedFor4;
                }
                
                if (UsedFor5Valid)
                {
                    XmlNode xUsedFor5 = _xml.CreateElement("UsedFor");
                    xDescription.AppendChild(xUsedFor5);
                    xUsedFor5.InnerText = UsedFor5;
                }
            }
            // ItemType is a single optional element placed between the UsedFor and
            // OtherItemAttributes groups.
            if(ItemTypeValid)
            {
                XmlNode xItemType = _xml.CreateElement("ItemType");
                xDescription.AppendChild(xItemType);
                xItemType.InnerText = ItemType;
            }
            // Up to five OtherItemAttributes elements, each gated by its numbered flag.
            if(OtherItemAttributes)
            {
                if (OtherItemAttributes1Valid)
                {
                    XmlNode xOtherItemAttributes = _xml.CreateElement("OtherItemAttributes");
                    xDescription.AppendChild(xOtherItemAttributes);
                    xOtherItemAttributes.InnerText = OtherItemAttributes1;
                }
                
                if (OtherItemAttributes2Valid)
                {
                    XmlNode xOtherItemAttributes2 = _xml.CreateElement("OtherItemAttributes");
                    xDescription.AppendChild(xOtherItemAttributes2);
                    xOtherItemAttributes2.InnerText = OtherItemAttributes2;
                }
                
                if (OtherItemAttributes3Valid)
                {
                    XmlNode xOtherItemAttributes3 = _xml.CreateElement("OtherItemAttributes");
                    xDescription.AppendChild(xOtherItemAttributes3);
                    xOtherItemAttributes3.InnerText = OtherItemAttributes3;
                }
                
                if (OtherItemAttributes4Valid)
                {
                    XmlNode xOtherItemAttributes4 = _xml.CreateElement("OtherItemAttributes");
                    xDescription.AppendChild(xOtherItemAttributes4);
                    xOtherItemAttributes4.InnerText = OtherItemAttributes4;
                }
                
                if (OtherItemAttributes5Valid)
                {
                    XmlNode xOtherItemAttributes5 = _xml.CreateElement("OtherItemAttributes");
                    xDescription.AppendChild(xOtherItemAttributes5);
                    xOtherItemAttributes5.InnerText = OtherItemAttributes5;
                }
            }
            
            // TargetAudience has only three slots, unlike the five- and ten-slot groups around it.
            if (TargetAudience)
            {
                if (TargetAudience1Valid)
                {
                    XmlNode xTargetAudience = _xml.CreateElement("TargetAudience");
                    xDescription.AppendChild(xTargetAudience);
                    xTargetAudience.InnerText = TargetAudience1;
                }

                if (TargetAudience2Valid)
                {
                    XmlNode xTargetAudience2 = _xml.CreateElement("TargetAudience");
                    xDescription.AppendChild(xTargetAudience2);
                    xTargetAudience2.InnerText = TargetAudience2;
                }

                if (TargetAudience3Valid)
                {
                    XmlNode xTargetAudience3 = _xml.CreateElement("TargetAudience");
                    xDescription.AppendChild(xTargetAudience3);
                    xTargetAudience3.InnerText = TargetAudience3;
                }
            }
            
            // Up to five SubjectContent elements under the SubjectContent group flag.
            if(SubjectContent)
            {
                if (SubjectContent1Valid)
                {
                    XmlNode xSubjectContent = _xml.CreateElement("SubjectContent");
                    xDescription.AppendChild(xSubjectContent);
                    xSubjectContent.InnerText = SubjectContent1;
                }
                
                if (SubjectContent2Valid)
                {
                    XmlNode xSubjectContent2 = _xml.CreateElement("SubjectContent");
                    xDescription.AppendChild(xSubjectContent2);
                    xSubjectContent2.InnerText = SubjectContent2;
                }
                
                if (SubjectContent3Valid)
                {
                    XmlNode xSubjectContent3 = _xml.CreateElement("SubjectContent");
                    xDescription.AppendChild(xSubjectContent3);
                    xSubjectContent3.InnerText = SubjectContent3;
                }
                
                if (SubjectContent4Valid)
                {
                    XmlNode xSubjectContent4 = _xml.CreateElement("SubjectContent");
                    xDescription.AppendChild(xSubjectContent4);
                    xSubjectContent4.InnerText = SubjectContent4;
                }
                
                if (SubjectContent5Valid)
                {
                    XmlNode xSubjectContent5 = _xml.CreateElement("SubjectContent");
                    xDescription.AppendChild(xSubjectContent5);
                    xSubjectContent5.InnerText = SubjectContent5;
                }
            }
            // The gift-wrap and gift-message flags are written as lowercase booleans when their
            // Valid flags allow.
            if(GiftWrapAvailableValid)
            {
                XmlNode xGiftWrapAvailable = _xml.CreateElement("IsGiftWrapAvailable");
                xDescription.AppendChild(xGiftWrapAvailable);
                xGiftWrapAvailable.InnerText = (GiftWrapAvailable ? "true" : "false");
            }
            if(GiftMessageAvailableValid)
            {
                XmlNode xGiftMessageAvailable = _xml.CreateElement("IsGiftMessageAvailable");
                xDescription.AppendChild(xGiftMessageAvailable);
                xGiftMessageAvailable.InnerText = (GiftMessageAvailable ? "true" : "false");
            }
            // Up to ten PromotionKeywords elements, each slot gated by its own
            // PromotionKeywordsNValid flag.
            if(PromotionKeywords)
            {
                if (PromotionKeywords1Valid)
                {
                    XmlNode xPromotionKeywords = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords);
                    xPromotionKeywords.InnerText = PromotionKeywords1;
                }
                
                if (PromotionKeywords2Valid)
                {
                    XmlNode xPromotionKeywords2 = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords2);
                    xPromotionKeywords2.InnerText = PromotionKeywords2;
                }
                
                if (PromotionKeywords3Valid)
                {
                    XmlNode xPromotionKeywords3 = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords3);
                    xPromotionKeywords3.InnerText = PromotionKeywords3;
                }
                
                if (PromotionKeywords4Valid)
                {
                    XmlNode xPromotionKeywords4 = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords4);
                    xPromotionKeywords4.InnerText = PromotionKeywords4;
                }
                
                if (PromotionKeywords5Valid)
                {
                    XmlNode xPromotionKeywords5 = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords5);
                    xPromotionKeywords5.InnerText = PromotionKeywords5;
                }
                
                if (PromotionKeywords6Valid)
                {
                    XmlNode xPromotionKeywords6 = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords6);
                    xPromotionKeywords6.InnerText = PromotionKeywords6;
                }
                
                if (PromotionKeywords7Valid)
                {
                    XmlNode xPromotionKeywords7 = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords7);
                    xPromotionKeywords7.InnerText = PromotionKeywords7;
                }
                
                if (PromotionKeywords8Valid)
                {
                    XmlNode xPromotionKeywords8 = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords8);
                    xPromotionKeywords8.InnerText = PromotionKeywords8;
                }
                
                if (PromotionKeywords9Valid)
                {
                    XmlNode xPromotionKeywords9 = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords9);
                    xPromotionKeywords9.InnerText = PromotionKeywords9;
                }
                
                if (PromotionKeywords10Valid)
                {
                    XmlNode xPromotionKeywords10 = _xml.CreateElement("PromotionKeywords");
                    xDescription.AppendChild(xPromotionKeywords10);
                    xPromotionKeywords10.InnerText = PromotionKeywords10;
                }
            }
            // IsDiscontinuedByManufacturer uses the same presence-flag and lowercase-value pattern
            // as the other booleans.
            if(DiscontinuedByManufacturerValid)
            {
                XmlNode xDiscontinuedByManufacturer = _xml.CreateElement("IsDiscontinuedByManufacturer");
                xDescription.AppendChild(xDiscontinuedByManufacturer);
                xDiscontinuedByManufacturer.InnerText = (DiscontinuedByManufacturer ? "true" : "false");
            }
            // DeliveryChannel and MaxAggregateShipQuantity are plain optional strings.
            if(DeliveryChannelValid)
            {
                XmlNode xDeliveryChannel = _xml.CreateElement("DeliveryChannel");
                xDescription.AppendChild(xDeliveryChannel);
                xDeliveryChannel.InnerText = DeliveryChannel;
            }
            if(MaxAggregateShipQuantityValid)
            {
                XmlNode xMaxAggregateShipQuantity = _xml.CreateElement("MaxAggregateShipQuantity");
                xDescription.AppendChild(xMaxAggregateShipQuantity);
                xMaxAggregateShipQuantity.InnerText = MaxAggregateShipQuantity;
            }

            // At least one browse node is required. This check runs after all earlier
            // DescriptionData content has been appended, so a false result here leaves a nearly
            // complete tree in _xml. For example, if node 1 is invalid and node 2 is valid, the
            // check passes and one RecommendedBrowseNode holding RecommendedBrowseNode2 is
            // written.
            if(!RecommendedBrowseNode1Valid && !RecommendedBrowseNode2Valid)
            {
                return false;
            }
            // When both nodes are valid, two RecommendedBrowseNode elements are written, node 1
            // before node 2.
            if(RecommendedBrowseNode1Valid)
            {
                XmlNode xRecommendedBrowseNode1 = _xml.CreateElement("RecommendedBrowseNode");
                xDescription.AppendChild(xRecommendedBrowseNode1);
                xRecommendedBrowseNode1.InnerText = RecommendedBrowseNode1;
            }
            if(RecommendedBrowseNode2Valid)
            {
                XmlNode xRecommendedBrowseNode2 = _xml.CreateElement("RecommendedBrowseNode");
                xDescription.AppendChild(xRecommendedBrowseNode2);
                xRecommendedBrowseNode2.InnerText = RecommendedBrowseNode2;
            }

            // FEDAS is the last optional element in DescriptionData. Its text comes from FedasID.
            if(FedasIDValid)
            {
                XmlNode xFedasID = _xml.CreateElement("FEDAS");
                xDescription.AppendChild(xFedasID);
                xFedasID.InnerText = FedasID;
            }
            
            
            #endregion

            #region ProductData

            // PopularityProductData is always created, and Priority is always written into it with
            // no validity flag, so it appears even when the optional exclusions below are absent.
            var xPopularProductData = _xml.CreateElement("PopularityProductData");
            xAll.AppendChild(xPopularProductData);

            var xProductPriVal = _xml.CreateElement("Priority");
            xPopularProductData.AppendChild(xProductPriVal);
            xProductPriVal.InnerText = Priority;
            // The BrowseExclusion value is written under the element name
            // ExcludedFromNavigationUndercut, using the lowercase boolean pattern.
            if(BrowseExclusionValid)
            {
                XmlNode xProductBrowseExcl = _xml.CreateElement("ExcludedFromNavigationUndercut");
                
                xPopularProductData.AppendChild(xProductBrowseExcl);
                xProductBrowseExcl.InnerText = (BrowseExclusion ? "true" : "false");
            }
            // ExcludedFromRecommendations follows the same presence-flag and boolean-value
            // pattern.
            if(RecommendationExclusionValid)
            {
                XmlNode xProductRecExcl = _xml.CreateElement("ExcludedFromRecommendations");
                
                xPopularProductData.AppendChild(xProductRecExcl);
                xProductRecExcl.InnerText = (RecommendationExclusion ? "true" : "false");
            }

            // ProductData wraps a single category element whose tag is the KategorieName value.
            // That value must be a valid XML name, or CreateElement throws an XmlException.
            var xProductDataElem = _xml.CreateElement("ProductData");
            xAll.AppendChild(xProductDataElem);
            var xKategorieElem = _xml.CreateElement(KategorieName);
            xProductDataElem.AppendChild(xKategorieElem);
            // The root element of xProductData is dropped, and only its direct children are
            // carried over. The typed foreach casts every child node to XmlElement, so the root
            // must contain element children only. A text or comment node directly under it would
            // make the cast fail.
            foreach (XmlElement rootElement in xProductData.DocumentElement)
            {
                // Nodes from another XmlDocument cannot be appended here directly, so each child
                // is rebuilt in _xml under the same name. Only the name and inner markup are
                // copied. For example, <Size unit="cm">10</Size> becomes <Size>10</Size>, losing
                // the attribute on the copied element itself.
                var xName = _xml.CreateElement(rootElement.Name);
                xKategorieElem.AppendChild(xName);
                // Assigning InnerXml re-parses the child's markup as a string inside _xml, which
                // rebuilds its whole subtree including nested attributes.
                xName.InnerXml = rootElement.InnerXml;
            }
            #endregion
            // True is reached only after every required check passed and all category children
            // were copied.
            return true;
        }
    }
}
