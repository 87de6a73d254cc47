namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public partial class AmazonBaseValidation
    {
        /// <summary>
        /// TargetAudience2
        /// </summary>
        public bool TargetAudience2Valid { get; private set; }
        /// <summary>
        /// TargetAudience3
        /// </summary>
        public string TargetAudience3 { get; private set; }
        /// <summary>
        /// TargetAudience3
        /// </summary>
        public bool TargetAudience3Valid { get; private set; }

        /// <summary>
        /// TargetAudience
        /// </summary>
        public bool TargetAudience { get { return TargetAudience1Valid || TargetAudience2Valid || TargetAudience3Valid; } }

        /// <summary>
        /// SubjectContent1
        /// </summary>
        public string SubjectContent1 { get; private set; }
        /// <summary>
        /// SubjectContent1
        /// </summary>
        public bool SubjectContent1Valid { get; private set; }
        /// <summary>
        /// SubjectContent2
        /// </summary>
        public string SubjectContent2 { get; private set; }
        /// <summary>
        /// SubjectContent2
        /// </summary>
        public bool SubjectContent2Valid { get; private set; }
        /// <summary>
        /// SubjectContent3
        /// </summary>
        public string SubjectContent3 { get; private set; }
        /// <summary>
        /// SubjectContent3
        /// </summary>
        public bool SubjectContent3Valid { get; private set; }
        /// <summary>
        /// SubjectContent4
        /// </summary>
        public string SubjectContent4 { get; private set; }
        /// <summary>
        /// SubjectContent4
        /// </summary>
        public bool SubjectContent4Valid { get; private set; }
        /// <summary>
        /// SubjectContent5
        /// </summary>
        public string SubjectContent5 { get; private set; }
        /// <summary>
        /// SubjectContent5
        /// </summary>
        public bool SubjectContent5Valid { get; private set; }

        /// <summary>
        /// SubjectContent
        /// </summary>
        public bool SubjectContent { get { return SubjectContent1Valid || SubjectContent2Valid || SubjectContent3Valid || SubjectContent4Valid || SubjectContent5Valid; } }

        /// <summary>
        /// GiftWrapAvailable
        /// </summary>
        public bool GiftWrapAvailable { get; private set; }
        /// <summary>
        /// GiftWrapAvailable
        /// </summary>
        public bool GiftWrapAvailableValid { get; private set; }

        /// <summary>
        /// GiftMessageAvailable
        /// </summary>
        public bool GiftMessageAvailable { get; private set; }
        /// <summary>
        /// GiftMessageAvailable
        /// </summary>
        public bool GiftMessageAvailableValid { get; private set; }

        /// <summary>
        /// PromotionKeywords1
        /// </summary>
        public string PromotionKeywords1 { get; private set; }
        /// <summary>
        /// PromotionKeywords1
        /// </summary>
        public bool PromotionKeywords1Valid { get; private set; }
        /// <summary>
        /// PromotionKeywords2
        /// </summary>
        public string PromotionKeywords2 { get; private set; }
        /// <summary>
        /// PromotionKeywords2
        /// </summary>
        public bool PromotionKeywords2Valid { get; private set; }
        /// <summary>
        /// PromotionKeywords3
        /// </summary>
        public string PromotionKeywords3 { get; private set; }
        /// <summary>
        /// PromotionKeywords3
        /// </summary>
        public bool PromotionKeywords3Valid { get; private set; }
        /// <summary>
        /// PromotionKeywords4
        /// </summary>
        public string PromotionKeywords4 { get; private set; }
        /// <summary>
        /// PromotionKeywords4
        /// </summary>
        public bool PromotionKeywords4Valid { get; private set; }
        /// <summary>
        /// PromotionKeywords5
        /// </summary>
        public string PromotionKeywords5 { get; private set; }
        /// <summary>
        /// PromotionKeywords5
        /// </summary>
        public bool PromotionKeywords5Valid { get; private set; }
        /// <summary>
        /// PromotionKeywords6
        /// </summary>
        public string PromotionKeywords6 { get; private set; }
        /// <summary>
        /// PromotionKeywords6
        /// </summary>
        public bool PromotionKeywords6Valid { get; private set; }
        /// <summary>
        /// PromotionKeywords7
        /// </summary>
        public string PromotionKeywords7 { get; private set; }
        /// <summary>
        /// PromotionKeywords7
        /// </summary>
        public bool PromotionKeywords7Valid { get; private set; }
        /// <summary>
        /// PromotionKeywords8
        /// </summary>
        public string PromotionKeywords8 { get; private set; }
        /// <summary>
        /// PromotionKeywords8
        /// </summary>
        public bool PromotionKeywords8Valid { get; private set; }
        /// <summary>
        /// PromotionKeywords9
        /// </summary>
        public string PromotionKeywords9 { get; private set; }
        /// <summary>
        /// PromotionKeywords9
        /// </summary>
        public bool PromotionKeywords9Valid { get; private set; }
        /// <summary>
        /// PromotionKeywords10
        /// </summary>
        public string PromotionKeywords10 { get; private set; }
        /// <summary>
        /// PromotionKeywords10
        /// </summary>
        public bool PromotionKeywords10Valid { get; private set; }

        /// <summary>
        /// PromotionKeywords
        /// </summary>
        public bool PromotionKeywords { get { return PromotionKeywords1Valid || PromotionKeywords2Valid || PromotionKeywords3Valid || PromotionKeywords4Valid || PromotionKeywords5Valid || PromotionKeywords6Valid || PromotionKeywords7Valid || PromotionKeywords8Valid || PromotionKeywords9Valid || PromotionKeywords10Valid; } }

        /// <summary>
        /// DiscontinuedByManufacturer
        /// </summary>
        public bool DiscontinuedByManufacturer { get; private set; }
        /// <summary>
        /// DiscontinuedByManufacturer
        /// </summary>
        public bool DiscontinuedByManufacturerValid { get; private set; }

        /// <summary>
        /// DeliveryChannel
        /// </summary>
        public string DeliveryChannel { get; private set; }
        /// <summary>
        /// DeliveryChannel
        /// </summary>
        public bool DeliveryChannelValid { get; private set; }

        /// <summary>
        /// MaxAggregateShipQuantity
        /// </summary>
        public string MaxAggregateShipQuantity { get; private set; }
        /// <summary>
        /// MaxAggregateShipQuantity
        /// </summary>
        public bool MaxAggregateShipQuantityValid { get; private set; }

        /// <summary>
        /// FedasID
        /// </summary>
        public string FedasID { get; private set; }
        /// <summary>
        /// FedasID
        /// </summary>
        public bool FedasIDValid { get; private set; }

        /// <summary>
        /// Priority
        /// </summary>
        public string Priority { get; private set; }
        /// <summary>
        /// Priority
        /// </summary>
        public bool PriorityValid { get; private set; }

        /// <summary>
        /// BrowseExclusion
        /// </summary>
        public bool BrowseExclusion { get; private set; }
        /// <summary>
        /// BrowseExclusion
        /// </summary>
        public bool BrowseExclusionValid { get; private set; }

        /// <summary>
        /// RecommendationExclusion
        /// </summary>
        public bool RecommendationExclusion { get; private set; }
        /// <summary>
        /// RecommendationExclusion
        /// </summary>
        public bool RecommendationExclusionValid { get; private set; }

        /// <summary>
        /// RecommendedBrowseNode1
        /// </summary>
        public string RecommendedBrowseNode1 { get; private set; }
        /// <summary>
        /// RecommendedBrowseNode1
        /// </summary>
        public bool RecommendedBrowseNode1Valid { get; private set; }

        /// <summary>
        /// RecommendedBrowseNode2
        /// </summary>
        public string RecommendedBrowseNode2 { get; private set; }
        /// <summary>
        /// RecommendedBrowseNode2
        /// </summary>
        public bool RecommendedBrowseNode2Valid { get; private set; }

        /// <summary>
        /// MerchantIdentifier
        /// </summary>
        public string MerchantIdentifier { get; set; }
        /// <summary>
        /// Operation
        /// </summary>
        public string Operation { get; set; }
    }
}
