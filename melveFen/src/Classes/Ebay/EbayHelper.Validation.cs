/*
 * Builds the column headers and SQL expressions for eBay list views, checks numeric and start-date
 * input while collecting the warnings, and holds the constants and state for a mass-update list
 * view. HeaderHelper turns a field name into either a plain column of the non-alien table, the
 * alien field itself, or an ISNULL expression that prefers the alien value, and it attaches value
 * mappings to headers. Validation is used as an accumulator: each failed check calls
 * appendMessage, which clears bNoValidationErrors. At the end, showMessageIfErrorsOccured shows
 * everything collected in one warning box. The mass-update class keeps its fields and dictionaries
 * here, and its one method collects the distinct database fields of the list's objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using privaNix;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;

using prireTec;
using prireTec.classes.solsaTec;

using lormeDor;

using mellaRel;

using lanvaFen;

namespace melveFen.Classes.Ebay {
   public partial class EbayHelper {
      #region HeaderHelper
      public partial class HeaderHelper {
         #region StaticConstructor
         /// <summary>
         /// Each header label is resource text followed by a space and the customer word, or by the
         /// seller word for the seller user id. Delivery-address labels join their resource parts
         /// with single spaces, so Street plus " 1" becomes "&lt;DeliveryAddress&gt; &lt;Street&gt;
         /// 1 &lt;Customer&gt;".
         /// </summary>
         static HeaderHelper() {
            cHeaderNameNameKaeufer        = cPrefix(eBayResources.Families);
            cHeaderNameEbayNameKaeufer    = cPrefix(eBayResources.UserID);
            cHeaderNameEbayNameVerkaeufer = cPrefixVerkaeufer(eBayResources.UserID);
            cHeaderNameStrasseKaeufer     = cPrefix(eBayResources.Street);
            cHeaderNameStrasse1Kaeufer    = cPrefix(eBayResources.Street + " 1");
            cHeaderNameStrasse2Kaeufer    = cPrefix(eBayResources.Street + " 2");
            cHeaderNameOrtKaeufer         = cPrefix(eBayResources.Town);
            cHeaderNamePlzKaeufer         = cPrefix(eBayResources.ZIP);
            cHeaderNameLandKaeufer        = cPrefix(eBayResources.Country);
            cHeaderNameSaNameKaeufer      = cPrefix(eBayResources.DeliveryAddress + " " + eBayResources.Families);
            cHeaderNameSaStrasseKaeufer   = cPrefix(eBayResources.DeliveryAddress + " " + eBayResources.Street);
            cHeaderNameSaStrasse1Kaeufer  = cPrefix(eBayResources.DeliveryAddress + " " + eBayResources.Street + " 1");
            cHeaderNameSaStrasse2Kaeufer  = cPrefix(eBayResources.DeliveryAddress + " " + eBayResources.Street + " 2");
            cHeaderNameSaOrtKaeufer       = cPrefix(eBayResources.DeliveryAddress + " " + eBayResources.Town);
            cHeaderNameSaPlzKaeufer       = cPrefix(eBayResources.DeliveryAddress + " " + eBayResources.ZIP);
            cHeaderNameSaLandKaeufer      = cPrefix(eBayResources.DeliveryAddress + " " + eBayResources.Country);
         }
         #endregion

         #region MethodenVariablen
         /// <summary>
         /// The column SQL always comes from getHeaderSql with the same collection. A null
         /// collection is replaced by the defaults first, so both filters see the same table and
         /// alien field. When bIsEbayAlienItemAffected is set, two filters are added through
         /// RgFdysO3riW. One excludes rows whose non-alien column contains 'ebay_alienitem'. The
         /// other requires the alien field to be non-null.
         /// </summary>
         private cylatroListViewExHeader cylatroListViewExHeaderAdd(int nHeaderId, int nColumnWidth, string cDisplayText, string cField, OptionalParameterCollection
                                                                                                                                  oOptionalParameterCollection = null) {
            if ( oOptionalParameterCollection == null ) {
               oOptionalParameterCollection = new OptionalParameterCollection();
            }
            cylatroListViewExHeader cylatroListViewExHeader = new cylatroListViewExHeader(nHeaderId, nColumnWidth, cDisplayText, getHeaderSql(cField, oOptionalParameterCollection));
            if ( bIsEbayAlienItemAffected ) {
               RgFdysO3riW.addToOrSetListValue(cylatroListViewExHeader, string.Format("(NOT {0}.{1} like '%ebay_alienitem%')", oOptionalParameterCollection.cTableNotAlien, cField, lDDdymPCefj()));
               RgFdysO3riW.addToOrSetListValue(cylatroListViewExHeader, string.Format("({0} is not null)", oOptionalParameterCollection.getFieldAlien(cField), lDDdymPCefj()));
            }

            return cylatroListViewExHeader;
         }
         #endregion

         #region GetHeaderSql
         /// <summary>
         /// There are three cases. An item object type, or an object not affected by alien items,
         /// gives "Table.Field". The alien item type gives "( AlienField )". Any other type gives
         /// an ISNULL that prefers the alien value. Example with the defaults, table T and field
         /// Title: "(ISNULL(Title, T.[Title]) AS [Title])". With bUseAs false it gives
         /// "(ISNULL(Title, T.[Title]) )".
         /// </summary>
         public string getHeaderSql(string cField, OptionalParameterCollection oOptionalParameterCollection = null) {
            if ( oOptionalParameterCollection == null ) {
               oOptionalParameterCollection = new OptionalParameterCollection();
            }
            // When no alien field is set this is the plain field name, so the alien side of the
            // ISNULL reads the same column name without a table prefix.
            string cFieldAlien = oOptionalParameterCollection.getFieldAlien(cField);
            if ( ( this.iIKdyuAWGL4.cylatroObjectType == typeof(cylatroEbay_item) )
                   ||
                 ( !this.bIsEbayAlienItemAffected )
               ) {
               return string.Format("{0}.{1}", oOptionalParameterCollection.cTableNotAlien, cField); //immer denken an die String.Format-Parameter
            } else if ( this.iIKdyuAWGL4.cylatroObjectType == typeof(cylatroEbay_alienitem) ) {
               return string.Format("( {0} )", cFieldAlien); //immer denken an die String.Format-Parameter
            } else {
               return string.Format(@"({1}({3}, {0}.[{2}])"+
                                    @" {4}"+
                                    @")", 
                                    oOptionalParameterCollection.cTableNotAlien, 
                                     @"ISNULL",
                                     cField, //immer denken an die String.Format-Parameter
                                     cFieldAlien, 
                                     oOptionalParameterCollection.bUseAs ? string.Format(@"AS [{0}]", cField) : ""
                                    ); //immer denken an die String.Format-Parameter
            }
         }
         #endregion

         #region Mappings
         /// <summary>
         /// With the default bReversed true, each key is pushed as the stored value and the
         /// dictionary value as its partner. Passing false swaps the roles, which lets one
         /// dictionary serve both directions.
         /// </summary>
         private void pushValuesToCylatroListViewExHeader(cylatroListViewExHeader cylatroListViewExHeader, Dictionary<string, string> dct, bool bReversed = true) {
            foreach ( var kvp in dct) {
               if ( bReversed ) {
                  cylatroListViewExHeader.ValueMappings.pushValue(kvp.Key, kvp.Value);
               } else { 
                  cylatroListViewExHeader.ValueMappings.pushValue(kvp.Value, kvp.Key);
               }
            }
         }

         /// <summary>
         /// Maps only Buyer and Seller to their display texts. Any other party side gets no mapping
         /// from here.
         /// </summary>
         private void pushValuesPartySideCylatroListViewExHeader(cylatroListViewExHeader cylatroListViewExHeader) {
            cylatroListViewExHeader.ValueMappings.pushValue(eBayEnums.PartySide.Buyer, eBayEnums.PartySideText[eBayEnums.PartySide.Buyer]);
            cylatroListViewExHeader.ValueMappings.pushValue(eBayEnums.PartySide.Seller, eBayEnums.PartySideText[eBayEnums.PartySide.Seller]);
         }

         /// <summary>
         /// Maps only the two fixed-price order types to their texts from OrderTypeText.
         /// </summary>
         private void pushValuesOrderTypeCylatroListViewExHeader(cylatroListViewExHeader cylatroListViewExHeader) {
            cylatroListViewExHeader.ValueMappings.pushValue(eBayEnums.OrderType.StoresFixedPrice, eBayEnums.OrderTypeText[eBayEnums.OrderType.StoresFixedPrice]);
            cylatroListViewExHeader.ValueMappings.pushValue(eBayEnums.OrderType.FixedPriceItem, eBayEnums.OrderTypeText[eBayEnums.OrderType.FixedPriceItem]);
         }

         /// <summary>
         /// Static, so other code can fill a listing-type header without an instance. It maps
         /// exactly the Chinese, FixedPriceItem and StoresFixedPrice values.
         /// </summary>
         public static void pushListingTypeValues(cylatroListViewExHeader cylatroListViewExHeader) {
            cylatroListViewExHeader.ValueMappings.pushValue(eBayEnums.ListingType.Chinese, eBayEnums.ListingTypeText[eBayEnums.ListingType.Chinese]);
            cylatroListViewExHeader.ValueMappings.pushValue(eBayEnums.ListingType.FixedPriceItem, eBayEnums.ListingTypeText[eBayEnums.ListingType.FixedPriceItem]);
            cylatroListViewExHeader.ValueMappings.pushValue(eBayEnums.ListingType.StoresFixedPrice, eBayEnums.ListingTypeText[eBayEnums.ListingType.StoresFixedPrice]);
         }
         #endregion

         #region ListViewHeader
         /// <summary>
         /// Hands the headers held in GkndyAc2o32 to iIKdyuAWGL4, which applies them to its list
         /// view.
         /// </summary>
         public void setListViewHeader() {
            this.iIKdyuAWGL4.setListViewHeader(this.GkndyAc2o32);
         }
         #endregion

         #region SortHeaders
         /// <summary>
         /// Reorders lHeadersToSort in place to follow lHeadersSorted. The copy is taken because
         /// the list is cleared before it is rebuilt. Headers missing from lHeadersSorted are
         /// dropped, and headers only in lHeadersSorted are not added. A header listed twice in
         /// lHeadersSorted is added twice. Matching uses List.Contains, so it depends on the header
         /// type's Equals.
         /// </summary>
         private void sortHeaders(List<cylatroListViewExHeader> lHeadersToSort, List<cylatroListViewExHeader> lHeadersSorted) {
            List<cylatroListViewExHeader> lHeadersToSortClone = new List<cylatroListViewExHeader>(lHeadersToSort);
            lHeadersToSort.Clear();
            foreach ( cylatroListViewExHeader cylatroListViewExHeader in lHeadersSorted ) {
               if ( lHeadersToSortClone.Contains(cylatroListViewExHeader) ) {
                  lHeadersToSort.Add(cylatroListViewExHeader);
               }
            }
         }
         #endregion

         #region StaticMethods
         /// <summary>
         /// Puts the text first and the customer resource word after it, separated by one space.
         /// </summary>
         private static string cPrefix(string cText) {
            return string.Format("{0} {1}", cText, eBayResources.Customer);
         }

         /// <summary>
         /// Same layout as cPrefix, but with the seller resource word.
         /// </summary>
         private static string cPrefixVerkaeufer(string cText) {
            return string.Format("{0} {1}", cText, eBayResources.Seller);
         }
         #endregion

         #region Structs

         ///<summary>Can be used to hand over multiple optional parameters at once</summary>
         public class OptionalParameterCollection {
            #region Members
            /// <summary>
            /// Read only in the ISNULL branch of getHeaderSql, where true appends "AS [field]" so
            /// the expression keeps the field's name as its column alias.
            /// </summary>
            public bool bUseAs;
            /// <summary>
            /// An alternative column expression for the alien side. When null or empty,
            /// getFieldAlien falls back to the field name passed in.
            /// </summary>
            public string cFieldAlien;
            /// <summary>
            /// Table prefix for the non-alien column. It is used in the plain and ISNULL forms and
            /// in the alien-item filter.
            /// </summary>
            public string cTableNotAlien;
            #endregion

            #region Methods
            /// <summary>
            /// Returns cFieldAlien when it has text, and otherwise the given field, so callers
            /// never receive an empty alien field.
            /// </summary>
            public string getFieldAlien(string cField) {
               if ( !string.IsNullOrEmpty(cFieldAlien) ) {
                  return cFieldAlien;
               } else {
                  return cField;
               }
            }
            #endregion

            #region Contructor
            /// <summary>
            /// The defaults give an aliased ISNULL form against the eBay item table, with no alien
            /// field set.
            /// </summary>
            public OptionalParameterCollection() {
               this.bUseAs = true;
               this.cTableNotAlien = eBayResources.Sqlvalue_EbayItem;
            }
            #endregion
         }
         #endregion
      }
      #endregion

      #region Validation
      /// <summary>
      /// One instance collects all messages of a validation pass. Nothing resets the builder or the
      /// error flag, so a fresh instance is needed for each pass.
      /// </summary>
      public class Validation {
         #region Const
         /// <summary>
         /// Returned by validateStartTime and validateStartDateTime when the text does not parse as
         /// HH:mm.
         /// </summary>
         public const string cTimeInvalid = "Startzeit fehlt oder ist unzulässig";

         /// <summary>
         /// Returned by both validateStartDate overloads when the start lies before now.
         /// </summary>
         public const string cStartTimeNotInPast = "Startzeit darf nicht in der Vergangenheit liegen";

         public const string cShippingHome        = "Inland-Versand ausgewählt, aber kein Inland-Versand angegeben.";

         public const string cShippingInternational = "Internationaler Versand ausgewählt, aber kein internationaler Versand angegeben.";

         public const string cVariationsFixedPriceItem = "Variationen nur bei Festpreisangeboten möglich!";

         private const string cNoteEbayCategories = "Bei den eBay-Kategorien wurde ggf. nur die maximal zulässige Anzahl von Werten gespeichert (Auswahl willkürlich).";
         #endregion

         #region MethodenVariablen
         /// <summary>
         /// Every message is prefixed with the spacer resource and ends with a period. The same
         /// step marks the instance as having errors.
         /// </summary>
         public void appendMessage(string cValidationMessage) {
            this.oStringBuilderValidationMessage.Append(eBayResources.Validation_Spacer + cValidationMessage + @".");
            this.bNoValidationErrors = false;
         }

         /// <summary>
         /// Returns true only after showing the box, so callers can stop when errors exist. With no
         /// errors nothing is shown, and the category note is skipped even if bNoteEbayCategories
         /// is set.
         /// </summary>
         public bool showMessageIfErrorsOccured() {
            if ( !this.bNoValidationErrors ) {
               if ( this.bNoteEbayCategories ) {
                  // Separates the category note from the earlier messages with a blank line. The
                  // note then goes through appendMessage, so it also gets the spacer and the
                  // period.
                  this.oStringBuilderValidationMessage.Append(Environment.NewLine + Environment.NewLine);
                  this.appendMessage(@"Bei den eBay-Kategorien wurde ggf. nur die maximal zulässige Anzahl von Werten gespeichert (Auswahl willkürlich)");
               }
               // All messages appear together in one box with only an OK button and a warning
               // icon.
               cylatroMessageBox.Show(this.oStringBuilderValidationMessage.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
               return true;
            } else {
               return false;
            }
         }

         ///<summary>base method that validates a numeric textbox</summary>
         ///<param name="tb">textbox to be validated</param>
         ///<param name="eValidationType">how to validate</param>
         public static NumericTextBoxValidationResult validateNumericTextBoxBase(cylatroTextBox tb, ValidationType eValidationType, cylatroDataBinding oDataBinding) {
            // An optional, empty box counts as Missing and has its binding removed without running
            // the box's own validation.
            if ( !tb.Required && string.IsNullOrEmpty(tb.Text) ) {
               Validation.unBind(oDataBinding, tb); //#1
               return new NumericTextBoxValidationResult(ValidationResultType.Missing);
            } else {
               // The box validates itself first. cParsedValue is parsed only when
               // ValidationSuccessful is true.
               tb.validate();
               NumericTextBoxValidationResult numericTextBoxValidationResult = new NumericTextBoxValidationResult(ValidationResultType.Ok);
               if ( tb.ValidationSuccessful ) {
                  double dValue = double.Parse(tb.cParsedValue);
                  numericTextBoxValidationResult.dValue = dValue;
                  // With None any parsed number passes. With GreaterZero 0 fails and 0.5 passes.
                  // With GreaterEqualZero 0 passes and -1 fails. A value outside these cases
                  // leaves the result Ok but still reaches the unbind below.
                  switch ( (eValidationType) ) {
                     case ValidationType.None: {
                           return numericTextBoxValidationResult;
                        }
                     case ValidationType.GreaterZero: {
                           if ( dValue > 0 ) {
                              return numericTextBoxValidationResult;
                           } else {
                              numericTextBoxValidationResult.eValidationResultType = ValidationResultType.ViolatedConstraint;
                           }
                           break;
                        }
                     case ValidationType.GreaterEqualZero: {
                           if ( dValue >= 0 ) {
                              return numericTextBoxValidationResult;
                           } else {
                              numericTextBoxValidationResult.eValidationResultType = ValidationResultType.ViolatedConstraint;
                           }
                           break;
                        }
                  }
               } else {
                  // A box that fails its own validation is reported as Missing, not
                  // ViolatedConstraint, and dValue stays 0.
                  numericTextBoxValidationResult.eValidationResultType = ValidationResultType.Missing;
               }
               // Reached only by results that did not pass their check, because every passing case
               // returns earlier with the binding intact.
               Validation.unBind(oDataBinding, tb); //#1
               return numericTextBoxValidationResult;
            }
         }

         ///<summary>hands over parameters to numericTextBoxValidationBase and shows error message if neccessary\n
          ///as opposed to numericTextBoxValidationCompare it appends the message to the MessageBox if there is a validation error</summary>
         ///<param name="tb">textbox to be validated</param>
         ///<param name="eValidationType">how to validate</param>
         ///<param name="cLabelTextBox">name of the textbox (needed for the message text)</param>
         ///<param name="bAppendValidationMessage">appends the message to the validation message; default: true</param>
         public NumericTextBoxValidationResult validateNumericTextBoxMessage(cylatroTextBox tb, ValidationType eValidationType, string cLabelTextBox, cylatroDataBinding oDataBinding, bool bAppendValidationMessage = true) {
            // The base check decides the result. This method only turns Missing or
            // ViolatedConstraint into text. With bAppendValidationMessage false, the text is
            // stored in cMessageToAppend and the caller decides what to do with it.
            NumericTextBoxValidationResult numericTextBoxValidationResult = Validation.validateNumericTextBoxBase(tb, eValidationType, oDataBinding);
            if ( numericTextBoxValidationResult.eValidationResultType == ValidationResultType.Missing ) {
               string cMessageToAppend = string.Format(eBayResources.Validation_Textbox_ShortText_Missing, cLabelTextBox);
               numericTextBoxValidationResult.cMessageToAppend = cMessageToAppend;
               if ( bAppendValidationMessage ) {
                  this.appendMessage(cMessageToAppend);
               }
            }
            if ( numericTextBoxValidationResult.eValidationResultType == ValidationResultType.ViolatedConstraint ) {
               string cViolation;
               // GreaterEqualZero uses the "not smaller than 0" text and GreaterZero the "not
               // smaller than 1" text. The base check never reports a violation for None, so the
               // null default is not reached from there.
               switch (eValidationType) {
                  case ValidationType.GreaterEqualZero: {
                        cViolation = eBayResources.Validation_Textbox_ShortText_ViolationNotSmaller0;
                        break;
                     }
                  case ValidationType.GreaterZero: {
                        cViolation = eBayResources.Validation_Textbox_ShortText_ViolationNotSmaller1;
                        break;
                     }
                  default: { cViolation = null; break; }
               }
               string cMessageToAppend = string.Format(eBayResources.Validation_Textbox_ShortText_Violation, cLabelTextBox, cViolation);
               numericTextBoxValidationResult.cMessageToAppend = cMessageToAppend;
               if ( bAppendValidationMessage ) {
                  this.appendMessage(cMessageToAppend);
               }
            }
            return numericTextBoxValidationResult;
         }

         /// <summary>
         /// Compares only when both results exist and are Ok. Otherwise it returns true without a
         /// message, because the single-box checks have already reported those cases. The first
         /// value must be strictly below the second: 3 and 5 pass, while 5 and 5 append a message
         /// and return false.
         /// </summary>
         public bool validateNumericTextBoxCompare(NumericTextBoxValidationResult oNumericTextBoxValidationResult1, string cLabelTextBox1, NumericTextBoxValidationResult oNumericTextBoxValidationResult2, string cLabelTextBox2) {
            if ( oNumericTextBoxValidationResult1 == null
                   ||
                 oNumericTextBoxValidationResult2 == null
                   ||
                 oNumericTextBoxValidationResult1.eValidationResultType != ValidationResultType.Ok
                   ||
                 oNumericTextBoxValidationResult2.eValidationResultType != ValidationResultType.Ok
               ) {
               return true;
            } else {
               if ( !(oNumericTextBoxValidationResult1.dValue < oNumericTextBoxValidationResult2.dValue ) ) {
                  this.appendMessage(cLabelTextBox1 + @" hat zu höheren Wert (" + cLabelTextBox2 + @" ist max.");
                  return false;
               } else {
                  return true;
               }
            }
         }

         /// <summary>
         /// Accepts only the exact 24-hour pattern HH:mm, with surrounding white space allowed.
         /// With a null provider the current culture applies. "14:05" parses, and "25:00" does not.
         /// </summary>
         public static bool tryParseTime(string cTime, out DateTime dtResult) {
            return DateTime.TryParseExact(cTime, @"HH:mm", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out dtResult);
         }

         public static bool validateStartDate(DateTime dtDate, out string cMessage) {
            bool bReturn;
            // Compares calendar days only, so today passes at any hour and yesterday fails. The
            // failure message is the text about the past.
            if ( HLP_makeDate(dtDate) < HLP_makeDate(DateTime.Now) ) {            
               cMessage = cStartTimeNotInPast;
               bReturn = false;
            } else {
               cMessage = null;
               bReturn = true;
            }
            return bReturn;
         }

         /// <summary>
         /// Takes the calendar day from dtDate and the hour and minute from dtTime, with seconds
         /// set to zero. Now keeps its seconds, so a start in the current minute already counts as
         /// past: at 14:30:20 a start of 14:30 fails.
         /// </summary>
         public static bool validateStartDate(DateTime dtDate, DateTime dtTime, out string cMessage) {
            bool bReturn;
            if ( new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, dtTime.Hour, dtTime.Minute, 0) < DateTime.Now ) {
               cMessage = cStartTimeNotInPast;
               bReturn = false;
            } else {
               cMessage = null;
               bReturn = true;
            }
            return bReturn;
         }

         /// <summary>
         /// Equal start and end pass. Only a start later than the end fails, and this message is a
         /// literal rather than a constant.
         /// </summary>
         public static bool validateStartEndDate(DateTime dtStart, DateTime dtEnd, out string cMessage) {
            bool bReturn;
            if ( !( dtStart <= dtEnd ) ) {
               cMessage = @"Startdatum liegt nach dem Enddatum";
               bReturn = false;
            } else {
               cMessage = null;
               bReturn = true;
            }
            return bReturn;
         }

         /// <summary>
         /// Checks only that the text parses. The parsed time is discarded.
         /// </summary>
         public static bool validateStartTime(string cTime, out string cMessage) {
            if ( !tryParseTime(cTime, out DateTime dtResult) ) {
               cMessage = cTimeInvalid;
               return false;
            } else {
               cMessage = null;
               return true;
            }
         }

         /// <summary>
         /// An unparsable time fails with cTimeInvalid before the date is looked at. Otherwise the
         /// parsed hour and minute go to the date-and-time overload, which then sets cMessage.
         /// </summary>
         public static bool validateStartDateTime(string cTime, DateTime dtDate, out string cMessage) {
            if ( !tryParseTime(cTime, out DateTime dtResult) ) {
               cMessage = cTimeInvalid;
               return false;
            } else {
               return validateStartDate(dtDate, dtResult, out cMessage);               
            }
         }
         #endregion

         #region Methods
         /// <summary>
         /// First writes an empty string into the bound object, then detaches the box, so the
         /// rejected text is not stored through the binding.
         /// </summary>
         private static void unBind(cylatroDataBinding oDataBinding, TextBox tb) {
            oDataBinding.setInObject(tb, string.Empty, false);
            oDataBinding.unbindControl(tb);
         }
         #endregion

         #region HelperMethods
         /// <summary>
         /// Drops the time of day, so the one-argument validateStartDate compares whole days.
         /// </summary>
         private static DateTime HLP_makeDate(DateTime dtAny) {
            return new DateTime(dtAny.Year, dtAny.Month, dtAny.Day);
         }
         #endregion

         #region Constructor
         public Validation() {
            // The builder starts with two line breaks, so the shown text always begins with a
            // blank line before the first message.
            this.oStringBuilderValidationMessage = new StringBuilder(Environment.NewLine + Environment.NewLine);
            this.bNoValidationErrors           = true;
         }
         #endregion

         #region Members
         /// <summary>
         /// Only ever appended to. appendMessage and showMessageIfErrorsOccured are its only
         /// writers.
         /// </summary>
         private readonly StringBuilder oStringBuilderValidationMessage;

         /// <summary>
         /// Set by callers. It is read only when errors are shown, to add the category note at the
         /// end.
         /// </summary>
         public bool bNoteEbayCategories;
         #endregion

         #region Enums
         /// <summary>
         /// Chooses the range rule in validateNumericTextBoxBase and the violation text in
         /// validateNumericTextBoxMessage.
         /// </summary>
         public enum ValidationType {
            None = 0,
            GreaterZero = 1, 
            GreaterEqualZero = 2,
         }

         /// <summary>
         /// Missing covers both an optional empty box and a box that failed its own validation.
         /// ViolatedConstraint means the number parsed but broke the range rule.
         /// </summary>
         public enum ValidationResultType { 
            Ok = 0, 
            Missing = 1, 
            ViolatedConstraint = 2 };
         #endregion

         #region Structs
         ///<summary>containing the result of numericTextBoxValidation</summary>
         public class NumericTextBoxValidationResult {
            #region Members
            public ValidationResultType eValidationResultType;

            /// <summary>
            /// Set only when the box's own validation succeeded, and otherwise left at 0. For that
            /// reason the compare method uses it only for Ok results.
            /// </summary>
            public double dValue;

            /// <summary>
            /// Filled only by validateNumericTextBoxMessage, and only for Missing or
            /// ViolatedConstraint.
            /// </summary>
            public string cMessageToAppend;
            #endregion

            #region Constructor
            public NumericTextBoxValidationResult(ValidationResultType eValidationResultType) {
               this.eValidationResultType = eValidationResultType;
            }
            #endregion
         }
         #endregion

         #region Properties
         /// <summary>
         /// Starts true and can only be cleared, because the private setter is used just by the
         /// constructor and appendMessage.
         /// </summary>
         public bool bNoValidationErrors {
            get {
               return this.bNoValidationErrors_BackingField;
            }

            private set {
               this.bNoValidationErrors_BackingField = value;
            }
         }
         #endregion

         #region Backingfields
         private bool bNoValidationErrors_BackingField;
         #endregion
      }
      #endregion

      #region ListViewHelperMassenUpdate
      public partial class ListViewHelperMassenUpdate {
         #region MethodenVariablen
         /// <summary>
         /// Maps each object in the list view's DataObjectList through ErmittleDatenbankFeld. The
         /// HashSet then collapses objects that share a field, using DatenbankFeld's own equality.
         /// </summary>
         private HashSet<DatenbankFeld> getDataObjectListDatenbankFelder() {
            return new HashSet<DatenbankFeld>(oCylatroListView.DataObjectList.lObject.Select<cylatroObject, DatenbankFeld>(ErmittleDatenbankFeld));
         }
         #endregion

         #region Members
         public const string cDatenbankFeld = "Datenbankfeld";
         public const string cOperation     = "Operation";
         public const string cWert          = "Wert";


         #region Internal Data
         public const string cJa          = "Ja";
         public const string cNein        = "Nein";

         public const string cStandardVerkaufspreis = "Standard-Verkaufspreis";
         public const string cEbayVerkaufspreis     = "eBay-Verkaufspreis";

         public const string cVersanddatenZahlungsmethodenNochKeineEingabeErfolgt = "Bitte doppelklicken für Eingabe (noch keine Eingabe erfolgt)!";
         #endregion

         #region Header Ids
         /// <summary>
         /// The three header ids 1 to 3 are distinct, so each column header can be told apart by
         /// its id.
         /// </summary>
         public const int nHeaderIdDatenbankFeld = 1;

         public const int nHeaderIdOperation     = 2;

         public const int nHeaderIdWert          = 3;
         #endregion
         #endregion

         #region Fields
         /// <summary>
         /// Readonly, so the list view stays the same for the whole life of the helper. Its
         /// DataObjectList is what getDataObjectListDatenbankFelder reads.
         /// </summary>
         private readonly cylatroListViewEx                                  oCylatroListView;

         private Mode                                                   iMode;

         private int?                                                    nTorsatornId;

         private bool                                                    bCurrentMenuItemChecked;

         private List<int>                                               lIds;
         #endregion

         #region Structs
         private a35ytpRxpYtklwT7cl                                     oIndex;
         #endregion

         #region DataTypes
         private DatenbankFeld                                          oDatenbankFeldAlt;

         private Operation                                              oOperationAlt;

         private List<string>                                           lOperation;

         private List<string>                                           dictListViewWert;
         #endregion
             
         #region StaticDictionaries
         /// <summary>
         /// These dictionaries are static readonly, so every instance shares them and they can only
         /// be assigned during type initialization.
         /// </summary>
         private static readonly Dictionary<string, string>             table_dictFieldAlien;

         private static readonly Dictionary<string, string>             dictListViewWertSiteId;

         private static readonly Dictionary<string, string>             dictListViewWertAdditional;
         #endregion

         #region Columns
         /// <summary>
         /// Readonly, so the reference can be assigned only in a constructor, although the list
         /// contents can still change.
         /// </summary>
         private readonly List<DatenbankFeldInfo>                     lColumns;

         private readonly AlVasbaltg2f6uxuY2                            oColumn;
         #endregion

         #region Tables
         private Dictionary<Tabelle, string>                            dictAlienTable;
         #endregion

         #region Combinations
         /// <summary>
         /// Readonly, so the dictionary reference is fixed after construction, while its entries
         /// can still be changed.
         /// </summary>
         private readonly Dictionary<DatenbankFeldArt, string>          DataBaseFieldType_sTypeText;
         #endregion
      }
      #endregion

   }
}
