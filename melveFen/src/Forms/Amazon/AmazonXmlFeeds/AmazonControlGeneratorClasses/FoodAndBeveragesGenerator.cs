/*
 * Turns reflected properties of a food-and-beverage product feed into WinForms input controls and
 * copies user input back into the feed object. GenerateControl picks an AmazonBaseControlCreator
 * method from the full control name, whose first segment is the subcategory. The three Push
 * handlers work the other way round: AmazonClassSave.AmazonSubCategory selects the item class, and
 * the control name minus its first two characters selects the property. All of them share the
 * static AmazonClassSave state. A FoodAndBeverages object holding an item of the selected
 * subcategory, with its nested objects created, must therefore exist before any handler runs.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonFeeds.AmazonBase;
using melveFen.Classes.plattformen.AmazonFeeds.Products.FoodAndBeverages;
using prireTec;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses
{
    /// <summary>
    /// Maps reflected product-feed property names to input controls, and writes user input back
    /// into the product item of the selected subcategory in AmazonClassSave. Every Push handler
    /// casts AmazonClassSave.AmazonClass to FoodAndBeverages and ProductType.Item to the class
    /// named by AmazonSubCategory. If the stored object does not match that subcategory, the cast
    /// throws InvalidCastException.
    /// </summary>
    internal static class FoodAndBeveragesGenerator
    {
        /// <summary>
        /// Static, so it keeps growing for the life of the process: each unmatched name is
        /// appended, and the whole string so far is written out again on every miss.
        /// </summary>
        static string DebugString = "";

        /// <summary>
        /// Erstellt Eingabefelder und Containercontrols, je nach Info-Parameter
        /// </summary>
        /// <param name="cName">Name des Controls</param>
        /// <param name="info">ReflektionsInfo über das Feld / Eigenschaft</param>
        /// <returns>gerendertes Control (Panel, GroupBox, Label, TextBox, ...)</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Control GenerateControl(string cName, PropertyInfo info)
        {
            // Fallback result for names that no case matches. It is an empty, unnamed Control, so
            // callers always get a non-null control back.
            var rTmpCtrl = new Control();
            // Control names take the form Subcategory_Property or
            // Subcategory_Property_SubProperty. C# rejects duplicate case labels, so each name can
            // appear only once in this switch. Moving a name to another block changes which
            // creator builds it.
            switch (cName)
            {
                // These enum-backed properties get a panel built by CreatePanelForEnum, using the
                // creator's default for the optional argument.
                case "Food_ProductTypePractices":
                // PushComboBoxValue maps a combo box named two characters plus
                // ProductTypePractices to VariationData.Parentage of the current item. A combo for
                // this property needs that name for its selection to be stored. The Subcategory_
                // part of cName plays no role in that handler, which takes the subcategory from
                // AmazonClassSave.AmazonSubCategory instead.
                case "HouseholdSupplies_ProductTypePractices":
                    return AmazonBaseControlCreator.CreatePanelForEnum(cName, info);
                // Free-text properties rendered as a panel. Food and the alcoholic subcategories
                // also include RecommendedServingInstructions here; HouseholdSupplies and
                // Beverages do not, so those names fall through to the default branch.
                case "Food_AgeRangeDescription":
                // A switch on string compares whole strings, ordinally and case-sensitively. A
                // control named food_Directions or Food_directions therefore matches none of these
                // labels and lands in the default branch, where it is logged as a case skeleton
                // and gets the empty fallback control.
                case "Food_Directions":
                // When PushTextBoxValue receives a box whose stripped name is Flavor, it writes
                // VariationData.Flavor, not a property on the item itself. The item's
                // VariationData object must therefore exist before such text is pushed, or the
                // assignment throws NullReferenceException.
                case "Food_Flavor":
                // Ingredients, like the other free-text fields in this block, is stored by
                // PushTextBoxValue as trimmed text. An entry of two spaces and Salt followed by a
                // space becomes Salt, and an entry of only spaces becomes an empty string on the
                // item rather than null.
                case "Food_Ingredients":
                case "Food_Occasion":
                // PatternName joins Size and Flavor as the three text properties that
                // PushTextBoxValue routes into VariationData. Every subcategory branch of that
                // handler does the same, so all six item classes need a non-null VariationData
                // before these fields are edited.
                case "Food_PatternName":
                case "Food_RecommendedServingInstructions":
                // StorageInstructions is written, trimmed, by every subcategory branch of
                // PushTextBoxValue. It is one of the few names that behaves identically for all
                // six item classes once its control exists.
                case "Food_StorageInstructions":

                // The HouseholdSupplies branch of PushTextBoxValue does not look at the text box
                // name. It takes the control returned by AmazonClassSave.GetParentGroupBox and
                // matches on that name. For these names it is the enclosing group box that decides
                // which property of the HouseholdSupplies item receives the text.
                case "HouseholdSupplies_AgeRangeDescription":
                case "HouseholdSupplies_Directions":
                case "HouseholdSupplies_Flavor":
                case "HouseholdSupplies_Ingredients":
                case "HouseholdSupplies_Occasion":
                case "HouseholdSupplies_PatternName":
                case "HouseholdSupplies_StorageInstructions":

                // Beverages lists the same seven text names as HouseholdSupplies. Its text-handler
                // branch matches on the text box's own stripped name, like Food and the three
                // alcoholic subcategories.
                case "Beverages_AgeRangeDescription":
                case "Beverages_Directions":
                case "Beverages_Flavor":
                case "Beverages_Ingredients":
                case "Beverages_Occasion":
                case "Beverages_PatternName":
                case "Beverages_StorageInstructions":

                // Adding a name here only makes the control appear. For its value to reach the
                // item, the matching subcategory branch of the relevant Push handler also needs a
                // case for the stripped property name, for example Directions in the HardLiquor
                // branch of PushTextBoxValue.
                case "HardLiquor_AgeRangeDescription":
                case "HardLiquor_Directions":
                case "HardLiquor_Flavor":
                case "HardLiquor_Ingredients":
                case "HardLiquor_Occasion":
                case "HardLiquor_PatternName":
                case "HardLiquor_RecommendedServingInstructions":
                case "HardLiquor_StorageInstructions":

                // AlcoholicBeverages and Wine below list exactly the same eight names as
                // HardLiquor, differing only in their prefix. Wine adds one further name at the
                // end of its group.
                case "AlcoholicBeverages_AgeRangeDescription":
                case "AlcoholicBeverages_Directions":
                case "AlcoholicBeverages_Flavor":
                case "AlcoholicBeverages_Ingredients":
                case "AlcoholicBeverages_Occasion":
                case "AlcoholicBeverages_PatternName":
                case "AlcoholicBeverages_RecommendedServingInstructions":
                case "AlcoholicBeverages_StorageInstructions":

                case "Wine_AgeRangeDescription":
                case "Wine_Directions":
                case "Wine_Flavor":
                case "Wine_Ingredients":
                case "Wine_Occasion":
                case "Wine_PatternName":
                case "Wine_RecommendedServingInstructions":
                case "Wine_StorageInstructions":
                // Wine_VarietalComposition has no counterpart for another subcategory in this
                // switch. Its text reaches W.VarietalComposition through the Wine case of
                // PushTextBoxValue, trimmed like the other descriptive fields.
                case "Wine_VarietalComposition":

                    // One creator call serves every string-panel name above; the category prefix
                    // only affects which case matches.
                    return AmazonBaseControlCreator.CreatePanelForString(cName, info);
                // Single-value text properties shown in a group box, using the creator's default
                // for the optional argument.
                case "Food_AlcoholicType":
                case "Food_Cuisine":
                // ItemForm is listed in this group-box block for four subcategories: Food,
                // HouseholdSupplies, Beverages and HardLiquor. Every subcategory branch of
                // PushTextBoxValue writes it as trimmed text.
                case "Food_ItemForm":
                // ItemPackageQuantity and NumberOfItems are assigned by the text handlers as
                // trimmed strings, without any numeric parsing. An entry of a space, 12, then a
                // space is stored as 12, and an entry such as 12 pcs is stored exactly as typed.
                case "Food_ItemPackageQuantity":
                case "Food_NumberOfItems":
                // RegionOfOrigin is stored trimmed by every subcategory branch of
                // PushTextBoxValue. It is a direct property of the item, not of VariationData, so
                // only the item itself has to exist.
                case "Food_RegionOfOrigin":
                case "Food_Size":
                case "HouseholdSupplies_AlcoholicType":
                // Besides this top-level name, a NutritionalFactsGroup_AttributeNutritionalFacts
                // name appears further down for Food, HouseholdSupplies and Beverages. That deeper
                // one reaches the class-panel return, while this one gets a plain string group
                // box.
                case "HouseholdSupplies_AttributeNutritionalFacts":
                // CountryProducedIn and Prefecture appear in this block only with the
                // HouseholdSupplies and Beverages prefixes. A Food_CountryProducedIn or
                // Food_Prefecture name matches no label and goes to the default branch.
                case "HouseholdSupplies_CountryProducedIn":
                case "HouseholdSupplies_Cuisine":
                case "HouseholdSupplies_ItemForm":
                case "HouseholdSupplies_ItemPackageQuantity":
                case "HouseholdSupplies_NumberOfItems":
                case "HouseholdSupplies_Prefecture":
                case "HouseholdSupplies_RegionOfOrigin":
                case "HouseholdSupplies_Size":

                case "Beverages_AccrualReportingCategory":
                case "Beverages_AlcoholicType":
                case "Beverages_AttributeNutritionalFacts":
                case "Beverages_CountryProducedIn":
                case "Beverages_CuisineType":
                case "Beverages_ItemForm":
                case "Beverages_ItemPackageQuantity":
                case "Beverages_NumberOfItems":
                case "Beverages_Prefecture":
                case "Beverages_RegionOfOrigin":
                case "Beverages_Size":
                // HardLiquor_ItemForm is the only alcoholic-subcategory name in this group-box
                // block. Other single-value alcoholic properties such as Size or Cuisine match no
                // label anywhere in this switch and return the empty fallback control.
                case "HardLiquor_ItemForm":
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info);
                // Same group-box creator, but called with an explicit 5 as its third argument.
                // Only these Food list properties pass it; the matching names of the other
                // subcategories use the default.
                case "Food_KosherCertification":
                case "Food_OrganicCertification":
                case "Food_TokuhoCertification":
                // In every subcategory branch of PushTextBoxValue, ItemSpecialty and AwardsWon are
                // filled through AmazonClassSave.GetArray(tb), the same path the certification
                // lists take. The text box, not its text, is handed to GetArray.
                case "Food_ItemSpecialty":
                case "Food_AwardsWon":
                    // The extra argument is the only difference between this call and the
                    // group-box return above. Moving a name between the two blocks changes just
                    // that argument and nothing else about how the control is built.
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info, 5);
                // Boolean IsPerishable for every subcategory. Changes to these checkboxes are
                // written back by PushCheckBoxValue.
                case "Food_IsPerishable":
                // These six names match the six subcategory branches of PushCheckBoxValue one to
                // one. IsPerishable is the only property that handler writes, so any other boolean
                // property given a check box here would also need a case there.
                case "HouseholdSupplies_IsPerishable":
                case "Beverages_IsPerishable":
                case "HardLiquor_IsPerishable":
                case "AlcoholicBeverages_IsPerishable":
                case "Wine_IsPerishable":
                    return AmazonBaseControlCreator.CreateCheckBox(cName, info);

                // Every name from here to the return below gets a panel built from the public
                // properties of the property's own type. Nested groups therefore become
                // sub-panels, one entry per member.
                case "Food_NutritionalFactsGroup":
                // Together with the bare group name above, these member names run on through the
                // HouseholdSupplies and Beverages lists and the alcoholic certification names. All
                // of them end at the CreateGroupBoxForString return after Wine_AwardsWon, so each
                // Food, HouseholdSupplies and Beverages nutrition member gets a string group box.
                // CreatePanelForClass is reached only by the unit-of-measure names and by the
                // HardLiquor, AlcoholicBeverages and Wine nutrition names listed after the
                // dimension block.
                case "Food_NutritionalFactsGroup_VitaminA":
                case "Food_NutritionalFactsGroup_VitaminC":
                case "Food_NutritionalFactsGroup_Calcium":
                case "Food_NutritionalFactsGroup_Iron":
                case "Food_NutritionalFactsGroup_Protein":
                case "Food_NutritionalFactsGroup_TotalFat":
                case "Food_NutritionalFactsGroup_TransFat":
                // SpecialIngredients is the one nutrition member that PushTextBoxValue treats as a
                // list. It assigns NutritionalFactsGroup.SpecialIngredients from GetArray(tb)
                // instead of setting a Value on a member object.
                case "Food_NutritionalFactsGroup_SpecialIngredients":
                case "Food_NutritionalFactsGroup_AmountPerServing":
                case "Food_NutritionalFactsGroup_CaloriesFromFat":
                case "Food_NutritionalFactsGroup_Cholesterol":
                case "Food_NutritionalFactsGroup_DietaryFiber":
                case "Food_NutritionalFactsGroup_EnergyContent":
                case "Food_NutritionalFactsGroup_EnergyContentFromFat":
                case "Food_NutritionalFactsGroup_InsolubleFiber":
                case "Food_NutritionalFactsGroup_MonounsaturatedFat":
                case "Food_NutritionalFactsGroup_OtherCarbohydrate":
                case "Food_NutritionalFactsGroup_Phosphorus":
                case "Food_NutritionalFactsGroup_PolyunsaturatedFat":
                case "Food_NutritionalFactsGroup_Potassium":
                case "Food_NutritionalFactsGroup_SaturatedFat":
                // PushTextBoxValue reads ServingSize back as a decimal. ServingSizeDescription,
                // listed next to it, stays free text and is written onto NutritionalFactsGroup
                // itself rather than onto a member's Value.
                case "Food_NutritionalFactsGroup_ServingSize":
                case "Food_NutritionalFactsGroup_ServingSizeDescription":
                case "Food_NutritionalFactsGroup_Sodium":
                case "Food_NutritionalFactsGroup_SolubleFiber":
                case "Food_NutritionalFactsGroup_SugarAlcohol":
                case "Food_NutritionalFactsGroup_Sugars":
                // TemperatureRating is assigned straight onto NutritionalFactsGroup, not onto a
                // member object. Only the group has to exist for it, whereas names like Sugars
                // also need their member object inside the group.
                case "Food_NutritionalFactsGroup_TemperatureRating":
                case "Food_NutritionalFactsGroup_Thiamin":
                case "Food_NutritionalFactsGroup_TotalCarbohydrate":
                // For this name PushTextBoxValue writes the item's own UnitCount. That object, not
                // anything inside NutritionalFactsGroup, must be non-null when the text arrives.
                case "Food_NutritionalFactsGroup_UnitCount":

                // The list below is the Food list with a different prefix. Keeping the two in step
                // is manual: a member added only to the Food list reaches the default branch when
                // it comes with the HouseholdSupplies prefix.
                case "HouseholdSupplies_NutritionalFactsGroup":
                case "HouseholdSupplies_NutritionalFactsGroup_VitaminA":
                case "HouseholdSupplies_NutritionalFactsGroup_VitaminC":
                case "HouseholdSupplies_NutritionalFactsGroup_Calcium":
                case "HouseholdSupplies_NutritionalFactsGroup_Iron":
                case "HouseholdSupplies_NutritionalFactsGroup_Protein":
                case "HouseholdSupplies_NutritionalFactsGroup_TotalFat":
                case "HouseholdSupplies_NutritionalFactsGroup_TransFat":
                case "HouseholdSupplies_NutritionalFactsGroup_SpecialIngredients":
                case "HouseholdSupplies_NutritionalFactsGroup_AmountPerServing":
                case "HouseholdSupplies_NutritionalFactsGroup_CaloriesFromFat":
                case "HouseholdSupplies_NutritionalFactsGroup_Cholesterol":
                case "HouseholdSupplies_NutritionalFactsGroup_DietaryFiber":
                case "HouseholdSupplies_NutritionalFactsGroup_EnergyContent":
                case "HouseholdSupplies_NutritionalFactsGroup_EnergyContentFromFat":
                case "HouseholdSupplies_NutritionalFactsGroup_InsolubleFiber":
                case "HouseholdSupplies_NutritionalFactsGroup_MonounsaturatedFat":
                case "HouseholdSupplies_NutritionalFactsGroup_OtherCarbohydrate":
                case "HouseholdSupplies_NutritionalFactsGroup_Phosphorus":
                case "HouseholdSupplies_NutritionalFactsGroup_PolyunsaturatedFat":
                case "HouseholdSupplies_NutritionalFactsGroup_Potassium":
                case "HouseholdSupplies_NutritionalFactsGroup_SaturatedFat":
                case "HouseholdSupplies_NutritionalFactsGroup_ServingSize":
                case "HouseholdSupplies_NutritionalFactsGroup_ServingSizeDescription":
                case "HouseholdSupplies_NutritionalFactsGroup_Sodium":
                case "HouseholdSupplies_NutritionalFactsGroup_SolubleFiber":
                case "HouseholdSupplies_NutritionalFactsGroup_SugarAlcohol":
                case "HouseholdSupplies_NutritionalFactsGroup_Sugars":
                case "HouseholdSupplies_NutritionalFactsGroup_TemperatureRating":
                case "HouseholdSupplies_NutritionalFactsGroup_Thiamin":
                case "HouseholdSupplies_NutritionalFactsGroup_TotalCarbohydrate":
                case "HouseholdSupplies_NutritionalFactsGroup_UnitCount":
                // The doubled HouseholdSupplies_ prefix is the exact string matched. The
                // single-prefix certification names for this subcategory are not listed, so they
                // reach the default branch.
                case "HouseholdSupplies_HouseholdSupplies_KosherCertification":
                case "HouseholdSupplies_HouseholdSupplies_OrganicCertification":
                case "HouseholdSupplies_HouseholdSupplies_TokuhoCertification":
                // Unlike the Food block, HouseholdSupplies_ItemSpecialty and
                // HouseholdSupplies_AwardsWon fall through to the plain group-box return after
                // Wine_AwardsWon, without the explicit 5 that the Food names pass.
                case "HouseholdSupplies_ItemSpecialty":
                case "HouseholdSupplies_AwardsWon":

                // Beverages carries the full nutrition list, the bare group node and all five list
                // names. Every one of them ends at the same plain group-box return.
                case "Beverages_NutritionalFactsGroup":
                case "Beverages_NutritionalFactsGroup_VitaminA":
                case "Beverages_NutritionalFactsGroup_VitaminC":
                case "Beverages_NutritionalFactsGroup_Calcium":
                case "Beverages_NutritionalFactsGroup_Iron":
                case "Beverages_NutritionalFactsGroup_Protein":
                case "Beverages_NutritionalFactsGroup_TotalFat":
                case "Beverages_NutritionalFactsGroup_TransFat":
                case "Beverages_NutritionalFactsGroup_SpecialIngredients":
                case "Beverages_NutritionalFactsGroup_AmountPerServing":
                case "Beverages_NutritionalFactsGroup_CaloriesFromFat":
                case "Beverages_NutritionalFactsGroup_Cholesterol":
                case "Beverages_NutritionalFactsGroup_DietaryFiber":
                case "Beverages_NutritionalFactsGroup_EnergyContent":
                case "Beverages_NutritionalFactsGroup_EnergyContentFromFat":
                case "Beverages_NutritionalFactsGroup_InsolubleFiber":
                case "Beverages_NutritionalFactsGroup_MonounsaturatedFat":
                case "Beverages_NutritionalFactsGroup_OtherCarbohydrate":
                case "Beverages_NutritionalFactsGroup_Phosphorus":
                case "Beverages_NutritionalFactsGroup_PolyunsaturatedFat":
                case "Beverages_NutritionalFactsGroup_Potassium":
                case "Beverages_NutritionalFactsGroup_SaturatedFat":
                case "Beverages_NutritionalFactsGroup_ServingSize":
                case "Beverages_NutritionalFactsGroup_ServingSizeDescription":
                case "Beverages_NutritionalFactsGroup_Sodium":
                case "Beverages_NutritionalFactsGroup_SolubleFiber":
                case "Beverages_NutritionalFactsGroup_SugarAlcohol":
                case "Beverages_NutritionalFactsGroup_Sugars":
                case "Beverages_NutritionalFactsGroup_TemperatureRating":
                case "Beverages_NutritionalFactsGroup_Thiamin":
                case "Beverages_NutritionalFactsGroup_TotalCarbohydrate":
                case "Beverages_NutritionalFactsGroup_UnitCount":
                case "Beverages_KosherCertification":
                case "Beverages_OrganicCertification":
                case "Beverages_TokuhoCertification":
                case "Beverages_ItemSpecialty":
                case "Beverages_AwardsWon":

                // Certification and award lists of the alcoholic subcategories. Here they use the
                // plain group box, without the 5 that the Food block passes.
                case "HardLiquor_KosherCertification":
                // HardLiquor lists all five list names, including TokuhoCertification. The
                // AlcoholicBeverages and Wine blocks below have four each, so a Tokuho name with
                // either of those prefixes reaches the default branch.
                case "HardLiquor_OrganicCertification":
                case "HardLiquor_TokuhoCertification":
                case "HardLiquor_ItemSpecialty":
                case "HardLiquor_AwardsWon":

                case "AlcoholicBeverages_KosherCertification":
                case "AlcoholicBeverages_OrganicCertification":
                case "AlcoholicBeverages_ItemSpecialty":
                case "AlcoholicBeverages_AwardsWon":

                case "Wine_KosherCertification":
                case "Wine_OrganicCertification":
                case "Wine_ItemSpecialty":
                case "Wine_AwardsWon":
                    // Shared return for all the nutrition and certification names listed since the
                    // last return.
                    return AmazonBaseControlCreator.CreateGroupBoxForString(cName, info);
                // Dimension properties for all subcategories get the dedicated dimension group
                // box.
                case "Food_DisplayDimensions":
                case "HouseholdSupplies_DisplayDimensions":
                case "Beverages_DisplayDimensions":
                case "HardLiquor_DisplayDimensions":
                case "AlcoholicBeverages_DisplayDimensions":
                case "Wine_DisplayDimensions":
                    // The numbers and units inside these dimensions are written in two halves.
                    // PushTextBoxValue parses DisplayLength_Value, DisplayVolume_Value and
                    // DisplayWeight_Value, and PushComboBoxValue sets the matching unitOfMeasure.
                    // The DisplayLength, DisplayVolume and DisplayWeight objects on the item must
                    // exist for either handler to succeed.
                    return AmazonBaseControlCreator.CreateGroupBoxForDimension(cName, info);

                // Unit-of-measure and attribute members of the nutrition groups. They fall through
                // to the class-panel return below, not to the enum panel.
                case "Food_NutritionalFactsGroup_ServingSizeMeasure":
                // ServingSizeMeasure and AttributeNutritionalFacts sit inside
                // NutritionalFactsGroup. Unlike the Food members listed earlier, they are built as
                // class panels from the public properties of their own type.
                case "Food_NutritionalFactsGroup_AttributeNutritionalFacts":
                // Unit names carry a fourth segment.
                // Food_NutritionalFactsGroup_VitaminA_VitaminAUnitOfMeasure splits into Food,
                // NutritionalFactsGroup, VitaminA and VitaminAUnitOfMeasure, with the member name
                // repeated inside the last segment. The only other unit names in this switch have
                // three segments, such as Food_DisplayLength_unitOfMeasure.
                case "Food_NutritionalFactsGroup_VitaminA_VitaminAUnitOfMeasure":
                case "Food_NutritionalFactsGroup_VitaminC_VitaminCUnitOfMeasure":
                case "Food_NutritionalFactsGroup_Calcium_CalciumUnitOfMeasure":
                case "Food_NutritionalFactsGroup_Iron_IronUnitOfMeasure":
                case "Food_NutritionalFactsGroup_Phosphorus_PhosphorusUnitOfMeasure":
                case "Food_NutritionalFactsGroup_Potassium_PotassiumUnitOfMeasure":
                case "Food_NutritionalFactsGroup_Protein_ProteinUnitOfMeasure":
                case "Food_NutritionalFactsGroup_TotalFat_TotalFatUnitOfMeasure":
                case "Food_NutritionalFactsGroup_TotalCarbohydrate_TotalCarbohydrateUnitOfMeasure":
                case "Food_NutritionalFactsGroup_Cholesterol_CholesterolUnitOfMeasure":
                case "Food_NutritionalFactsGroup_Sodium_SodiumUnitOfMeasure":
                case "Food_NutritionalFactsGroup_Thiamin_ThiaminUnitOfMeasure":
                case "Food_NutritionalFactsGroup_MonounsaturatedFat_MonounsaturatedFatUnitOfMeasure":
                case "Food_NutritionalFactsGroup_PolyunsaturatedFat_PolyunsaturatedFatUnitOfMeasure":
                case "Food_NutritionalFactsGroup_SaturatedFat_SaturatedFatUnitOfMeasure":
                case "Food_NutritionalFactsGroup_TransFat_TransFatUnitOfMeasure":
                case "Food_NutritionalFactsGroup_DietaryFiber_DietaryFiberUnitOfMeasure":
                case "Food_NutritionalFactsGroup_SolubleFiber_SolubleFiberUnitOfMeasure":
                case "Food_NutritionalFactsGroup_InsolubleFiber_InsolubleFiberUnitOfMeasure":
                case "Food_NutritionalFactsGroup_Sugars_SugarsUnitOfMeasure":
                case "Food_NutritionalFactsGroup_SugarAlcohol_SugarAlcoholUnitOfMeasure":
                case "Food_NutritionalFactsGroup_OtherCarbohydrate_OtherCarbohydrateUnitOfMeasure":
                case "Food_NutritionalFactsGroup_EnergyContent_EnergyContentUnitOfMeasure":
                case "Food_NutritionalFactsGroup_EnergyContentFromFat_EnergyContentFromFatUnitOfMeasure":
                // UnitCount_Type is the only name in this unit list without a UnitOfMeasure
                // suffix, yet it reaches the class-panel return like the others.
                case "Food_NutritionalFactsGroup_UnitCount_Type":

                // The same unit list follows with the HouseholdSupplies prefix and then with the
                // Beverages prefix. A name added to the Food list needs both twins to behave the
                // same for those subcategories.
                case "HouseholdSupplies_NutritionalFactsGroup_ServingSizeMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_AttributeNutritionalFacts":
                case "HouseholdSupplies_NutritionalFactsGroup_VitaminA_VitaminAUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_VitaminC_VitaminCUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_Calcium_CalciumUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_Iron_IronUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_Phosphorus_PhosphorusUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_Potassium_PotassiumUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_Protein_ProteinUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_TotalFat_TotalFatUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_TotalCarbohydrate_TotalCarbohydrateUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_Cholesterol_CholesterolUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_Sodium_SodiumUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_Thiamin_ThiaminUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_MonounsaturatedFat_MonounsaturatedFatUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_PolyunsaturatedFat_PolyunsaturatedFatUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_SaturatedFat_SaturatedFatUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_TransFat_TransFatUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_DietaryFiber_DietaryFiberUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_SolubleFiber_SolubleFiberUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_InsolubleFiber_InsolubleFiberUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_Sugars_SugarsUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_SugarAlcohol_SugarAlcoholUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_OtherCarbohydrate_OtherCarbohydrateUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_EnergyContent_EnergyContentUnitOfMeasure":
                case "HouseholdSupplies_NutritionalFactsGroup_EnergyContentFromFat_EnergyContentFromFatUnitOfMeasure":
                // UnitCount_Type labels exist only for Food, HouseholdSupplies and Beverages.
                // HardLiquor, AlcoholicBeverages and Wine have no nutrition unit-of-measure names
                // in this switch.
                case "HouseholdSupplies_NutritionalFactsGroup_UnitCount_Type":

                case "Beverages_NutritionalFactsGroup_ServingSizeMeasure":
                case "Beverages_NutritionalFactsGroup_AttributeNutritionalFacts":
                case "Beverages_NutritionalFactsGroup_VitaminA_VitaminAUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_VitaminC_VitaminCUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_Calcium_CalciumUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_Iron_IronUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_Phosphorus_PhosphorusUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_Potassium_PotassiumUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_Protein_ProteinUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_TotalFat_TotalFatUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_TotalCarbohydrate_TotalCarbohydrateUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_Cholesterol_CholesterolUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_Sodium_SodiumUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_Thiamin_ThiaminUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_MonounsaturatedFat_MonounsaturatedFatUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_PolyunsaturatedFat_PolyunsaturatedFatUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_SaturatedFat_SaturatedFatUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_TransFat_TransFatUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_DietaryFiber_DietaryFiberUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_SolubleFiber_SolubleFiberUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_InsolubleFiber_InsolubleFiberUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_Sugars_SugarsUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_SugarAlcohol_SugarAlcoholUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_OtherCarbohydrate_OtherCarbohydrateUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_EnergyContent_EnergyContentUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_EnergyContentFromFat_EnergyContentFromFatUnitOfMeasure":
                case "Beverages_NutritionalFactsGroup_UnitCount_Type":

                // HardLiquor and Wine list the group node itself. AlcoholicBeverages starts with
                // VitaminA, so the bare AlcoholicBeverages_NutritionalFactsGroup name reaches the
                // default branch.
                case "HardLiquor_NutritionalFactsGroup":
                case "HardLiquor_NutritionalFactsGroup_VitaminA":
                case "HardLiquor_NutritionalFactsGroup_VitaminC":
                case "HardLiquor_NutritionalFactsGroup_Calcium":
                case "HardLiquor_NutritionalFactsGroup_Iron":
                case "HardLiquor_NutritionalFactsGroup_Protein":
                case "HardLiquor_NutritionalFactsGroup_TotalFat":
                case "HardLiquor_NutritionalFactsGroup_TransFat":
                case "HardLiquor_NutritionalFactsGroup_SpecialIngredients":
                case "HardLiquor_NutritionalFactsGroup_AmountPerServing":
                case "HardLiquor_NutritionalFactsGroup_CaloriesFromFat":
                case "HardLiquor_NutritionalFactsGroup_Cholesterol":
                case "HardLiquor_NutritionalFactsGroup_DietaryFiber":
                case "HardLiquor_NutritionalFactsGroup_EnergyContent":
                case "HardLiquor_NutritionalFactsGroup_EnergyContentFromFat":
                case "HardLiquor_NutritionalFactsGroup_InsolubleFiber":
                case "HardLiquor_NutritionalFactsGroup_MonounsaturatedFat":
                case "HardLiquor_NutritionalFactsGroup_OtherCarbohydrate":
                case "HardLiquor_NutritionalFactsGroup_Phosphorus":
                case "HardLiquor_NutritionalFactsGroup_PolyunsaturatedFat":
                case "HardLiquor_NutritionalFactsGroup_Potassium":
                case "HardLiquor_NutritionalFactsGroup_SaturatedFat":
                case "HardLiquor_NutritionalFactsGroup_ServingSize":
                case "HardLiquor_NutritionalFactsGroup_ServingSizeDescription":
                case "HardLiquor_NutritionalFactsGroup_Sodium":
                case "HardLiquor_NutritionalFactsGroup_SolubleFiber":
                case "HardLiquor_NutritionalFactsGroup_SugarAlcohol":
                case "HardLiquor_NutritionalFactsGroup_Sugars":
                case "HardLiquor_NutritionalFactsGroup_TemperatureRating":
                case "HardLiquor_NutritionalFactsGroup_Thiamin":
                case "HardLiquor_NutritionalFactsGroup_TotalCarbohydrate":
                case "HardLiquor_NutritionalFactsGroup_UnitCount":

                case "AlcoholicBeverages_NutritionalFactsGroup_VitaminA":
                case "AlcoholicBeverages_NutritionalFactsGroup_VitaminC":
                case "AlcoholicBeverages_NutritionalFactsGroup_Calcium":
                case "AlcoholicBeverages_NutritionalFactsGroup_Iron":
                case "AlcoholicBeverages_NutritionalFactsGroup_Protein":
                case "AlcoholicBeverages_NutritionalFactsGroup_TotalFat":
                case "AlcoholicBeverages_NutritionalFactsGroup_TransFat":
                case "AlcoholicBeverages_NutritionalFactsGroup_SpecialIngredients":
                case "AlcoholicBeverages_NutritionalFactsGroup_AmountPerServing":
                case "AlcoholicBeverages_NutritionalFactsGroup_CaloriesFromFat":
                case "AlcoholicBeverages_NutritionalFactsGroup_Cholesterol":
                case "AlcoholicBeverages_NutritionalFactsGroup_DietaryFiber":
                case "AlcoholicBeverages_NutritionalFactsGroup_EnergyContent":
                case "AlcoholicBeverages_NutritionalFactsGroup_EnergyContentFromFat":
                case "AlcoholicBeverages_NutritionalFactsGroup_InsolubleFiber":
                case "AlcoholicBeverages_NutritionalFactsGroup_MonounsaturatedFat":
                case "AlcoholicBeverages_NutritionalFactsGroup_OtherCarbohydrate":
                case "AlcoholicBeverages_NutritionalFactsGroup_Phosphorus":
                case "AlcoholicBeverages_NutritionalFactsGroup_PolyunsaturatedFat":
                case "AlcoholicBeverages_NutritionalFactsGroup_Potassium":
                case "AlcoholicBeverages_NutritionalFactsGroup_SaturatedFat":
                case "AlcoholicBeverages_NutritionalFactsGroup_ServingSize":
                case "AlcoholicBeverages_NutritionalFactsGroup_ServingSizeDescription":
                case "AlcoholicBeverages_NutritionalFactsGroup_Sodium":
                case "AlcoholicBeverages_NutritionalFactsGroup_SolubleFiber":
                case "AlcoholicBeverages_NutritionalFactsGroup_SugarAlcohol":
                case "AlcoholicBeverages_NutritionalFactsGroup_Sugars":
                case "AlcoholicBeverages_NutritionalFactsGroup_TemperatureRating":
                case "AlcoholicBeverages_NutritionalFactsGroup_Thiamin":
                case "AlcoholicBeverages_NutritionalFactsGroup_TotalCarbohydrate":
                case "AlcoholicBeverages_NutritionalFactsGroup_UnitCount":

                case "Wine_NutritionalFactsGroup":
                case "Wine_NutritionalFactsGroup_VitaminA":
                case "Wine_NutritionalFactsGroup_VitaminC":
                case "Wine_NutritionalFactsGroup_Calcium":
                case "Wine_NutritionalFactsGroup_Iron":
                case "Wine_NutritionalFactsGroup_Protein":
                case "Wine_NutritionalFactsGroup_TotalFat":
                case "Wine_NutritionalFactsGroup_TransFat":
                case "Wine_NutritionalFactsGroup_SpecialIngredients":
                case "Wine_NutritionalFactsGroup_AmountPerServing":
                case "Wine_NutritionalFactsGroup_CaloriesFromFat":
                case "Wine_NutritionalFactsGroup_Cholesterol":
                case "Wine_NutritionalFactsGroup_DietaryFiber":
                case "Wine_NutritionalFactsGroup_EnergyContent":
                case "Wine_NutritionalFactsGroup_EnergyContentFromFat":
                case "Wine_NutritionalFactsGroup_InsolubleFiber":
                case "Wine_NutritionalFactsGroup_MonounsaturatedFat":
                case "Wine_NutritionalFactsGroup_OtherCarbohydrate":
                case "Wine_NutritionalFactsGroup_Phosphorus":
                case "Wine_NutritionalFactsGroup_PolyunsaturatedFat":
                case "Wine_NutritionalFactsGroup_Potassium":
                case "Wine_NutritionalFactsGroup_SaturatedFat":
                case "Wine_NutritionalFactsGroup_ServingSize":
                case "Wine_NutritionalFactsGroup_ServingSizeDescription":
                case "Wine_NutritionalFactsGroup_Sodium":
                case "Wine_NutritionalFactsGroup_SolubleFiber":
                case "Wine_NutritionalFactsGroup_SugarAlcohol":
                case "Wine_NutritionalFactsGroup_Sugars":
                case "Wine_NutritionalFactsGroup_TemperatureRating":
                case "Wine_NutritionalFactsGroup_Thiamin":
                case "Wine_NutritionalFactsGroup_TotalCarbohydrate":
                case "Wine_NutritionalFactsGroup_UnitCount":
                    // info must not be null here, or this throws. The panel is built from the
                    // property's type rather than from the property itself.
                    var properties = info.PropertyType.GetProperties();
                    // GetProperties() without binding flags returns the public instance and static
                    // properties of the type, in no guaranteed order. The sub-entries may
                    // therefore not follow declaration order. A type with no public properties
                    // yields an empty array, and the creator receives zero entries. Unlike every
                    // other return here, info itself is not passed on, only the properties of its
                    // type.
                    return AmazonBaseControlCreator.CreatePanelForClass(cName, properties);
                // Unit selectors for display dimensions and alcohol content, rendered as enum
                // panels with an explicit 5 as the third argument.
                case "Food_DisplayLength_unitOfMeasure":
                // These unit selectors pair with the numeric Display*_Value text boxes.
                // PushComboBoxValue writes the chosen LengthUnitOfMeasure, VolumeUnitOfMeasure or
                // WeightUnitOfMeasure into DisplayLength, DisplayVolume or DisplayWeight of the
                // current item. The lower-case unitOfMeasure in these names is exactly what that
                // handler compares.
                case "Food_DisplayVolume_unitOfMeasure":
                case "Food_DisplayWeight_unitOfMeasure":

                case "HouseholdSupplies_DisplayLength_unitOfMeasure":
                case "HouseholdSupplies_DisplayVolume_unitOfMeasure":
                case "HouseholdSupplies_DisplayWeight_unitOfMeasure":

                case "Beverages_DisplayLength_unitOfMeasure":
                case "Beverages_DisplayVolume_unitOfMeasure":
                case "Beverages_DisplayWeight_unitOfMeasure":

                case "HardLiquor_DisplayLength_unitOfMeasure":
                case "HardLiquor_DisplayVolume_unitOfMeasure":
                case "HardLiquor_DisplayWeight_unitOfMeasure":

                case "AlcoholicBeverages_DisplayLength_unitOfMeasure":
                case "AlcoholicBeverages_DisplayVolume_unitOfMeasure":
                case "AlcoholicBeverages_DisplayWeight_unitOfMeasure":
                // The combo handler sets AlcoholContent.unitOfMeasure for this name and for the
                // Wine one below. For Wine, the number itself comes from the AlcoholContent case
                // of PushTextBoxValue, so unit and value end up on the same object.
                case "AlcoholicBeverages_AlcoholContent_unitOfMeasure":

                case "Wine_DisplayLength_unitOfMeasure":
                case "Wine_DisplayVolume_unitOfMeasure":
                case "Wine_DisplayWeight_unitOfMeasure":
                case "Wine_AlcoholContent_unitOfMeasure":
                    // The explicit 5 here is the same argument value that the Food list properties
                    // pass to the group-box creator. The two ProductTypePractices enum panels at
                    // the top use the creator's default instead.
                    return AmazonBaseControlCreator.CreatePanelForEnum(cName, info, 5);

                // Unmatched names return the empty fallback control. Names ending in "_" are
                // skipped silently, and all others are logged.
                default:
                    // A null cName matches no case, so it lands here, and EndsWith then throws
                    // NullReferenceException. A name such as Food_ ends in an underscore and
                    // returns the fallback control without any log entry.
                    if (cName.EndsWith("_") == false)
                    {
                        // Writes a ready-to-paste case skeleton for the missing name. The creator
                        // method name is left blank on purpose, to be filled in by hand.
                        DebugString += (string.Format("\t\t\t\tcase \"{0}\":\n\t\t\t\t\treturn AmazonBaseControlCreator.(cName, info);\n", cName));
                        // Debug.WriteLine is compiled in only when DEBUG is defined, but the +=
                        // above is ordinary code, so DebugString grows in release builds too. For
                        // a miss on Food_Foo, the appended text is four tabs, case "Food_Foo":, a
                        // newline, five tabs and return AmazonBaseControlCreator.(cName, info);
                        // followed by a newline.
                        Debug.WriteLine(string.Format("{0}\n", DebugString));
                    }
                    // Breaking out of the switch instead of returning lets logged names and
                    // silently skipped names share the single fallback return below.
                    break;
            }
            // Reached only from the default branch, since every group of case labels ends in its
            // own return.
            return rTmpCtrl;
        }

        /// <summary>
        /// Eventhandler für Changed-Events, wird durchgereicht an das Property in <see cref="melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonClassSave"/>
        /// </summary>
        /// <param name="sender">evtl als <see cref="CheckBox" /> gecastetes Sender-Element</param>
        /// <param name="e">Event-Argumente, welche nicht verwendet werden</param>
        /// <returns>true</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushCheckBoxValue(object sender, EventArgs e)
        {
            // sender must be a CheckBox, or the cast throws InvalidCastException. The first two
            // characters of its name are a prefix, and the remainder is the property name; a name
            // shorter than two characters throws.
            var cb = (CheckBox)sender;
            // Substring(2) only cuts characters and never checks them. A check box named
            // xxIsPerishable yields IsPerishable and is handled, while one named IsPerishable
            // yields Perishable and matches nothing.
            var cname = cb.Name.Substring(2);
            // An unknown subcategory or property name falls through silently. Unlike the combo-box
            // handler, nothing is logged here.
            switch (AmazonClassSave.AmazonSubCategory)
            {
                // The subcategory strings are compared case-sensitively, and each branch casts the
                // item to the class of the same name. An AmazonSubCategory of food, in lower case,
                // skips every branch and writes nothing.
                case "Food":
                    // Each subcategory branch has its own nested switch on the stripped name. A
                    // property supported for one subcategory is therefore not supported for
                    // another until a case is added to that branch as well.
                    switch (cname)
                    {
                        // The value is written before its Specified flag. XmlSerializer emits a
                        // value-type member only when the matching Specified property is true.
                        // Unchecking therefore still sets the flag and writes false, rather than
                        // omitting the element.
                        case "IsPerishable":
                            ((Food)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishable = cb.Checked;
                            ((Food)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishableSpecified = true;
                            break;
                    }
                    break;

                // HouseholdSupplies through Wine repeat the Food pattern with their own item
                // class. The Item is read and cast again for each of the two assignments, so both
                // go to whatever object ProductType.Item holds at that moment.
                case "HouseholdSupplies":
                    switch (cname)
                    {
                        case "IsPerishable":
                            ((HouseholdSupplies)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishable = cb.Checked;
                            ((HouseholdSupplies)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishableSpecified = true;
                            break;
                    }
                    break;
                case "Beverages":
                    switch (cname)
                    {
                        case "IsPerishable":
                            ((Beverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishable = cb.Checked;
                            ((Beverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishableSpecified = true;
                            break;
                    }
                    break;
                case "HardLiquor":
                    switch (cname)
                    {
                        case "IsPerishable":
                            ((HardLiquor)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishable = cb.Checked;
                            ((HardLiquor)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishableSpecified = true;
                            break;
                    }
                    break;
                case "AlcoholicBeverages":
                    switch (cname)
                    {
                        case "IsPerishable":
                            ((AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishable = cb.Checked;
                            ((AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishableSpecified = true;
                            break;
                    }
                    break;
                case "Wine":
                    switch (cname)
                    {
                        case "IsPerishable":
                            ((Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishable = cb.Checked;
                            ((Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).IsPerishableSpecified = true;
                            break;
                    }
                    break;
            }
            // Always returns true, whether or not a property was written.
            return true;
        }

        /// <summary>
        /// Eventhandler für Changed-Events, wird durchgereicht an das Property in <see cref="melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonClassSave"/>
        /// </summary>
        /// <param name="sender">Enum-Wert als <see cref="ComboBox" /> gecastetes Sender-Element</param>
        /// <param name="e">Event-Argumente, welche nicht verwendet werden</param>
        /// <returns>true</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushComboBoxValue(object sender, EventArgs e)
        {
            // sender must be a ComboBox with a name of at least two characters. The first two
            // characters are stripped to get the property name.
            var cb = (ComboBox)sender;
            // The first two characters are dropped regardless of what they are. A combo named
            // xxDisplayLength_unitOfMeasure becomes DisplayLength_unitOfMeasure, which every
            // subcategory branch below handles.
            var cname = ((ComboBox)sender).Name.Substring(2);
            // Requires a parent, or this throws NullReferenceException. Unlike the text-box
            // handler, no property below is selected by the parent name.
            var cpname = cb.Parent.Name;
            // Each branch parses SelectedItem.ToString() into the target enum. With no selection,
            // ToString throws NullReferenceException. Text that is not a member of the enum makes
            // Enum.Parse throw ArgumentException.
            switch (AmazonClassSave.AmazonSubCategory)
            {
                // Food, HouseholdSupplies, Beverages and HardLiquor each handle five combo names:
                // ProductTypePractices, VariationData_VariationTheme and the three Display units.
                // AlcoholicBeverages and Wine add AlcoholContent_unitOfMeasure as a sixth.
                case "Food":
                    // Enum.Parse(Type, string) without an ignoreCase argument is case-sensitive
                    // and also accepts numeric text. A selected item whose ToString is 3 parses
                    // even when 3 is not a defined member, and the resulting value is stored
                    // without further check.
                    switch (cname)
                    {
                        // For Food, the control named ProductTypePractices sets
                        // VariationData.Parentage, and VariationData must already exist.
                        case "ProductTypePractices":
                            ((Food)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.Parentage =
                               (FoodVariationDataParentage)Enum.Parse(typeof(FoodVariationDataParentage), cb.SelectedItem.ToString());
                            break;

                        // VariationTheme is the only combo target that also sets a Specified flag;
                        // Parentage and the Display units are assigned without one. This combo
                        // name carries the VariationData_ segment, whereas the combo for Parentage
                        // is named ProductTypePractices.
                        case "VariationData_VariationTheme":
                            ((Food)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationTheme =
                                              (FoodVariationDataVariationTheme)
                                              Enum.Parse(typeof(FoodVariationDataVariationTheme), cb.SelectedItem.ToString());
                            ((Food)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationThemeSpecified = true;
                            break;
                        // DisplayLength, DisplayWeight and DisplayVolume must be non-null on the
                        // item. Only the unit is set here; the numeric value comes from the
                        // text-box handler.
                        case "DisplayLength_unitOfMeasure":
                            ((Food)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayLength.unitOfMeasure = (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        // LengthUnitOfMeasure, WeightUnitOfMeasure and VolumeUnitOfMeasure are
                        // shared by all six subcategories. Parentage and VariationTheme instead
                        // use enum types that carry the subcategory name, such as
                        // FoodVariationDataParentage.
                        case "DisplayWeight_unitOfMeasure":
                            ((Food)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayWeight.unitOfMeasure = (WeightUnitOfMeasure)Enum.Parse(typeof(WeightUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayVolume_unitOfMeasure":
                            ((Food)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayVolume.unitOfMeasure = (VolumeUnitOfMeasure)Enum.Parse(typeof(VolumeUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        // The default logs the stripped combo name together with the subcategory
                        // and does not throw. An unrecognised combo leaves the item unchanged.
                        default:
                            Debug.WriteLine(string.Format("PushComboBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                // Each later branch is the Food branch with its own item class and enum types.
                // Changing a case in one branch changes nothing in the others.
                case "HouseholdSupplies":
                    switch (cname)
                    {
                        case "ProductTypePractices":
                            ((HouseholdSupplies)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.Parentage =
                               (HouseholdSuppliesVariationDataParentage)Enum.Parse(typeof(HouseholdSuppliesVariationDataParentage), cb.SelectedItem.ToString());
                            break;

                        case "VariationData_VariationTheme":
                            ((HouseholdSupplies)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationTheme =
                                              (HouseholdSuppliesVariationDataVariationTheme)
                                              Enum.Parse(typeof(HouseholdSuppliesVariationDataVariationTheme), cb.SelectedItem.ToString());
                            ((HouseholdSupplies)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationThemeSpecified = true;
                            break;
                        case "DisplayLength_unitOfMeasure":
                            ((HouseholdSupplies)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayLength.unitOfMeasure = (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayWeight_unitOfMeasure":
                            ((HouseholdSupplies)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayWeight.unitOfMeasure = (WeightUnitOfMeasure)Enum.Parse(typeof(WeightUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayVolume_unitOfMeasure":
                            ((HouseholdSupplies)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayVolume.unitOfMeasure = (VolumeUnitOfMeasure)Enum.Parse(typeof(VolumeUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        default:
                            Debug.WriteLine(string.Format("PushComboBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                // Beverages needs VariationData, DisplayLength, DisplayWeight and DisplayVolume on
                // its item, like every other branch, because each case dereferences one of them
                // without a check.
                case "Beverages":
                    switch (cname)
                    {
                        case "ProductTypePractices":
                            ((Beverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.Parentage =
                               (BeveragesVariationDataParentage)Enum.Parse(typeof(BeveragesVariationDataParentage), cb.SelectedItem.ToString());
                            break;

                        case "VariationData_VariationTheme":
                            ((Beverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationTheme =
                                              (BeveragesVariationDataVariationTheme)
                                              Enum.Parse(typeof(BeveragesVariationDataVariationTheme), cb.SelectedItem.ToString());
                            ((Beverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationThemeSpecified = true;
                            break;
                        case "DisplayLength_unitOfMeasure":
                            ((Beverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayLength.unitOfMeasure = (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayWeight_unitOfMeasure":
                            ((Beverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayWeight.unitOfMeasure = (WeightUnitOfMeasure)Enum.Parse(typeof(WeightUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayVolume_unitOfMeasure":
                            ((Beverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayVolume.unitOfMeasure = (VolumeUnitOfMeasure)Enum.Parse(typeof(VolumeUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        default:
                            Debug.WriteLine(string.Format("PushComboBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                case "HardLiquor":
                    switch (cname)
                    {
                        case "ProductTypePractices":
                            ((HardLiquor)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.Parentage =
                               (HardLiquorVariationDataParentage)Enum.Parse(typeof(HardLiquorVariationDataParentage), cb.SelectedItem.ToString());
                            break;

                        case "VariationData_VariationTheme":
                            ((HardLiquor)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationTheme =
                                              (HardLiquorVariationDataVariationTheme)
                                              Enum.Parse(typeof(HardLiquorVariationDataVariationTheme), cb.SelectedItem.ToString());
                            ((HardLiquor)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationThemeSpecified = true;
                            break;
                        case "DisplayLength_unitOfMeasure":
                            ((HardLiquor)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayLength.unitOfMeasure = (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayWeight_unitOfMeasure":
                            ((HardLiquor)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayWeight.unitOfMeasure = (WeightUnitOfMeasure)Enum.Parse(typeof(WeightUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayVolume_unitOfMeasure":
                            ((HardLiquor)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayVolume.unitOfMeasure = (VolumeUnitOfMeasure)Enum.Parse(typeof(VolumeUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        default:
                            Debug.WriteLine(string.Format("PushComboBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                // AlcoholicBeverages also needs a non-null AlcoholContent object on the item for
                // the sixth case below.
                case "AlcoholicBeverages":
                    switch (cname)
                    {
                        case "ProductTypePractices":
                            ((AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.Parentage =
                               (AlcoholicBeveragesVariationDataParentage)Enum.Parse(typeof(AlcoholicBeveragesVariationDataParentage), cb.SelectedItem.ToString());
                            break;

                        case "VariationData_VariationTheme":
                            ((AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationTheme =
                                              (AlcoholicBeveragesVariationDataVariationTheme)
                                              Enum.Parse(typeof(AlcoholicBeveragesVariationDataVariationTheme), cb.SelectedItem.ToString());
                            ((AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationThemeSpecified = true;
                            break;
                        case "DisplayLength_unitOfMeasure":
                            ((AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayLength.unitOfMeasure = (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayWeight_unitOfMeasure":
                            ((AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayWeight.unitOfMeasure = (WeightUnitOfMeasure)Enum.Parse(typeof(WeightUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayVolume_unitOfMeasure":
                            ((AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayVolume.unitOfMeasure = (VolumeUnitOfMeasure)Enum.Parse(typeof(VolumeUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        // Only AlcoholicBeverages and Wine have an alcohol-content unit, and each
                        // uses its own enum type.
                        case "AlcoholContent_unitOfMeasure":
                            ((AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).AlcoholContent.unitOfMeasure = (AlcoholicBeveragesAlcoholContentUnitOfMeasure)Enum.Parse(typeof(AlcoholicBeveragesAlcoholContentUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        default:
                            Debug.WriteLine(string.Format("PushComboBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                // Wine matches AlcoholicBeverages case for case, with Wine-named enum types for
                // Parentage, VariationTheme and the alcohol-content unit.
                case "Wine":
                    switch (cname)
                    {
                        case "ProductTypePractices":
                            ((Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.Parentage =
                               (WineVariationDataParentage)Enum.Parse(typeof(WineVariationDataParentage), cb.SelectedItem.ToString());
                            break;

                        case "VariationData_VariationTheme":
                            ((Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationTheme =
                                              (WineVariationDataVariationTheme)
                                              Enum.Parse(typeof(WineVariationDataVariationTheme), cb.SelectedItem.ToString());
                            ((Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).VariationData.VariationThemeSpecified = true;
                            break;
                        case "DisplayLength_unitOfMeasure":
                            ((Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayLength.unitOfMeasure = (LengthUnitOfMeasure)Enum.Parse(typeof(LengthUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayWeight_unitOfMeasure":
                            ((Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayWeight.unitOfMeasure = (WeightUnitOfMeasure)Enum.Parse(typeof(WeightUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        case "DisplayVolume_unitOfMeasure":
                            ((Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).DisplayVolume.unitOfMeasure = (VolumeUnitOfMeasure)Enum.Parse(typeof(VolumeUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        // For Wine, the unit set here and the number parsed by the AlcoholContent
                        // case of PushTextBoxValue land on the same AlcoholContent object. That
                        // object must exist before either control changes.
                        case "AlcoholContent_unitOfMeasure":
                            ((Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item).AlcoholContent.unitOfMeasure = (WineAlcoholContentUnitOfMeasure)Enum.Parse(typeof(WineAlcoholContentUnitOfMeasure), cb.SelectedItem.ToString());
                            break;
                        default:
                            Debug.WriteLine(string.Format("PushComboBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                // The Debug messages only go to attached listeners. The method still returns true
                // when nothing matched.
                default:
                    // Any AmazonSubCategory outside the six names reaches this branch.
                    // cb.Parent.Name has already been read before the switch, so a combo without a
                    // parent throws even when the subcategory is unknown.
                    Debug.WriteLine(string.Format("PushComboBoxValue Category failed: {0}", AmazonClassSave.AmazonSubCategory));
                    break;
            }
            return true;
        }

        /// <summary>
        /// Eventhandler für Changed-Events, wird durchgereicht an das Property in <see cref="melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonClassSave"/>
        /// </summary>
        /// <param name="Wert">String-Wert aus der TextBox</param>
        /// <param name="Info">Property-Info zu der Klasse, muss übergeben weren, da Sender hier eine TextBox bzw. dessen Parent ist.</param>
        /// <param name="tb">direkt übergebene TextBox, als <see cref="Control"/></param>
        /// <returns>true</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PushTextBoxValue(string Wert, PropertyInfo Info, TextBox tb)
        {
            // Wert and Info are not read. The target property comes only from the text box name,
            // with its two-character prefix removed.
            string cname = tb.Name.Substring(2);
            // Plain text properties receive the trimmed text. Nutrition values,
            // ServingSizeDescription and TemperatureRating receive tb.Text unchanged, including
            // surrounding spaces.
            string strValue = tb.Text.Trim();
            // An unknown subcategory falls through without writing or logging anything.
            switch (AmazonClassSave.AmazonSubCategory)
            {
                // If AmazonSubCategory says Food but Item holds another class, the cast below
                // throws before the name is looked at, so no partial write happens for that call.
                case "Food":

                    // The item is cast once per call, so all cases in this branch write to the
                    // same object.
                    var F = (Food)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item;
                    // A text box named xxIngredients gives cname Ingredients, and the trimmed text
                    // is stored. A text box named xxNutritionalFactsGroup_Calcium gives
                    // NutritionalFactsGroup_Calcium, and the raw text is stored on the Calcium
                    // member.
                    switch (cname)
                    {
                        // Size, Flavor and PatternName live on VariationData, which must be
                        // non-null.
                        case "Size":
                            F.VariationData.Size = strValue;
                            break;
                        case "Flavor":
                            F.VariationData.Flavor = strValue;
                            break;
                        case "PatternName":
                            F.VariationData.PatternName = strValue;
                            break;
                        case "CountryProducedIn":
                            F.CountryProducedIn = strValue;
                            break;
                        case "RegionOfOrigin":
                            F.RegionOfOrigin = strValue;
                            break;
                        case "Prefecture":
                            F.Prefecture = strValue;
                            break;
                        case "ItemForm":
                            F.ItemForm = strValue;
                            break;
                        case "Ingredients":
                            F.Ingredients = strValue;
                            break;
                        // NutritionalFacts is a plain string on the item, separate from the
                        // structured NutritionalFactsGroup below. The two are written by different
                        // cases, and neither updates the other.
                        case "NutritionalFacts":
                            F.NutritionalFacts = strValue;
                            break;
                        // CaffeineContent is kept as trimmed text without numeric parsing, unlike
                        // the Display values and ServingSize.
                        case "CaffeineContent":
                            F.CaffeineContent = strValue;
                            break;
                        case "Warnings":
                            F.Warnings = strValue;
                            break;
                        case "StorageInstructions":
                            F.StorageInstructions = strValue;
                            break;
                        case "Directions":
                            F.Directions = strValue;
                            break;
                        case "RecommendedServingInstructions":
                            F.RecommendedServingInstructions = strValue;
                            break;
                        case "Occasion":
                            F.Occasion = strValue;
                            break;
                        case "AgeRangeDescription":
                            F.AgeRangeDescription = strValue;
                            break;
                        case "ItemPackageQuantity":
                            F.ItemPackageQuantity = strValue;
                            break;
                        case "NumberOfItems":
                            F.NumberOfItems = strValue;
                            break;
                        // decimal.TryParse uses the current culture, so "1,5" and "1.5" mean
                        // different things depending on it. Empty or non-numeric text is not
                        // stored.
                        case "DisplayLength_Value":
                            // decimal.TryParse(string, out) uses NumberStyles.Number, so
                            // surrounding spaces and thousands separators are accepted even though
                            // tb.Text is not trimmed. Under en-US, 1,250.5 gives 1250.5 and 1,5
                            // gives 15. Under de-DE, 1.5 gives 15 and 1,5 gives 1.5.
                            if (decimal.TryParse(tb.Text, out decimal fDisplayLength))
                                F.DisplayLength.Value = fDisplayLength;
                            break;
                        case "DisplayVolume_Value":
                            // A number beyond the decimal range makes TryParse return false, so it
                            // is dropped like non-numeric text and the previous DisplayVolume
                            // value stays in place.
                            if (decimal.TryParse(tb.Text, out decimal fDisplayVolume))
                                F.DisplayVolume.Value = fDisplayVolume;
                            break;
                        case "DisplayWeight_Value":
                            if (decimal.TryParse(tb.Text, out decimal fDisplayWeight))
                                F.DisplayWeight.Value = fDisplayWeight;
                            break;
                        // These list properties are filled from the text box by
                        // AmazonClassSave.GetArray. The value replaces the whole array rather than
                        // appending to it.
                        case "KosherCertification":
                            F.KosherCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "OrganicCertification":
                            F.OrganicCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "TokuhoCertification":
                            F.TokuhoCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "ItemSpecialty":
                            F.ItemSpecialty = AmazonClassSave.GetArray(tb);
                            break;
                        case "AwardsWon":
                            F.AwardsWon = AmazonClassSave.GetArray(tb);
                            break;

                        // Each nutrition member (Calcium and the others) must already be
                        // instantiated inside NutritionalFactsGroup; the text is stored as its
                        // string Value.
                        case "NutritionalFactsGroup_Calcium":
                            // Text is stored verbatim. An entry of 12,5 stays the string 12,5, and
                            // an entry of 12 mg stays 12 mg; neither is checked for being a
                            // number.
                            F.NutritionalFactsGroup.Calcium.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Cholesterol":
                            F.NutritionalFactsGroup.Cholesterol.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_DietaryFiber":
                            F.NutritionalFactsGroup.DietaryFiber.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_EnergyContent":
                            F.NutritionalFactsGroup.EnergyContent.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_EnergyContentFromFat":
                            F.NutritionalFactsGroup.EnergyContentFromFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_InsolubleFiber":
                            F.NutritionalFactsGroup.InsolubleFiber.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Iron":
                            F.NutritionalFactsGroup.Iron.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_MonounsaturatedFat":
                            F.NutritionalFactsGroup.MonounsaturatedFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_OtherCarbohydrate":
                            F.NutritionalFactsGroup.OtherCarbohydrate.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Phosphorus":
                            F.NutritionalFactsGroup.Phosphorus.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_PolyunsaturatedFat":
                            F.NutritionalFactsGroup.PolyunsaturatedFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Potassium":
                            F.NutritionalFactsGroup.Potassium.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Protein":
                            F.NutritionalFactsGroup.Protein.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_SaturatedFat":
                            F.NutritionalFactsGroup.SaturatedFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_ServingSize":
                            // ServingSize is the one nutrition member stored as a decimal. It
                            // follows the same culture rules; empty input is not stored.
                            if (decimal.TryParse(tb.Text, out decimal fServingSize))
                                F.NutritionalFactsGroup.ServingSize.Value = fServingSize;
                            // Unlike the Value strings around it, ServingSize keeps its previous
                            // number when the box is cleared, because an empty string fails
                            // TryParse.
                            break;
                        case "NutritionalFactsGroup_ServingSizeDescription":
                            F.NutritionalFactsGroup.ServingSizeDescription = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Sodium":
                            F.NutritionalFactsGroup.Sodium.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_SolubleFiber":
                            F.NutritionalFactsGroup.SolubleFiber.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_SpecialIngredients":
                            F.NutritionalFactsGroup.SpecialIngredients = AmazonClassSave.GetArray(tb);
                            break;
                        case "NutritionalFactsGroup_SugarAlcohol":
                            F.NutritionalFactsGroup.SugarAlcohol.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Sugars":
                            F.NutritionalFactsGroup.Sugars.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TemperatureRating":
                            F.NutritionalFactsGroup.TemperatureRating = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Thiamin":
                            F.NutritionalFactsGroup.Thiamin.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TotalCarbohydrate":
                            F.NutritionalFactsGroup.TotalCarbohydrate.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TotalFat":
                            F.NutritionalFactsGroup.TotalFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TransFat":
                            F.NutritionalFactsGroup.TransFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_VitaminA":
                            F.NutritionalFactsGroup.VitaminA.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_VitaminC":
                            F.NutritionalFactsGroup.VitaminC.Value = tb.Text;
                            break;
                        // This control name maps to the item's own UnitCount, not to a member of
                        // NutritionalFactsGroup.
                        case "NutritionalFactsGroup_UnitCount":
                            F.UnitCount.Value = tb.Text;
                            break;
                        default:
                            // The message shows the stripped text box name, so a miss on a box
                            // named xxFoo logs Foo with the subcategory Food.
                            Debug.WriteLine(string.Format("PushTextBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                case "HouseholdSupplies":

                    // Unlike the other subcategories, HouseholdSupplies picks the property by the
                    // name of the enclosing group box, minus its first two characters, instead of
                    // the text box's own name.
                    var H = (HouseholdSupplies)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item;
                    // GetParentGroupBox must return a control with a name of at least two
                    // characters, or this throws.
                    string parent = AmazonClassSave.GetParentGroupBox(tb).Name.Substring(2);
                    // A text box named xxValue inside a group box named yyIngredients writes
                    // H.Ingredients, because only the group box name is compared. Two text boxes
                    // inside the same group box therefore write the same property.
                    switch (parent)
                    {
                        case "Size":
                            H.VariationData.Size = strValue;
                            break;
                        case "Flavor":
                            H.VariationData.Flavor = strValue;
                            break;
                        case "PatternName":
                            H.VariationData.PatternName = strValue;
                            break;
                        case "CountryProducedIn":
                            H.CountryProducedIn = strValue;
                            break;
                        case "RegionOfOrigin":
                            H.RegionOfOrigin = strValue;
                            break;
                        case "Prefecture":
                            H.Prefecture = strValue;
                            break;
                        case "ItemForm":
                            H.ItemForm = strValue;
                            break;
                        case "Ingredients":
                            H.Ingredients = strValue;
                            break;
                        case "NutritionalFacts":
                            H.NutritionalFacts = strValue;
                            break;
                        case "CaffeineContent":
                            H.CaffeineContent = strValue;
                            break;
                        case "Warnings":
                            H.Warnings = strValue;
                            break;
                        case "StorageInstructions":
                            H.StorageInstructions = strValue;
                            break;
                        case "Directions":
                            H.Directions = strValue;
                            break;
                        case "Occasion":
                            H.Occasion = strValue;
                            break;
                        case "AgeRangeDescription":
                            H.AgeRangeDescription = strValue;
                            break;
                        case "ItemPackageQuantity":
                            H.ItemPackageQuantity = strValue;
                            break;
                        case "NumberOfItems":
                            H.NumberOfItems = strValue;
                            break;
                        // GetArray still receives the text box itself, not the group box, even
                        // though the group box name chose this case.
                        case "KosherCertification":
                            H.KosherCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "OrganicCertification":
                            H.OrganicCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "TokuhoCertification":
                            H.TokuhoCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "ItemSpecialty":
                            H.ItemSpecialty = AmazonClassSave.GetArray(tb);
                            break;
                        case "AwardsWon":
                            H.AwardsWon = AmazonClassSave.GetArray(tb);
                            break;
                        case "DisplayLength_Value":
                            if (decimal.TryParse(tb.Text, out decimal hDisplayLength))
                                H.DisplayLength.Value = hDisplayLength;
                            break;
                        case "DisplayVolume_Value":
                            if (decimal.TryParse(tb.Text, out decimal hDisplayVolume))
                                H.DisplayVolume.Value = hDisplayVolume;
                            break;
                        case "DisplayWeight_Value":
                            if (decimal.TryParse(tb.Text, out decimal hDisplayWeight))
                                H.DisplayWeight.Value = hDisplayWeight;
                            break;
                        // For these nutrition cases the enclosing group box must carry the member
                        // segment, for example yyNutritionalFactsGroup_Calcium. A group box named
                        // yyNutritionalFactsGroup matches no case and is logged.
                        case "NutritionalFactsGroup_Calcium":
                            H.NutritionalFactsGroup.Calcium.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Cholesterol":
                            H.NutritionalFactsGroup.Cholesterol.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_DietaryFiber":
                            H.NutritionalFactsGroup.DietaryFiber.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_EnergyContent":
                            H.NutritionalFactsGroup.EnergyContent.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_EnergyContentFromFat":
                            H.NutritionalFactsGroup.EnergyContentFromFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_InsolubleFiber":
                            H.NutritionalFactsGroup.InsolubleFiber.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Iron":
                            H.NutritionalFactsGroup.Iron.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_MonounsaturatedFat":
                            H.NutritionalFactsGroup.MonounsaturatedFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_OtherCarbohydrate":
                            H.NutritionalFactsGroup.OtherCarbohydrate.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Phosphorus":
                            H.NutritionalFactsGroup.Phosphorus.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_PolyunsaturatedFat":
                            H.NutritionalFactsGroup.PolyunsaturatedFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Potassium":
                            H.NutritionalFactsGroup.Potassium.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Protein":
                            H.NutritionalFactsGroup.Protein.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_SaturatedFat":
                            H.NutritionalFactsGroup.SaturatedFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_ServingSize":
                            if (decimal.TryParse(tb.Text, out decimal hServingSize))
                                H.NutritionalFactsGroup.ServingSize.Value = hServingSize;
                            break;
                        case "NutritionalFactsGroup_ServingSizeDescription":
                            H.NutritionalFactsGroup.ServingSizeDescription = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Sodium":
                            H.NutritionalFactsGroup.Sodium.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_SolubleFiber":
                            H.NutritionalFactsGroup.SolubleFiber.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_SpecialIngredients":
                            H.NutritionalFactsGroup.SpecialIngredients = AmazonClassSave.GetArray(tb);
                            break;
                        case "NutritionalFactsGroup_SugarAlcohol":
                            H.NutritionalFactsGroup.SugarAlcohol.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Sugars":
                            H.NutritionalFactsGroup.Sugars.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TemperatureRating":
                            H.NutritionalFactsGroup.TemperatureRating = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Thiamin":
                            H.NutritionalFactsGroup.Thiamin.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TotalCarbohydrate":
                            H.NutritionalFactsGroup.TotalCarbohydrate.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TotalFat":
                            H.NutritionalFactsGroup.TotalFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TransFat":
                            H.NutritionalFactsGroup.TransFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_VitaminA":
                            H.NutritionalFactsGroup.VitaminA.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_VitaminC":
                            H.NutritionalFactsGroup.VitaminC.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_UnitCount":
                            H.UnitCount.Value = tb.Text;
                            break;
                        // ContainerMaterialType and ContainerVolume appear in the
                        // HouseholdSupplies and Beverages branches. Cuisine and
                        // UseByRecommendation also appear for the three alcoholic subcategories,
                        // each stored as trimmed text.
                        case "ContainerMaterialType":
                            H.ContainerMaterialType = strValue;
                            break;
                        case "ContainerVolume":
                            H.ContainerVolume = strValue;
                            break;
                        case "Cuisine":
                            H.Cuisine = strValue;
                            break;
                        case "UseByRecommendation":
                            H.UseByRecommendation = strValue;
                            break;
                        // The logged name is the text box name, although this branch matched on
                        // the parent group-box name.
                        default:
                            Debug.WriteLine(string.Format("PushTextBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                // Beverages returns to matching on the text box's own stripped name, like Food.
                case "Beverages":
                    var Bev = (Beverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item;
                    switch (cname)
                    {
                        case "Size":
                            Bev.VariationData.Size = strValue;
                            break;
                        case "Flavor":
                            Bev.VariationData.Flavor = strValue;
                            break;
                        case "PatternName":
                            Bev.VariationData.PatternName = strValue;
                            break;
                        case "CountryProducedIn":
                            Bev.CountryProducedIn = strValue;
                            break;
                        case "RegionOfOrigin":
                            Bev.RegionOfOrigin = strValue;
                            break;
                        case "Prefecture":
                            Bev.Prefecture = strValue;
                            break;
                        case "ItemForm":
                            Bev.ItemForm = strValue;
                            break;
                        case "Ingredients":
                            Bev.Ingredients = strValue;
                            break;
                        case "NutritionalFacts":
                            Bev.NutritionalFacts = strValue;
                            break;
                        // BodyDescription and TasteDescription are stored for Beverages and the
                        // three alcoholic subcategories. The Food and HouseholdSupplies branches
                        // have no such cases.
                        case "BodyDescription":
                            Bev.BodyDescription = strValue;
                            break;
                        case "TasteDescription":
                            Bev.TasteDescription = strValue;
                            break;
                        case "CaffeineContent":
                            Bev.CaffeineContent = strValue;
                            break;
                        case "Warnings":
                            Bev.Warnings = strValue;
                            break;
                        case "StorageInstructions":
                            Bev.StorageInstructions = strValue;
                            break;
                        case "Directions":
                            Bev.Directions = strValue;
                            break;
                        case "RecommendedServingInstructions":
                            Bev.RecommendedServingInstructions = strValue;
                            break;
                        case "Occasion":
                            Bev.Occasion = strValue;
                            break;
                        case "AgeRangeDescription":
                            Bev.AgeRangeDescription = strValue;
                            break;
                        case "ItemPackageQuantity":
                            Bev.ItemPackageQuantity = strValue;
                            break;
                        case "NumberOfItems":
                            Bev.NumberOfItems = strValue;
                            break;
                        case "ContainerMaterialType":
                            Bev.ContainerMaterialType = strValue;
                            break;
                        case "ContainerVolume":
                            Bev.ContainerVolume = strValue;
                            break;
                        case "Cuisine":
                            Bev.Cuisine = strValue;
                            break;
                        case "UseByRecommendation":
                            Bev.UseByRecommendation = strValue;
                            break;
                        case "KosherCertification":
                            Bev.KosherCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "OrganicCertification":
                            Bev.OrganicCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "TokuhoCertification":
                            Bev.TokuhoCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "ItemSpecialty":
                            Bev.ItemSpecialty = AmazonClassSave.GetArray(tb);
                            break;
                        case "AwardsWon":
                            Bev.AwardsWon = AmazonClassSave.GetArray(tb);
                            break;
                        case "DisplayLength_Value":
                            if (decimal.TryParse(tb.Text, out decimal bevDisplayLength))
                                Bev.DisplayLength.Value = bevDisplayLength;
                            break;
                        case "DisplayVolume_Value":
                            if (decimal.TryParse(tb.Text, out decimal bevDisplayVolume))
                                Bev.DisplayVolume.Value = bevDisplayVolume;
                            break;
                        case "DisplayWeight_Value":
                            if (decimal.TryParse(tb.Text, out decimal bevDisplayWeight))
                                Bev.DisplayWeight.Value = bevDisplayWeight;
                            break;
                        case "NutritionalFactsGroup_Calcium":
                            Bev.NutritionalFactsGroup.Calcium.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Cholesterol":
                            Bev.NutritionalFactsGroup.Cholesterol.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_DietaryFiber":
                            Bev.NutritionalFactsGroup.DietaryFiber.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_EnergyContent":
                            Bev.NutritionalFactsGroup.EnergyContent.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_EnergyContentFromFat":
                            Bev.NutritionalFactsGroup.EnergyContentFromFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_InsolubleFiber":
                            Bev.NutritionalFactsGroup.InsolubleFiber.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Iron":
                            Bev.NutritionalFactsGroup.Iron.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_MonounsaturatedFat":
                            Bev.NutritionalFactsGroup.MonounsaturatedFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_OtherCarbohydrate":
                            Bev.NutritionalFactsGroup.OtherCarbohydrate.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Phosphorus":
                            Bev.NutritionalFactsGroup.Phosphorus.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_PolyunsaturatedFat":
                            Bev.NutritionalFactsGroup.PolyunsaturatedFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Potassium":
                            Bev.NutritionalFactsGroup.Potassium.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Protein":
                            Bev.NutritionalFactsGroup.Protein.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_SaturatedFat":
                            Bev.NutritionalFactsGroup.SaturatedFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_ServingSize":
                            if (decimal.TryParse(tb.Text, out decimal bevServingSize))
                                Bev.NutritionalFactsGroup.ServingSize.Value = bevServingSize;
                            break;
                        case "NutritionalFactsGroup_ServingSizeDescription":
                            Bev.NutritionalFactsGroup.ServingSizeDescription = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Sodium":
                            Bev.NutritionalFactsGroup.Sodium.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_SolubleFiber":
                            Bev.NutritionalFactsGroup.SolubleFiber.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_SpecialIngredients":
                            Bev.NutritionalFactsGroup.SpecialIngredients = AmazonClassSave.GetArray(tb);
                            break;
                        case "NutritionalFactsGroup_SugarAlcohol":
                            Bev.NutritionalFactsGroup.SugarAlcohol.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Sugars":
                            Bev.NutritionalFactsGroup.Sugars.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TemperatureRating":
                            Bev.NutritionalFactsGroup.TemperatureRating = tb.Text;
                            break;
                        case "NutritionalFactsGroup_Thiamin":
                            Bev.NutritionalFactsGroup.Thiamin.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TotalCarbohydrate":
                            Bev.NutritionalFactsGroup.TotalCarbohydrate.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TotalFat":
                            Bev.NutritionalFactsGroup.TotalFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_TransFat":
                            Bev.NutritionalFactsGroup.TransFat.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_VitaminA":
                            Bev.NutritionalFactsGroup.VitaminA.Value = tb.Text;
                            break;
                        case "NutritionalFactsGroup_VitaminC":
                            Bev.NutritionalFactsGroup.VitaminC.Value = tb.Text;
                            break;
                        // The inner checks compare the full, still-prefixed tb.Name, so they only
                        // take effect when the name equals those strings exactly.
                        case "NutritionalFactsGroup_UnitCount":
                            if (tb.Name == "NutritionalFactsGroup_UnitCount_Value") Bev.UnitCount.Value = tb.Text;
                            // When this check does match, the unit arrives as free text in
                            // UnitCount.unitOfMeasure, without the enum parsing that
                            // PushComboBoxValue applies to the Display units.
                            if (tb.Name == "NutritionalFactsGroup_UnitCount_Type") Bev.UnitCount.unitOfMeasure = tb.Text;
                            break;
                        default:
                            Debug.WriteLine(string.Format("PushTextBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                // HardLiquor and the branches below handle only UnitCount from the nutrition
                // group; other nutrition fields are logged as unmatched.
                case "HardLiquor":
                    var HL = (HardLiquor)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item;
                    switch (cname)
                    {
                        case "Size":
                            HL.VariationData.Size = strValue;
                            break;
                        case "Flavor":
                            HL.VariationData.Flavor = strValue;
                            break;
                        case "PatternName":
                            HL.VariationData.PatternName = strValue;
                            break;
                        case "CountryProducedIn":
                            HL.CountryProducedIn = strValue;
                            break;
                        case "RegionOfOrigin":
                            HL.RegionOfOrigin = strValue;
                            break;
                        case "Prefecture":
                            HL.Prefecture = strValue;
                            break;
                        case "ItemForm":
                            HL.ItemForm = strValue;
                            break;
                        case "Ingredients":
                            HL.Ingredients = strValue;
                            break;
                        case "NutritionalFacts":
                            HL.NutritionalFacts = strValue;
                            break;
                        case "BodyDescription":
                            HL.BodyDescription = strValue;
                            break;
                        case "TasteDescription":
                            HL.TasteDescription = strValue;
                            break;
                        case "CaffeineContent":
                            HL.CaffeineContent = strValue;
                            break;
                        case "Warnings":
                            HL.Warnings = strValue;
                            break;
                        case "StorageInstructions":
                            HL.StorageInstructions = strValue;
                            break;
                        case "Directions":
                            HL.Directions = strValue;
                            break;
                        case "RecommendedServingInstructions":
                            HL.RecommendedServingInstructions = strValue;
                            break;
                        case "Occasion":
                            HL.Occasion = strValue;
                            break;
                        case "AgeRangeDescription":
                            HL.AgeRangeDescription = strValue;
                            break;
                        case "ItemPackageQuantity":
                            HL.ItemPackageQuantity = strValue;
                            break;
                        case "NumberOfItems":
                            HL.NumberOfItems = strValue;
                            break;
                        // HardLiquor and Wine have ContainerType, while HouseholdSupplies and
                        // Beverages use ContainerMaterialType and ContainerVolume.
                        case "ContainerType":
                            HL.ContainerType = strValue;
                            break;
                        case "Cuisine":
                            HL.Cuisine = strValue;
                            break;
                        case "UseByRecommendation":
                            HL.UseByRecommendation = strValue;
                            break;
                        case "KosherCertification":
                            HL.KosherCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "OrganicCertification":
                            HL.OrganicCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "TokuhoCertification":
                            HL.TokuhoCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "ItemSpecialty":
                            HL.ItemSpecialty = AmazonClassSave.GetArray(tb);
                            break;
                        case "AwardsWon":
                            HL.AwardsWon = AmazonClassSave.GetArray(tb);
                            break;
                        case "DisplayLength_Value":
                            if (decimal.TryParse(tb.Text, out decimal hlDisplayLength))
                                HL.DisplayLength.Value = hlDisplayLength;
                            break;
                        case "DisplayVolume_Value":
                            if (decimal.TryParse(tb.Text, out decimal hlDisplayVolume))
                                HL.DisplayVolume.Value = hlDisplayVolume;
                            break;
                        case "DisplayWeight_Value":
                            if (decimal.TryParse(tb.Text, out decimal hlDisplayWeight))
                                HL.DisplayWeight.Value = hlDisplayWeight;
                            break;
                        case "NutritionalFactsGroup_UnitCount":
                            HL.UnitCount.Value = tb.Text;
                            break;
                        default:
                            Debug.WriteLine(string.Format("PushTextBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                case "AlcoholicBeverages":
                    var A = (AlcoholicBeverages)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item;
                    switch (cname)
                    {
                        case "Size":
                            A.VariationData.Size = strValue;
                            break;
                        case "Flavor":
                            A.VariationData.Flavor = strValue;
                            break;
                        case "PatternName":
                            A.VariationData.PatternName = strValue;
                            break;
                        case "CountryProducedIn":
                            A.CountryProducedIn = strValue;
                            break;
                        case "RegionOfOrigin":
                            A.RegionOfOrigin = strValue;
                            break;
                        case "Prefecture":
                            A.Prefecture = strValue;
                            break;
                        case "ItemForm":
                            A.ItemForm = strValue;
                            break;
                        case "Ingredients":
                            A.Ingredients = strValue;
                            break;
                        case "NutritionalFacts":
                            A.NutritionalFacts = strValue;
                            break;
                        // VarietalComposition and Vintage exist only for AlcoholicBeverages and
                        // Wine.
                        case "VarietalComposition":
                            A.VarietalComposition = strValue;
                            break;
                        // Vintage is stored as trimmed text like the other descriptive fields. No
                        // year parsing or range check takes place.
                        case "Vintage":
                            A.Vintage = strValue;
                            break;
                        case "BodyDescription":
                            A.BodyDescription = strValue;
                            break;
                        case "TasteDescription":
                            A.TasteDescription = strValue;
                            break;
                        case "CaffeineContent":
                            A.CaffeineContent = strValue;
                            break;
                        case "Warnings":
                            A.Warnings = strValue;
                            break;
                        case "StorageInstructions":
                            A.StorageInstructions = strValue;
                            break;
                        case "Directions":
                            A.Directions = strValue;
                            break;
                        case "RecommendedServingInstructions":
                            A.RecommendedServingInstructions = strValue;
                            break;
                        case "Occasion":
                            A.Occasion = strValue;
                            break;
                        case "AgeRangeDescription":
                            A.AgeRangeDescription = strValue;
                            break;
                        case "ItemPackageQuantity":
                            A.ItemPackageQuantity = strValue;
                            break;
                        case "NumberOfItems":
                            A.NumberOfItems = strValue;
                            break;
                        case "Cuisine":
                            A.Cuisine = strValue;
                            break;
                        case "UseByRecommendation":
                            A.UseByRecommendation = strValue;
                            break;
                        // AlcoholicBeverages and Wine have no TokuhoCertification case, so that
                        // name is logged as unmatched.
                        case "KosherCertification":
                            A.KosherCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "OrganicCertification":
                            A.OrganicCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "ItemSpecialty":
                            A.ItemSpecialty = AmazonClassSave.GetArray(tb);
                            break;
                        case "AwardsWon":
                            A.AwardsWon = AmazonClassSave.GetArray(tb);
                            break;
                        case "DisplayLength_Value":
                            if (decimal.TryParse(tb.Text, out decimal aDisplayLength))
                                A.DisplayLength.Value = aDisplayLength;
                            break;
                        case "DisplayVolume_Value":
                            if (decimal.TryParse(tb.Text, out decimal aDisplayVolume))
                                A.DisplayVolume.Value = aDisplayVolume;
                            break;
                        case "DisplayWeight_Value":
                            if (decimal.TryParse(tb.Text, out decimal aDisplayWeight))
                                A.DisplayWeight.Value = aDisplayWeight;
                            break;
                        case "NutritionalFactsGroup_UnitCount":
                            A.UnitCount.Value = tb.Text;
                            break;
                        default:
                            Debug.WriteLine(string.Format("PushTextBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
                // Wine is the one branch with an AlcoholContent text case. It also shares
                // ContainerType with HardLiquor and VarietalComposition and Vintage with
                // AlcoholicBeverages.
                case "Wine":
                    var W = (Wine)((FoodAndBeverages)AmazonClassSave.AmazonClass).ProductType.Item;
                    switch (cname)
                    {
                        case "Size":
                            W.VariationData.Size = strValue;
                            break;
                        case "Flavor":
                            W.VariationData.Flavor = strValue;
                            break;
                        case "PatternName":
                            W.VariationData.PatternName = strValue;
                            break;
                        case "CountryProducedIn":
                            W.CountryProducedIn = strValue;
                            break;
                        case "RegionOfOrigin":
                            W.RegionOfOrigin = strValue;
                            break;
                        case "Prefecture":
                            W.Prefecture = strValue;
                            break;
                        case "ItemForm":
                            W.ItemForm = strValue;
                            break;
                        case "Ingredients":
                            W.Ingredients = strValue;
                            break;
                        case "NutritionalFacts":
                            W.NutritionalFacts = strValue;
                            break;
                        case "VarietalComposition":
                            W.VarietalComposition = strValue;
                            break;
                        case "Vintage":
                            W.Vintage = strValue;
                            break;
                        case "BodyDescription":
                            W.BodyDescription = strValue;
                            break;
                        case "TasteDescription":
                            W.TasteDescription = strValue;
                            break;
                        // The trimmed text goes through cylatroLocalizer.LocalizeString before
                        // parsing. decimal.TryParse still uses the current culture; empty or
                        // non-numeric results are not stored. AlcoholContent must be non-null.
                        case "AlcoholContent":
                            // Only here does text pass through cylatroLocalizer.LocalizeString
                            // before parsing. The Display values in the same branch are parsed
                            // straight from tb.Text.
                            if (decimal.TryParse(cylatroLocalizer.LocalizeString(strValue), out decimal wAlcoholContent))
                                W.AlcoholContent.Value = wAlcoholContent;
                            break;
                        case "CaffeineContent":
                            W.CaffeineContent = strValue;
                            break;
                        case "Warnings":
                            W.Warnings = strValue;
                            break;
                        case "StorageInstructions":
                            W.StorageInstructions = strValue;
                            break;
                        case "Directions":
                            W.Directions = strValue;
                            break;
                        case "RecommendedServingInstructions":
                            W.RecommendedServingInstructions = strValue;
                            break;
                        case "Occasion":
                            W.Occasion = strValue;
                            break;
                        case "AgeRangeDescription":
                            W.AgeRangeDescription = strValue;
                            break;
                        case "ItemPackageQuantity":
                            W.ItemPackageQuantity = strValue;
                            break;
                        case "NumberOfItems":
                            W.NumberOfItems = strValue;
                            break;
                        case "ContainerType":
                            W.ContainerType = strValue;
                            break;
                        case "Cuisine":
                            W.Cuisine = strValue;
                            break;
                        case "UseByRecommendation":
                            W.UseByRecommendation = strValue;
                            break;
                        case "KosherCertification":
                            W.KosherCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "OrganicCertification":
                            W.OrganicCertification = AmazonClassSave.GetArray(tb);
                            break;
                        case "ItemSpecialty":
                            W.ItemSpecialty = AmazonClassSave.GetArray(tb);
                            break;
                        case "AwardsWon":
                            W.AwardsWon = AmazonClassSave.GetArray(tb);
                            break;
                        case "DisplayLength_Value":
                            if (decimal.TryParse(tb.Text, out decimal wDisplayLength))
                                W.DisplayLength.Value = wDisplayLength;
                            break;
                        case "DisplayVolume_Value":
                            if (decimal.TryParse(tb.Text, out decimal wDisplayVolume))
                                W.DisplayVolume.Value = wDisplayVolume;
                            break;
                        case "DisplayWeight_Value":
                            if (decimal.TryParse(tb.Text, out decimal wDisplayWeight))
                                W.DisplayWeight.Value = wDisplayWeight;
                            break;
                        case "NutritionalFactsGroup_UnitCount":
                            W.UnitCount.Value = tb.Text;
                            break;
                        default:
                            // Like every default in this method, this logs and breaks. Control
                            // reaches the final return with the item unchanged for that name.
                            Debug.WriteLine(string.Format("PushTextBoxValue \"{0}\" failed, no matching case found for \"{1}\"", cname, AmazonClassSave.AmazonSubCategory));
                            break;
                    }
                    break;
            }
            // Always returns true; failed matches are only visible in the Debug output.
            return true;
        }
    }
}
