/*
 * Holds keyword-style listing values as pairs of a value property and a boolean validity flag,
 * plus read-only aggregates that report whether any slot in a group is valid. Every setter is
 * private, so only code inside this class can assign the values and flags. The aggregates compute
 * their result from the flags on each read and store nothing. Because bool defaults to false, an
 * aggregate reads false until at least one flag in its group has been set to true.
 */
namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public partial class AmazonBaseValidation
    {
        public bool SearchTerms2Valid { get; private set; }
        public string SearchTerms3 { get; private set; }
        public bool SearchTerms3Valid { get; private set; }
        public string SearchTerms4 { get; private set; }
        public bool SearchTerms4Valid { get; private set; }
        public string SearchTerms5 { get; private set; }
        public bool SearchTerms5Valid { get; private set; }
        /// <summary>
        /// True when at least one of the five search-term flags is true, using short-circuit OR;
        /// for example, with only SearchTerms3Valid set it returns true, and with none set it
        /// returns false.
        /// </summary>
        public bool SearchTermsValid
        {
            get
            {
                return SearchTerms1Valid
                       || SearchTerms2Valid
                       || SearchTerms3Valid
                       || SearchTerms4Valid
                       || SearchTerms5Valid;
            }
        }

        public string PlatimunKeywords1 { get; private set; }
        public bool PlatinumKeywords1Valid { get; private set; }
        public string PlatimunKeywords2 { get; private set; }
        public bool PlatinumKeywords2Valid { get; private set; }
        public string PlatimunKeywords3 { get; private set; }
        public bool PlatinumKeywords3Valid { get; private set; }
        public string PlatimunKeywords4 { get; private set; }
        public bool PlatinumKeywords4Valid { get; private set; }
        public string PlatimunKeywords5 { get; private set; }
        public bool PlatinumKeywords5Valid { get; private set; }
        public string PlatimunKeywords6 { get; private set; }
        public bool PlatinumKeywords6Valid { get; private set; }
        public string PlatimunKeywords7 { get; private set; }
        public bool PlatinumKeywords7Valid { get; private set; }
        public string PlatimunKeywords8 { get; private set; }
        public bool PlatinumKeywords8Valid { get; private set; }
        public string PlatimunKeywords9 { get; private set; }
        public bool PlatinumKeywords9Valid { get; private set; }
        public string PlatimunKeywords10 { get; private set; }
        public bool PlatinumKeywords10Valid { get; private set; }
        /// <summary>
        /// Returns a bool, not keyword text: whether any of the ten keyword flags is set.
        /// Evaluation stops at the first true flag, so when PlatinumKeywords2Valid is true the
        /// remaining eight flags are not read.
        /// </summary>
        public bool PlatimunKeywords
        {
            get
            {
                return PlatinumKeywords1Valid
                       || PlatinumKeywords2Valid
                       || PlatinumKeywords3Valid
                       || PlatinumKeywords4Valid
                       || PlatinumKeywords5Valid
                       || PlatinumKeywords6Valid
                       || PlatinumKeywords7Valid
                       || PlatinumKeywords8Valid
                       || PlatinumKeywords9Valid
                       || PlatinumKeywords10Valid;
            }
        }

        /// <summary>
        /// Memorabilia and Autographed hold bool values rather than strings, each paired with its
        /// own validity flag, and no aggregate property combines these two flags.
        /// </summary>
        public bool Memorabilia { get; private set; }
        public bool MemorabiliaValid { get; private set; }
        public bool Autographed { get; private set; }
        public bool AutographedValid { get; private set; }

        public string UsedFor1 { get; private set; }
        public bool UsedFor1Valid { get; private set; }
        public string UsedFor2 { get; private set; }
        public bool UsedFor2Valid { get; private set; }
        public string UsedFor3 { get; private set; }
        public bool UsedFor3Valid { get; private set; }
        public string UsedFor4 { get; private set; }
        public bool UsedFor4Valid { get; private set; }
        public string UsedFor5 { get; private set; }
        public bool UsedFor5Valid { get; private set; }
        /// <summary>
        /// Any-of check over the five UsedFor flags, following the same short-circuit pattern as
        /// SearchTermsValid.
        /// </summary>
        public bool UsedFor
        {
            get { return UsedFor1Valid || UsedFor2Valid || UsedFor3Valid || UsedFor4Valid || UsedFor5Valid; }
        }

        /// <summary>
        /// ItemType is a single value with one flag, so it has no aggregate.
        /// </summary>
        public string ItemType { get; private set; }
        public bool ItemTypeValid { get; private set; }

        public string OtherItemAttributes1 { get; private set; }
        public bool OtherItemAttributes1Valid { get; private set; }
        public string OtherItemAttributes2 { get; private set; }
        public bool OtherItemAttributes2Valid { get; private set; }
        public string OtherItemAttributes3 { get; private set; }
        public bool OtherItemAttributes3Valid { get; private set; }
        public string OtherItemAttributes4 { get; private set; }
        public bool OtherItemAttributes4Valid { get; private set; }
        public string OtherItemAttributes5 { get; private set; }
        public bool OtherItemAttributes5Valid { get; private set; }
        /// <summary>
        /// True if any of the five attribute flags is true. The string values are never read here,
        /// so a slot holding text whose flag is false does not count.
        /// </summary>
        public bool OtherItemAttributes
        {
            get
            {
                return OtherItemAttributes1Valid || OtherItemAttributes2Valid || OtherItemAttributes3Valid || OtherItemAttributes4Valid ||
                       OtherItemAttributes5Valid;
            }
        }

        /// <summary>
        /// The target audience slots use the same value-and-flag pairing as the groups above.
        /// </summary>
        public string TargetAudience1 { get; private set; }
        public bool TargetAudience1Valid { get; private set; }
        public string TargetAudience2 { get; private set; }
    }
}
