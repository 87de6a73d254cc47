/*
 * Checks the text of one form TextBox at a time against a rule picked by the control's Name, and
 * copies accepted text into a matching property with a paired Valid flag. The rule differs by
 * field: a length window, a non-blank test, a character pattern for the SKU, an exact length for
 * the FEDAS ID, a culture decimal parse, or an integer parse through cylatroLocalizer. Decimal
 * results are stored with a period separator, while text and integer fields keep the control text
 * as typed. The ProductID outcome depends on the flag left by the previous call, so call order
 * matters there.
 */
using prireTec;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public partial class AmazonBaseValidation
    {
        #region Methods

        /// <summary>
        /// Validates one form field, chosen by the TextBox's Name, and returns whether the value
        /// was accepted. Each case first clears the stored value and its Valid flag and only then
        /// checks the text. A rejected entry therefore never leaves an older accepted value in
        /// place. A Name with no case throws an exception, so every new control routed here needs
        /// its own case.
        /// </summary>
        private bool ValidateControl(TextBox control)
        {
            // Every case that reaches a break assigns retVal from its own flag, and the default
            // case throws, so the method's result always comes from a case. A new case must set
            // retVal itself, otherwise this starting false is what the caller receives even for
            // accepted text.
            bool retVal = false;
            // Out target shared by the price, dimension, weight and MSRP parses. Its content is
            // read only inside a branch whose TryParse returned true, so the 0 that
            // decimal.TryParse leaves after a failed parse never reaches a property.
            decimal replaceValue = 0;
            // Out target for the integer checks through cylatroLocalizer.TryParseInt32. The accept
            // decision uses only the bool result of that call, and the stored field takes
            // control.Text, not this number.
            int number = 0;

            // A C# string switch compares ordinally and case-sensitively, so the TextBox Name must
            // equal a Constants tag or one of the literal bullet point names exactly. A control
            // whose Name differs even in case falls through to default and throws instead of
            // returning false.
            switch (control.Name)
            {
                case Constants.TAG_SKU:
                    this.SKU = string.Empty;
                    this.SKUValid = false;

                    // The SKU must be 1 to 40 characters and not only whitespace. The pattern is
                    // checked only after the length check passes.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 40)
                    {
                        // The regex allows letters, digits, space, hyphen, parentheses, slash,
                        // percent, ampersand and plus. The * quantifier would also match an empty
                        // string, but the whitespace check above already rejects that.
                        this.skuRegex = new Regex(@"^([A-Za-z0-9 \-()/%\&+])*$");

                        // The ^ and $ anchors make every character of the text count, not just a
                        // part of it. For example "AB-12/3" matches, while "AB_12" or "AB.12"
                        // fails and gets the format message below. skuRegex is rebuilt on every
                        // SKU call, so the field holds this pattern after any SKU check has passed
                        // the length test.
                        if (this.skuRegex.IsMatch(control.Text))
                        {
                            // The SKU is stored untrimmed, so inner, leading or trailing spaces
                            // that the pattern allows stay part of the value and count toward the
                            // 40 characters.
                            this.SKU = control.Text;
                            this.SKUValid = true;
                        }
                        else
                        {
                            // Only texts that already passed the blank and length tests can reach
                            // this message. A 45-character SKU that also contains an underscore
                            // gets the length message instead, because the pattern is never tried
                            // on it.
                            this.ErrorMessage = @"Fehlerhaftes SKU Format. Gültiges Format: a-z,A-Z,0-9,-,(),/,%,&,+";
                        }
                    }
                    else
                    {
                        // The length test counts characters, so exactly 40 passes and 41 fails.
                        // Whitespace-only text such as three spaces also ends here with the length
                        // message, even though its length is inside the range.
                        this.ErrorMessage = @"SKU muss zwischen 1 bis 40 Zeichen angegeben werden.";
                    }

                    // retVal copies the flag, so after this case the return value and SKUValid
                    // agree, and SKU is either the accepted text or empty.
                    retVal = this.SKUValid;
                    break;

                case Constants.TAG_PRODUCT_ID:
                    this.ProductID = string.Empty;
                    // Keeps the flag from the previous call before it is reset below, because the
                    // length check depends on it.
                    bool b = this.ProductIDValid;
                    this.ProductIDValid = false;

                    // The 8-character minimum only applies when the previous call had accepted the
                    // ID. If the flag was false, any text up to 14 characters is stored, even an
                    // empty one, and no error is set. The flag then turns true only once the
                    // length reaches 8. More than 14 characters is always rejected.
                    if ((b && control.Text.Length < 8) || control.Text.Length > 14)
                    {
                        // This branch is taken for text over 14 characters, or for text under 8
                        // right after an accepted ID. Trace from a false flag: "1234" is stored
                        // with no error and returns false; "12345678" is stored and returns true;
                        // "1234" then lands here and leaves ProductID empty; the same "1234" on
                        // the next call is stored again without an error, because the flag was
                        // reset before.
                        this.ErrorMessage = @"Product Id muss zwischen 8 bis 14 Zeichen angegeben werden.";
                    }
                    else
                    {
                        // No character rule is applied, so any 8 to 14 characters, whitespace
                        // included, make an accepted ID, and the text is kept untrimmed.
                        this.ProductID = control.Text;
                        // Text shorter than 8 characters is still stored as ProductID here, but it
                        // is not marked valid.
                        this.ProductIDValid = control.Text.Length >= 8;
                    }

                    // Because short text can be stored while the flag stays false, ProductID being
                    // non-empty does not mean it was accepted; callers must go by this result or
                    // ProductIDValid.
                    retVal = this.ProductIDValid;
                    break;

                case Constants.TAG_PREIS:
                    this.Preis = string.Empty;
                    this.PreisValid = false;
                    // Periods are turned into commas before parsing, so the parse succeeds on a
                    // comma-decimal culture. The Contains(".") check below then rejects any text
                    // that held a period. Only comma-decimal input like "12,50" passes.
                    string text = control.Text.Replace(".", ",");

                    // The parse is done on the converted text, but the period check reads the
                    // original control.Text.
                    if (decimal.TryParse(text, out replaceValue) && !control.Text.Contains(".")) // Punkt daher nicht erlaubt!
                    {
                        // The accepted value is stored with a period as the decimal separator. For
                        // example "12,50" parses to 12.50 on a comma culture, prints as "12,50",
                        // and is stored as "12.50".
                        this.Preis = replaceValue.ToString().Replace(",", ".");
                        // Any decimal the current culture parses passes here, including 0 and
                        // negatives such as "-5", since the code checks no range.
                        this.PreisValid = true;
                    }
                    else
                    {
                        // Reached both for text that does not parse and for any text containing a
                        // period. On a comma-decimal culture "12.50" becomes "12,50" and parses,
                        // but the check on the original text finds the period and sends it here;
                        // "abc" fails the parse and lands here as well.
                        this.ErrorMessage = @"Preis muss sich im Dezimalformat befinden, kein Komma";
                    }

                    // Empty text fails decimal.TryParse, so Preis needs no separate blank test and
                    // still reports the price error for an empty box.
                    retVal = this.PreisValid;
                    break;

                // Unlike MaxOrderQuantity and MaxAggregateShipQuantity, this case runs no blank
                // test first, so whether empty or whitespace text is accepted is decided only by
                // cylatroLocalizer.TryParseInt32.
                case Constants.TAG_LAGERBESTAND:
                    this.Lagerbestand = string.Empty;
                    this.LagerbestandValid = false;

                    // cylatroLocalizer.TryParseInt32 decides what counts as an integer here. On
                    // success the raw text is stored as typed, not the parsed number.
                    if (cylatroLocalizer.TryParseInt32(control.Text, out number))
                    {
                        // The stored stock value is control.Text, so whatever spelling of the
                        // number the parser accepted is kept unchanged in Lagerbestand; code that
                        // needs the number must parse it again.
                        this.Lagerbestand = control.Text;
                        this.LagerbestandValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Lagerbestand muss eine Ganzzahl sein.";
                    }

                    retVal = this.LagerbestandValid;
                    break;

                case Constants.TAG_PRODUCT_TAX_CODE:
                    this.ProductTaxCode = string.Empty;
                    this.ProductTaxCodeValid = false;

                    // The tax code only needs to be non-blank. A rejection sets no error text.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        // Only the blank test applies, so the tax code is stored untrimmed and
                        // with no length limit; "  A1 " is kept with its spaces.
                        this.ProductTaxCode = control.Text;
                        this.ProductTaxCodeValid = true;
                    }

                    retVal = this.ProductTaxCodeValid;
                    break;

                case Constants.TAG_CONDITION:
                    this.Condition = string.Empty;
                    this.ConditionValid = false;

                    // The Condition must be 1 to 2000 characters and not only whitespace.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 2000)
                    {
                        // Line breaks from a multiline box are kept and count toward the
                        // 2000-character limit, so a CR LF pair uses two of them.
                        this.Condition = control.Text;
                        this.ConditionValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Condition Type muss zwischen 1 bis 2000 Zeichen angegeben werden.";
                    }

                    retVal = this.ConditionValid;
                    break;

                // Same integer rule as Lagerbestand, again with no blank test before the parse, so
                // empty text is judged by cylatroLocalizer alone; a failure sets the Item Package
                // Quantity message.
                case Constants.TAG_ITEM_PACKAGE_QUANTITY:
                    this.ItemPackageQuantity = string.Empty;
                    this.ItemPackageQuantityValid = false;

                    if (cylatroLocalizer.TryParseInt32(control.Text, out number))
                    {
                        // The raw text is stored, not the parsed number, matching the Lagerbestand
                        // case.
                        this.ItemPackageQuantity = control.Text;
                        this.ItemPackageQuantityValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Item Package Quantity muss eine Ganzzahl sein.";
                    }

                    retVal = this.ItemPackageQuantityValid;
                    break;

                // Same integer rule and raw-text storage as ItemPackageQuantity, each with its own
                // error text, so each field's message names its own field.
                case Constants.TAG_NUMBER_OF_ITEMS:
                    this.NumberOfItems = string.Empty;
                    this.NumberOfItemsValid = false;

                    if (cylatroLocalizer.TryParseInt32(control.Text, out number))
                    {
                        this.NumberOfItems = control.Text;
                        this.NumberOfItemsValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Number Of Items muss eine Ganzzahl sein.";
                    }

                    retVal = this.NumberOfItemsValid;
                    break;

                case Constants.TAG_REBATE_MESSAGE:
                    this.RebateMessage = string.Empty;
                    this.RebateMessageValid = false;

                    // The Rebate Message must be 1 to 250 characters and not only whitespace.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 250)
                    {
                        // Accepted rebate text is stored untrimmed, and the 250 limit counts
                        // whitespace too, so 250 visible characters plus a trailing space are
                        // rejected.
                        this.RebateMessage = control.Text;
                        this.RebateMessageValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Rebate Message muss zwischen 1 bis 250 Zeichen angegeben werden.";
                    }

                    retVal = this.RebateMessageValid;
                    break;

                // The Rebate Name shares the SKU's 1 to 40 length window but has no character
                // pattern, so "Sale_2" is accepted here while it would fail as an SKU.
                case Constants.TAG_REBATE_NAME:
                    this.RebateName = string.Empty;
                    this.RebateNameValid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 40)
                    {
                        this.RebateName = control.Text;
                        this.RebateNameValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Rebate Name muss zwischen 1 bis 40 Zeichen angegeben werden.";
                    }

                    retVal = this.RebateNameValid;
                    break;

                case Constants.TAG_TITLE:
                    this.Title = string.Empty;
                    this.TitleValid = false;

                    // The Title uses the same 1 to 500 window as the bullet points: exactly 500
                    // characters pass, 501 are rejected with the title message.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 500)
                    {
                        this.Title = control.Text;
                        this.TitleValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Title muss zwischen 1 bis 500 Zeichen angegeben werden.";
                    }

                    retVal = this.TitleValid;
                    break;

                // Brand needs only non-blank text and has no upper length; unlike Manufacturer, a
                // blank entry here sets an error message.
                case Constants.TAG_BRAND:
                    this.Brand = string.Empty;
                    this.BrandValid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.Brand = control.Text;
                        this.BrandValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Brand muss angegeben werden.";
                    }

                    retVal = this.BrandValid;
                    break;

                // Designer uses the same non-blank rule and error handling as Brand, with its own
                // message.
                case Constants.TAG_DESIGNER:
                    this.Designer = string.Empty;
                    this.DesignerValid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.Designer = control.Text;
                        this.DesignerValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Designer muss angegeben werden.";
                    }

                    retVal = this.DesignerValid;
                    break;

                case Constants.TAG_DESCRIPTION:
                    this.Description = string.Empty;
                    this.DescriptionValid = false;

                    // Description repeats the Condition rule of 1 to 2000 non-blank characters,
                    // with its own message.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 2000)
                    {
                        this.Description = control.Text;
                        this.DescriptionValid = true;
                    }
                    else
                    {
                        this.ErrorMessage = @"Product Description muss zwischen 1 bis 2000 Zeichen angegeben werden.";
                    }

                    retVal = this.DescriptionValid;
                    break;

                // These five labels are string literals rather than Constants tags, so the
                // controls must be named exactly like this. They share one length check, and
                // unlike the other cases there is no reset before it; the matching value and flag
                // are written in whichever branch runs, which leaves the same end state as a reset
                // would.
                case "BulletPoint1":
                case "BulletPoint2":
                case "BulletPoint3":
                case "BulletPoint4":
                case "BulletPoint5":
                    // Rules for all five bullet points: 1 to 500 characters and not only
                    // whitespace.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 500)
                    {
                        // This inner switch repeats the five outer labels, so for any name that
                        // got here exactly one inner case runs and retVal is always assigned.
                        switch (control.Name)
                        {
                            case "BulletPoint1":
                                this.BulletPoint1 = control.Text;
                                // The assignment sets the field's flag and the return value in one
                                // step. Each bullet point has its own pair of value and flag,
                                // picked by the control name.
                                retVal = this.BulletPoint1Valid = true;
                                break;

                            case "BulletPoint2":
                                this.BulletPoint2 = control.Text;
                                retVal = this.BulletPoint2Valid = true;
                                break;

                            case "BulletPoint3":
                                this.BulletPoint3 = control.Text;
                                retVal = this.BulletPoint3Valid = true;
                                break;

                            case "BulletPoint4":
                                this.BulletPoint4 = control.Text;
                                retVal = this.BulletPoint4Valid = true;
                                break;

                            case "BulletPoint5":
                                this.BulletPoint5 = control.Text;
                                retVal = this.BulletPoint5Valid = true;
                                break;
                        }
                    }
                    else
                    {
                        // On rejection the matched bullet point is cleared and its flag set false,
                        // so an earlier accepted text does not survive a bad entry.
                        switch (control.Name)
                        {
                            case "BulletPoint1":
                                this.BulletPoint1 = string.Empty;
                                retVal = this.BulletPoint1Valid = false;
                                break;

                            case "BulletPoint2":
                                this.BulletPoint2 = string.Empty;
                                retVal = this.BulletPoint2Valid = false;
                                break;

                            case "BulletPoint3":
                                this.BulletPoint3 = string.Empty;
                                retVal = this.BulletPoint3Valid = false;
                                break;

                            case "BulletPoint4":
                                this.BulletPoint4 = string.Empty;
                                retVal = this.BulletPoint4Valid = false;
                                break;

                            case "BulletPoint5":
                                this.BulletPoint5 = string.Empty;
                                retVal = this.BulletPoint5Valid = false;
                                break;
                        }

                        // One error text is shared by all five bullet points.
                        this.ErrorMessage = @"Product Feature darf zwischen 1 bis 500 Zeichen angegeben werden.";
                    }

                    // No retVal assignment is needed here, since both inner switches have already
                    // set it.
                    break;

                case Constants.TAG_ITEM_DIMENSION_LENGTH:
                    this.ItemDimensionLength = string.Empty;
                    this.ItemDimensionLengthValid = false;

                    // Dimension and weight fields set no ErrorMessage on failure, so the caller
                    // only sees false. decimal.TryParse uses the current culture, and the stored
                    // value uses a period as the separator. For example "2,5" is stored as "2.5"
                    // on a comma-decimal culture.
                    if (!string.IsNullOrWhiteSpace(control.Text) && decimal.TryParse(control.Text, out replaceValue))
                    {
                        // decimal.ToString keeps the typed scale and drops group separators, so on
                        // a comma culture with period grouping "2,50" becomes "2.50" and "1.234,5"
                        // becomes "1234.5". The code checks no range, so 0 and negatives like "-3"
                        // are accepted as dimensions.
                        this.ItemDimensionLength = replaceValue.ToString().Replace(",", ".");
                        this.ItemDimensionLengthValid = true;
                    }

                    retVal = this.ItemDimensionLengthValid;
                    break;

                case Constants.TAG_ITEM_DIMENSION_WIDTH:
                    this.ItemDimensionWidth = string.Empty;
                    this.ItemDimensionWidthValid = false;

                    // Width follows the length rule exactly: non-blank, current-culture decimal
                    // parse, period-separated storage and no error text on failure.
                    if (!string.IsNullOrWhiteSpace(control.Text) && decimal.TryParse(control.Text, out replaceValue))
                    {
                        this.ItemDimensionWidth = replaceValue.ToString().Replace(",", ".");
                        this.ItemDimensionWidthValid = true;
                    }

                    retVal = this.ItemDimensionWidthValid;
                    break;

                case Constants.TAG_ITEM_DIMENSION_HEIGHT:
                    this.ItemDimensionHeight = string.Empty;
                    this.ItemDimensionHeightValid = false;

                    // Height uses the same rule; each dimension is checked on its own, with no
                    // comparison against the other two.
                    if (!string.IsNullOrWhiteSpace(control.Text) && decimal.TryParse(control.Text, out replaceValue))
                    {
                        this.ItemDimensionHeight = replaceValue.ToString().Replace(",", ".");
                        this.ItemDimensionHeightValid = true;
                    }

                    retVal = this.ItemDimensionHeightValid;
                    break;

                case Constants.TAG_ITEM_DIMENSION_WEIGHT:
                    this.ItemDimensionWeight = string.Empty;
                    this.ItemDimensionWeightValid = false;

                    // Text with a unit, such as "2 kg", fails the decimal parse, so only the bare
                    // number can be entered here.
                    if (!string.IsNullOrWhiteSpace(control.Text) && decimal.TryParse(control.Text, out replaceValue))
                    {
                        this.ItemDimensionWeight = replaceValue.ToString().Replace(",", ".");
                        this.ItemDimensionWeightValid = true;
                    }

                    retVal = this.ItemDimensionWeightValid;
                    break;

                case Constants.TAG_PACKAGE_DIMENSION_LENGTH:
                    this.PackageDimensionLength = string.Empty;
                    this.PackageDimensionLengthValid = false;

                    // The package dimensions repeat the item dimension rule field for field; no
                    // package value is compared with the matching item value.
                    if (!string.IsNullOrWhiteSpace(control.Text) && decimal.TryParse(control.Text, out replaceValue))
                    {
                        this.PackageDimensionLength = replaceValue.ToString().Replace(",", ".");
                        this.PackageDimensionLengthValid = true;
                    }

                    retVal = this.PackageDimensionLengthValid;
                    break;

                case Constants.TAG_PACKAGE_DIMENSION_WIDTH:
                    this.PackageDimensionWidth = string.Empty;
                    this.PackageDimensionWidthValid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text) && decimal.TryParse(control.Text, out replaceValue))
                    {
                        this.PackageDimensionWidth = replaceValue.ToString().Replace(",", ".");
                        this.PackageDimensionWidthValid = true;
                    }

                    retVal = this.PackageDimensionWidthValid;
                    break;

                case Constants.TAG_PACKAGE_DIMENSION_HEIGHT:
                    this.PackageDimensionHeight = string.Empty;
                    this.PackageDimensionHeightValid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text) && decimal.TryParse(control.Text, out replaceValue))
                    {
                        this.PackageDimensionHeight = replaceValue.ToString().Replace(",", ".");
                        this.PackageDimensionHeightValid = true;
                    }

                    retVal = this.PackageDimensionHeightValid;
                    break;

                case Constants.TAG_PACKAGE_DIMENSION_WEIGHT:
                    this.PackageDimensionWeight = string.Empty;
                    this.PackageDimensionWeightValid = false;

                    // Package weight uses the same parse and formatting, so "0,75" on a comma
                    // culture is stored as "0.75".
                    if (!string.IsNullOrWhiteSpace(control.Text) && decimal.TryParse(control.Text, out replaceValue))
                    {
                        this.PackageDimensionWeight = replaceValue.ToString().Replace(",", ".");
                        this.PackageDimensionWeightValid = true;
                    }

                    retVal = this.PackageDimensionWeightValid;
                    break;

                case Constants.TAG_PACKAGE_DIMENSION_SHIPPING_WEIGHT:
                    this.PackageDimensionShippingWeight = string.Empty;
                    this.PackageDimensionShippingWeightValid = false;

                    // Shipping weight uses the same rule; a value of 0 is accepted, since only
                    // parsing is checked.
                    if (!string.IsNullOrWhiteSpace(control.Text) && decimal.TryParse(control.Text, out replaceValue))
                    {
                        this.PackageDimensionShippingWeight = replaceValue.ToString().Replace(",", ".");
                        this.PackageDimensionShippingWeightValid = true;
                    }

                    retVal = this.PackageDimensionShippingWeightValid;
                    break;

                case Constants.TAG_MERCHANT_CATALOG_NUMBER:
                    this.MerchantCatalogNumber = string.Empty;
                    this.MerchantCatalogNUmberValid = false;

                    // The catalog number allows at most 40 characters. A rejection sets no error
                    // text.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 40)
                    {
                        // Stored untrimmed with no character rule, so unlike the SKU, an
                        // underscore or dot in the catalog number is accepted.
                        this.MerchantCatalogNumber = control.Text;
                        this.MerchantCatalogNUmberValid = true;
                    }

                    retVal = this.MerchantCatalogNUmberValid;
                    break;

                case Constants.TAG_MSRP:
                    this.MSRP = string.Empty;
                    this.MSRPValid = false;

                    // The non-bitwise & runs both checks every time. For a blank or
                    // whitespace-only text, decimal.TryParse just fails, so the result matches
                    // what && would give.
                    if (!string.IsNullOrWhiteSpace(control.Text) & decimal.TryParse(control.Text, out replaceValue))
                    {
                        // Same separator rule as the dimension fields: the value is stored with a
                        // period.
                        this.MSRP = replaceValue.ToString().Replace(",", ".");
                        // Unlike Preis, MSRP does not reject text that contains a period and sets
                        // no error text on failure, and the two price fields are never compared
                        // with each other.
                        this.MSRPValid = true;
                    }

                    retVal = this.MSRPValid;
                    break;

                case Constants.TAG_MAX_ORDER_QUANTITY:
                    this.MaxOrderQuantity = string.Empty;
                    this.MaxOrderQuantityValid = false;

                    // Integer check through cylatroLocalizer. The raw text is kept as typed, and there
                    // is no error text on failure.
                    if (!string.IsNullOrWhiteSpace(control.Text) && cylatroLocalizer.TryParseInt32(control.Text, out number))
                    {
                        // The quantity is stored as typed, so a caller that needs the number must
                        // parse MaxOrderQuantity again.
                        this.MaxOrderQuantity = control.Text;
                        this.MaxOrderQuantityValid = true;
                    }

                    retVal = this.MaxOrderQuantityValid;
                    break;

                case Constants.TAG_CPSI_WARNING_DESCRIPTION:
                    this.CPSIWarningDescription = string.Empty;
                    this.CPSIWarningDescriptionValid = false;

                    // The warning description allows at most 250 characters. A rejection sets no
                    // error text.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 250)
                    {
                        // The warning text is kept verbatim, line breaks included, and those count
                        // toward the 250 limit.
                        this.CPSIWarningDescription = control.Text;
                        this.CPSIWarningDescriptionValid = true;
                    }

                    retVal = this.CPSIWarningDescriptionValid;
                    break;

                case Constants.TAG_LEGAL_DISCLAIMER:
                    this.LegalDisclaimer = string.Empty;
                    this.LegalDisclaimerValid = false;

                    // The legal disclaimer allows at most 1000 characters. A rejection sets no
                    // error text.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 1000)
                    {
                        // Exactly 1000 characters pass; the text is stored as typed, with no
                        // trimming.
                        this.LegalDisclaimer = control.Text;
                        this.LegalDisclaimerValid = true;
                    }

                    retVal = this.LegalDisclaimerValid;
                    break;

                // Manufacturer needs only non-blank text and has no length limit or error text,
                // unlike Brand and Designer, which set a message when blank.
                case Constants.TAG_MANUFACTURER:
                    this.Manufacturer = string.Empty;
                    this.ManufacturerValid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.Manufacturer = control.Text;
                        this.ManufacturerValid = true;
                    }

                    retVal = this.ManufacturerValid;
                    break;

                case Constants.TAG_MFR_PART_NUMBER:
                    this.MfrPartNumber = string.Empty;
                    this.MfrPartNumberValid = false;

                    // The manufacturer part number allows at most 40 characters. A rejection sets
                    // no error text.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 40)
                    {
                        // MfrPartNumber shares the 40-character limit with the SKU and
                        // MerchantCatalogNumber but has no character pattern.
                        this.MfrPartNumber = control.Text;
                        this.MfrPartNumberValid = true;
                    }

                    retVal = this.MfrPartNumberValid;
                    break;

                case Constants.TAG_SEARCH_TERMS1:
                    this.SearchTerms1 = string.Empty;
                    this.SearchTerms1Valid = false;

                    // Search terms, keywords, used-for, attribute, audience, subject, promotion
                    // and browse-node fields only need non-blank text. They have no length limit
                    // and set no error text when rejected.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        // Each numbered search-term slot is validated on its own, so slot 2 can be
                        // valid while slot 1 is empty; nothing here makes the slots fill in order.
                        this.SearchTerms1 = control.Text;
                        this.SearchTerms1Valid = true;
                    }

                    retVal = this.SearchTerms1Valid;
                    break;

                case Constants.TAG_SEARCH_TERMS2:
                    this.SearchTerms2 = string.Empty;
                    this.SearchTerms2Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.SearchTerms2 = control.Text;
                        this.SearchTerms2Valid = true;
                    }

                    retVal = this.SearchTerms2Valid;
                    break;

                case Constants.TAG_SEARCH_TERMS3:
                    this.SearchTerms3 = string.Empty;
                    this.SearchTerms3Valid = false;

                    // Slot 3 follows the same non-blank rule; its value and flag change only when
                    // its own control is validated.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.SearchTerms3 = control.Text;
                        this.SearchTerms3Valid = true;
                    }

                    retVal = this.SearchTerms3Valid;
                    break;

                case Constants.TAG_SEARCH_TERMS4:
                    this.SearchTerms4 = string.Empty;
                    this.SearchTerms4Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.SearchTerms4 = control.Text;
                        this.SearchTerms4Valid = true;
                    }

                    retVal = this.SearchTerms4Valid;
                    break;

                case Constants.TAG_SEARCH_TERMS5:
                    this.SearchTerms5 = string.Empty;
                    this.SearchTerms5Valid = false;

                    // Five search-term cases exist; a further slot would need its own case, or its
                    // name would reach default and throw.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.SearchTerms5 = control.Text;
                        this.SearchTerms5Valid = true;
                    }

                    retVal = this.SearchTerms5Valid;
                    break;

                // Platinum keyword slots 1 to 10 each store into their own PlatimunKeywords
                // property with a matching PlatinumKeywords Valid flag, under the same non-blank
                // rule and with no length limit.
                case Constants.TAG_PLATINUM_KEYWORDS1:
                    this.PlatimunKeywords1 = string.Empty;
                    this.PlatinumKeywords1Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords1 = control.Text;
                        this.PlatinumKeywords1Valid = true;
                    }

                    retVal = this.PlatinumKeywords1Valid;
                    break;

                case Constants.TAG_PLATINUM_KEYWORDS2:
                    this.PlatimunKeywords2 = string.Empty;
                    this.PlatinumKeywords2Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords2 = control.Text;
                        this.PlatinumKeywords2Valid = true;
                    }

                    retVal = this.PlatinumKeywords2Valid;
                    break;

                case Constants.TAG_PLATINUM_KEYWORDS3:
                    this.PlatimunKeywords3 = string.Empty;
                    this.PlatinumKeywords3Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords3 = control.Text;
                        this.PlatinumKeywords3Valid = true;
                    }

                    retVal = this.PlatinumKeywords3Valid;
                    break;

                case Constants.TAG_PLATINUM_KEYWORDS4:
                    this.PlatimunKeywords4 = string.Empty;
                    this.PlatinumKeywords4Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords4 = control.Text;
                        this.PlatinumKeywords4Valid = true;
                    }

                    retVal = this.PlatinumKeywords4Valid;
                    break;

                case Constants.TAG_PLATINUM_KEYWORDS5:
                    this.PlatimunKeywords5 = string.Empty;
                    this.PlatinumKeywords5Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords5 = control.Text;
                        this.PlatinumKeywords5Valid = true;
                    }

                    retVal = this.PlatinumKeywords5Valid;
                    break;

                case Constants.TAG_PLATINUM_KEYWORDS6:
                    this.PlatimunKeywords6 = string.Empty;
                    this.PlatinumKeywords6Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords6 = control.Text;
                        this.PlatinumKeywords6Valid = true;
                    }

                    retVal = this.PlatinumKeywords6Valid;
                    break;

                case Constants.TAG_PLATINUM_KEYWORDS7:
                    this.PlatimunKeywords7 = string.Empty;
                    this.PlatinumKeywords7Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords7 = control.Text;
                        this.PlatinumKeywords7Valid = true;
                    }

                    retVal = this.PlatinumKeywords7Valid;
                    break;

                case Constants.TAG_PLATINUM_KEYWORDS8:
                    this.PlatimunKeywords8 = string.Empty;
                    this.PlatinumKeywords8Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords8 = control.Text;
                        this.PlatinumKeywords8Valid = true;
                    }

                    retVal = this.PlatinumKeywords8Valid;
                    break;

                case Constants.TAG_PLATINUM_KEYWORDS9:
                    this.PlatimunKeywords9 = string.Empty;
                    this.PlatinumKeywords9Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords9 = control.Text;
                        this.PlatinumKeywords9Valid = true;
                    }

                    retVal = this.PlatinumKeywords9Valid;
                    break;

                // Ten platinum keyword cases exist; any further keyword control needs its own
                // case, or its name reaches default and throws.
                case Constants.TAG_PLATINUM_KEYWORDS10:
                    this.PlatimunKeywords10 = string.Empty;
                    this.PlatinumKeywords10Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PlatimunKeywords10 = control.Text;
                        this.PlatinumKeywords10Valid = true;
                    }

                    retVal = this.PlatinumKeywords10Valid;
                    break;

                case Constants.TAG_USED_FOR1:
                    this.UsedFor1 = string.Empty;
                    this.UsedFor1Valid = false;

                    // UsedFor slots 1 to 5 follow the non-blank rule; an empty slot returns false
                    // without touching the other slots.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.UsedFor1 = control.Text;
                        this.UsedFor1Valid = true;
                    }

                    retVal = this.UsedFor1Valid;
                    break;

                case Constants.TAG_USED_FOR2:
                    this.UsedFor2 = string.Empty;
                    this.UsedFor2Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.UsedFor2 = control.Text;
                        this.UsedFor2Valid = true;
                    }

                    retVal = this.UsedFor2Valid;
                    break;

                case Constants.TAG_USED_FOR3:
                    this.UsedFor3 = string.Empty;
                    this.UsedFor3Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.UsedFor3 = control.Text;
                        this.UsedFor3Valid = true;
                    }

                    retVal = this.UsedFor3Valid;
                    break;

                case Constants.TAG_USED_FOR4:
                    this.UsedFor4 = string.Empty;
                    this.UsedFor4Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.UsedFor4 = control.Text;
                        this.UsedFor4Valid = true;
                    }

                    retVal = this.UsedFor4Valid;
                    break;

                case Constants.TAG_USED_FOR5:
                    this.UsedFor5 = string.Empty;
                    this.UsedFor5Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.UsedFor5 = control.Text;
                        this.UsedFor5Valid = true;
                    }

                    retVal = this.UsedFor5Valid;
                    break;

                case Constants.TAG_ITEM_TYPE:
                    this.ItemType = string.Empty;
                    this.ItemTypeValid = false;

                    // The item type allows at most 500 characters. A rejection sets no error text.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length <= 500)
                    {
                        // The item type is kept as typed; no list of allowed types is checked,
                        // only the blank test and the 500-character limit.
                        this.ItemType = control.Text;
                        this.ItemTypeValid = true;
                    }

                    retVal = this.ItemTypeValid;
                    break;

                case Constants.TAG_OTHER_ITEM_ATTRIBUTES1:
                    this.OtherItemAttributes1 = string.Empty;
                    this.OtherItemAttributes1Valid = false;

                    // OtherItemAttributes slots 1 to 5 accept any non-blank text, each
                    // independently of the others.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.OtherItemAttributes1 = control.Text;
                        this.OtherItemAttributes1Valid = true;
                    }

                    retVal = this.OtherItemAttributes1Valid;
                    break;

                case Constants.TAG_OTHER_ITEM_ATTRIBUTES2:
                    this.OtherItemAttributes2 = string.Empty;
                    this.OtherItemAttributes2Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.OtherItemAttributes2 = control.Text;
                        this.OtherItemAttributes2Valid = true;
                    }

                    retVal = this.OtherItemAttributes2Valid;
                    break;

                case Constants.TAG_OTHER_ITEM_ATTRIBUTES3:
                    this.OtherItemAttributes3 = string.Empty;
                    this.OtherItemAttributes3Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.OtherItemAttributes3 = control.Text;
                        this.OtherItemAttributes3Valid = true;
                    }

                    retVal = this.OtherItemAttributes3Valid;
                    break;

                case Constants.TAG_OTHER_ITEM_ATTRIBUTES4:
                    this.OtherItemAttributes4 = string.Empty;
                    this.OtherItemAttributes4Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.OtherItemAttributes4 = control.Text;
                        this.OtherItemAttributes4Valid = true;
                    }

                    retVal = this.OtherItemAttributes4Valid;
                    break;

                case Constants.TAG_OTHER_ITEM_ATTRIBUTES5:
                    this.OtherItemAttributes5 = string.Empty;
                    this.OtherItemAttributes5Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.OtherItemAttributes5 = control.Text;
                        this.OtherItemAttributes5Valid = true;
                    }

                    retVal = this.OtherItemAttributes5Valid;
                    break;

                case Constants.TAG_TARGET_AUDIENCE1:
                    this.TargetAudience1 = string.Empty;
                    this.TargetAudience1Valid = false;

                    // Only three target audience cases exist, fewer than the five or ten of the
                    // other numbered groups.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.TargetAudience1 = control.Text;
                        this.TargetAudience1Valid = true;
                    }

                    retVal = this.TargetAudience1Valid;
                    break;

                case Constants.TAG_TARGET_AUDIENCE2:
                    this.TargetAudience2 = string.Empty;
                    this.TargetAudience2Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.TargetAudience2 = control.Text;
                        this.TargetAudience2Valid = true;
                    }

                    retVal = this.TargetAudience2Valid;
                    break;

                case Constants.TAG_TARGET_AUDIENCE3:
                    this.TargetAudience3 = string.Empty;
                    this.TargetAudience3Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.TargetAudience3 = control.Text;
                        this.TargetAudience3Valid = true;
                    }

                    retVal = this.TargetAudience3Valid;
                    break;

                case Constants.TAG_SUBJECT_CONTENT1:
                    this.SubjectContent1 = string.Empty;
                    this.SubjectContent1Valid = false;

                    // SubjectContent slots 1 to 5 follow the same non-blank rule with no error
                    // text.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.SubjectContent1 = control.Text;
                        this.SubjectContent1Valid = true;
                    }

                    retVal = this.SubjectContent1Valid;
                    break;

                case Constants.TAG_SUBJECT_CONTENT2:
                    this.SubjectContent2 = string.Empty;
                    this.SubjectContent2Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.SubjectContent2 = control.Text;
                        this.SubjectContent2Valid = true;
                    }

                    retVal = this.SubjectContent2Valid;
                    break;

                case Constants.TAG_SUBJECT_CONTENT3:
                    this.SubjectContent3 = string.Empty;
                    this.SubjectContent3Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.SubjectContent3 = control.Text;
                        this.SubjectContent3Valid = true;
                    }

                    retVal = this.SubjectContent3Valid;
                    break;

                case Constants.TAG_SUBJECT_CONTENT4:
                    this.SubjectContent4 = string.Empty;
                    this.SubjectContent4Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.SubjectContent4 = control.Text;
                        this.SubjectContent4Valid = true;
                    }

                    retVal = this.SubjectContent4Valid;
                    break;

                case Constants.TAG_SUBJECT_CONTENT5:
                    this.SubjectContent5 = string.Empty;
                    this.SubjectContent5Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.SubjectContent5 = control.Text;
                        this.SubjectContent5Valid = true;
                    }

                    retVal = this.SubjectContent5Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS1:
                    this.PromotionKeywords1 = string.Empty;
                    this.PromotionKeywords1Valid = false;

                    // Promotion keyword slots 1 to 10 follow the same non-blank rule; a rejection
                    // leaves only this slot empty.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords1 = control.Text;
                        this.PromotionKeywords1Valid = true;
                    }

                    retVal = this.PromotionKeywords1Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS2:
                    this.PromotionKeywords2 = string.Empty;
                    this.PromotionKeywords2Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords2 = control.Text;
                        this.PromotionKeywords2Valid = true;
                    }

                    retVal = this.PromotionKeywords2Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS3:
                    this.PromotionKeywords3 = string.Empty;
                    this.PromotionKeywords3Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords3 = control.Text;
                        this.PromotionKeywords3Valid = true;
                    }

                    retVal = this.PromotionKeywords3Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS4:
                    this.PromotionKeywords4 = string.Empty;
                    this.PromotionKeywords4Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords4 = control.Text;
                        this.PromotionKeywords4Valid = true;
                    }

                    retVal = this.PromotionKeywords4Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS5:
                    this.PromotionKeywords5 = string.Empty;
                    this.PromotionKeywords5Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords5 = control.Text;
                        this.PromotionKeywords5Valid = true;
                    }

                    retVal = this.PromotionKeywords5Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS6:
                    this.PromotionKeywords6 = string.Empty;
                    this.PromotionKeywords6Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords6 = control.Text;
                        this.PromotionKeywords6Valid = true;
                    }

                    retVal = this.PromotionKeywords6Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS7:
                    this.PromotionKeywords7 = string.Empty;
                    this.PromotionKeywords7Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords7 = control.Text;
                        this.PromotionKeywords7Valid = true;
                    }

                    retVal = this.PromotionKeywords7Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS8:
                    this.PromotionKeywords8 = string.Empty;
                    this.PromotionKeywords8Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords8 = control.Text;
                        this.PromotionKeywords8Valid = true;
                    }

                    retVal = this.PromotionKeywords8Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS9:
                    this.PromotionKeywords9 = string.Empty;
                    this.PromotionKeywords9Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords9 = control.Text;
                        this.PromotionKeywords9Valid = true;
                    }

                    retVal = this.PromotionKeywords9Valid;
                    break;

                case Constants.TAG_PROMOTION_KEYWORDS10:
                    this.PromotionKeywords10 = string.Empty;
                    this.PromotionKeywords10Valid = false;

                    // Slot 10 is the last promotion keyword case; any further slot needs its own
                    // case here.
                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        this.PromotionKeywords10 = control.Text;
                        this.PromotionKeywords10Valid = true;
                    }

                    retVal = this.PromotionKeywords10Valid;
                    break;

                case Constants.TAG_MAX_AGGREGATE_SHIP_QUANTITY:
                    this.MaxAggregateShipQuantity = string.Empty;
                    this.MaxAggregateShipQuantityValid = false;

                    // Same rule as MaxOrderQuantity: a non-blank integer by cylatroLocalizer, the raw
                    // text stored, and no error text.
                    if (!string.IsNullOrWhiteSpace(control.Text) && cylatroLocalizer.TryParseInt32(control.Text, out number))
                    {
                        // The quantity is stored as typed, like MaxOrderQuantity, so readers of
                        // MaxAggregateShipQuantity get the text, not a number.
                        this.MaxAggregateShipQuantity = control.Text;
                        this.MaxAggregateShipQuantityValid = true;
                    }

                    retVal = this.MaxAggregateShipQuantityValid;
                    break;

                case Constants.TAG_FEDAS_ID:
                    this.FedasID = string.Empty;
                    this.FedasIDValid = false;

                    // The FEDAS ID must be exactly 6 characters. The characters themselves are not
                    // checked.
                    if (!string.IsNullOrWhiteSpace(control.Text) && control.Text.Length == 6)
                    {
                        // For example "123456" and "AB 12C" are accepted, "12345" and "1234567"
                        // are rejected, and six spaces fail the blank test before the length is
                        // checked.
                        this.FedasID = control.Text;
                        this.FedasIDValid = true;
                    }

                    retVal = this.FedasIDValid;
                    break;

                case Constants.TAG_RECOMMENDED_BROWSETNODE1:
                    this.RecommendedBrowseNode1 = string.Empty;
                    this.RecommendedBrowseNode1Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        // Browse node fields accept any non-blank text; digits are not required,
                        // so "abc" passes.
                        this.RecommendedBrowseNode1 = control.Text;
                        this.RecommendedBrowseNode1Valid = true;
                    }

                    retVal = this.RecommendedBrowseNode1Valid;
                    break;

                case Constants.TAG_RECOMMENDED_BROWSETNODE2:
                    this.RecommendedBrowseNode2 = string.Empty;
                    this.RecommendedBrowseNode2Valid = false;

                    if (!string.IsNullOrWhiteSpace(control.Text))
                    {
                        // Two browse node cases exist, each validated independently of the other.
                        this.RecommendedBrowseNode2 = control.Text;
                        this.RecommendedBrowseNode2Valid = true;
                    }

                    retVal = this.RecommendedBrowseNode2Valid;
                    break;

                default:
                    // Every unknown control name is reported to the debug output and then raised
                    // as an exception. The method never returns false for a control it does not
                    // know.
                    string errMessage = string.Format(@"Keine Validierung für Control mit Name {0} hinterlegt.", control.Name);
                    // Debug.WriteLine carries ConditionalAttribute for DEBUG, so in a build
                    // without that symbol only the exception carries the message.
                    Debug.WriteLine(errMessage);
                    // It throws the base Exception type with the control name in its message, so a
                    // caller can only catch it as Exception and tell the cause apart by the
                    // message text.
                    throw new Exception(errMessage);
            }

            // Where a case sets no error text, ErrorMessage keeps whatever an earlier call wrote.
            // A false result is the only reliable sign of rejection.
            return retVal;
        }

        #endregion Methods
    }
}
