/*
 * Copies a checkbox's checked state into a product object that is later written to a feed,
 * choosing the target property from three shared static values and the control's name.
 * PushCheckBoxValue strips two leading characters from the sender's Name, switches on
 * AmazonCategory, usually on AmazonSubCategory, and then on the stripped name. It casts
 * AmazonClass, and often its ProductType.Item, to the concrete type for that branch. Most matched
 * cases write the bool and set the matching ...Specified flag to true. The shared object and both
 * category strings must be set up before any checkbox event arrives.
 */
using melveFen.Classes.plattformen.AmazonFeeds.Products.AutoAccessory;
using melveFen.Classes.plattformen.AmazonFeeds.Products.AutoAccessory.Helmet;
using melveFen.Classes.plattformen.AmazonFeeds.Products.AutoAccessory.ProtectiveGear;
using melveFen.Classes.plattformen.AmazonFeeds.Products.AutoAccessory.RidingApparel;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Beauty;
using melveFen.Classes.plattformen.AmazonFeeds.Products.CameraPhoto;
using melveFen.Classes.plattformen.AmazonFeeds.Products.ComputerElectronics;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Health;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Home;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Jewelry;
using melveFen.Classes.plattformen.AmazonFeeds.Products.LargeAppliances;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Lighting;
using melveFen.Classes.plattformen.AmazonFeeds.Products.MusicalInstruments;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Office;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Sports;
using melveFen.Classes.plattformen.AmazonFeeds.Products.SoftwareVideoGames;
using melveFen.Classes.plattformen.AmazonFeeds.Products.ToysBaby;
using melveFen.Classes.plattformen.AmazonFeeds.Products.Wireless;
using melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonControlGeneratorClasses;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public static partial class AmazonClassSave
    {
        /// <summary>
        /// Handles a checkbox event by writing CheckBox.Checked into the property of the shared
        /// AmazonClass object that the current category, subcategory and control name select.
        /// NoInlining stops the JIT from inlining this method into its callers. It returns true
        /// whenever it finishes without an exception. An unknown category, subcategory or control
        /// name matches no case and leaves the object untouched. A null category or subcategory
        /// string does the same, because a switch on a null string with no case null runs no
        /// section. Failed casts or null sub-objects throw instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PushCheckBoxValue(object sender, EventArgs e)
        {
            // A direct cast, so a sender that is not a CheckBox throws InvalidCastException. A
            // null sender casts to null and then throws NullReferenceException at the Name access
            // below. Only Checked and Name are read from the control.
            var menuItem = (CheckBox)sender;
            // Drops the first two characters of the control name, so a control named "abchbFear"
            // yields "chbFear", which is what the innermost switches compare against. A name of
            // exactly two characters yields an empty string that matches no case. A shorter name
            // makes Substring throw ArgumentOutOfRangeException. A control named plainly "chbFear"
            // would become "bFear" and match nothing.
            var strMethodeName = menuItem.Name.Substring(2);
            // Debug.WriteLine is compiled only when DEBUG is defined, so this trace and its string
            // formatting vanish from release builds. For a checked box named "abchbFear" it prints
            // "push: Checked ,methodeName: chbFear".
            Debug.WriteLine(string.Format("push: {0} ,methodeName: {1}", menuItem.Checked ? "Checked" : "Unchecked", strMethodeName));
            // AmazonCategory is a static member of this class and selects the branch by exact,
            // case-sensitive ordinal string match. Most keys are display-style names such as
            // "Camera & Photo", while some are compact names like "MusicalInstruments" or
            // "ToysBaby". AmazonClass is cast per branch, so its runtime type must fit the
            // category or the first cast throws InvalidCastException.
            switch (AmazonCategory) // Main-Panel
            {
                // These four categories are not mapped here. The original sender and e go
                // unchanged to the generator class for the category, and the stripped name
                // computed above is not passed along. Any value the generator call produces is not
                // used, and this method still returns true afterwards.
                case "Clothing, Accessories & Luggage":
                    ClothingAccessoiresGenerator.PushCheckBoxValue(sender, e);
                    break;
                // "Clothing" is a separate key from the longer clothing category above; only an
                // exact match of the whole string selects one or the other.
                case "Clothing":
                    ClothingGenerator.PushCheckBoxValue(sender, e);
                    break;
                // Food and gourmet products likewise go to their own generator classes with the
                // same sender and e.
                case "Food & Beverages":
                    FoodAndBeveragesGenerator.PushCheckBoxValue(sender, e);
                    break;
                case "Gourmet":
                    GourmetGenerator.PushCheckBoxValue(sender, e);
                    break;
                // Home products keep their subtype in ((Home)AmazonClass).ProductType.Item, so the
                // subcategory string decides which concrete type that Item is cast to. An Item of
                // another type throws InvalidCastException on the first cast. The same control
                // name can target different classes by subcategory. For example,
                // chbIsStainResistant is handled for BedAndBath, FurnitureAndDecor and
                // OutdoorLiving, but under Kitchen it matches no case and is ignored.
                case "Home":
                    // A subcategory string that is not one of the four listed, or is null, matches
                    // nothing, and the method reaches its return without writing.
                    switch (AmazonSubCategory)
                    {
                        // BedAndBath reacts only to the stain-resistance box; battery checkboxes
                        // arriving under this subcategory match no case and change nothing.
                        case "BedAndBath":
                            // Inside each subcategory the stripped control name picks the
                            // property; the case labels all start with the chb prefix that remains
                            // after the two-character strip.
                            switch (strMethodeName)
                            {
                                // Both the value and its Specified flag are written. The flag
                                // becomes true whether the box was checked or unchecked, so after
                                // any click the object holds an explicit true or false rather than
                                // an unset value. Unchecking writes IsStainResistant = false with
                                // IsStainResistantSpecified = true.
                                case "chbIsStainResistant":
                                    ((BedAndBath)((Home)AmazonClass).ProductType.Item).IsStainResistant = menuItem.Checked;
                                    ((BedAndBath)((Home)AmazonClass).ProductType.Item).IsStainResistantSpecified = true;
                                    // C# forbids falling through from one non-empty case section
                                    // to the next, so each section ends in break; this one leaves
                                    // only the innermost switch.
                                    break;
                            }
                            // Ends the subcategory switch; control then reaches the break that
                            // leaves the category switch and goes straight on to the return.
                            break;
                        // FurnitureAndDecor takes three boxes. The two battery boxes write through
                        // the Item's Battery object, which must already exist or the access throws
                        // NullReferenceException.
                        case "FurnitureAndDecor": //FurnitureAndDecor
                            switch (strMethodeName)
                            {
                                // Same field name as in BedAndBath but written to a
                                // FurnitureAndDecor Item; the cast, not the property name, decides
                                // which class receives the value.
                                case "chbIsStainResistant":
                                    ((FurnitureAndDecor)((Home)AmazonClass).ProductType.Item).IsStainResistant = menuItem.Checked;
                                    ((FurnitureAndDecor)((Home)AmazonClass).ProductType.Item).IsStainResistantSpecified = true;
                                    break;
                                // Included and required are independent flags on the same Battery
                                // object. Checking one never changes the other, so a product can
                                // be recorded with batteries required but not included.
                                case "chbAreBatteriesIncluded":
                                    ((FurnitureAndDecor)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((FurnitureAndDecor)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                // For a checked box the trace reads "push: Checked ,methodeName:
                                // chbAreBatteriesRequired". The result is AreBatteriesRequired =
                                // true and AreBatteriesRequiredSpecified = true on Item.Battery.
                                case "chbAreBatteriesRequired":
                                    ((FurnitureAndDecor)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((FurnitureAndDecor)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // Kitchen maps only the two battery boxes; the stain-resistance box is not
                        // handled for this type.
                        case "Kitchen": //Kitchen
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((Kitchen)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((Kitchen)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                // Unchecking here writes AreBatteriesRequired = false while
                                // leaving its Specified flag true, so the value is recorded as an
                                // explicit no.
                                case "chbAreBatteriesRequired":
                                    ((Kitchen)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((Kitchen)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // OutdoorLiving handles the same three boxes as FurnitureAndDecor against
                        // its own Item type. The two branches are identical apart from the cast.
                        case "OutdoorLiving": //OutdoorLiving
                            switch (strMethodeName)
                            {
                                // OutdoorLiving accepts the stain-resistance box as well, unlike
                                // Kitchen.
                                case "chbIsStainResistant":
                                    ((OutdoorLiving)((Home)AmazonClass).ProductType.Item).IsStainResistant = menuItem.Checked;
                                    ((OutdoorLiving)((Home)AmazonClass).ProductType.Item).IsStainResistantSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((OutdoorLiving)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((OutdoorLiving)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((OutdoorLiving)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((OutdoorLiving)((Home)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // Lighting works like Home: the subcategory picks the Item type, LightsAndFixtures
                // or LightingAccessories, and only the two battery boxes are mapped. Any other
                // control name falls through without effect.
                case "Lighting":
                    switch (AmazonSubCategory)
                    {
                        case "LightsAndFixtures": //LightsAndFixtures
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LightsAndFixtures)((Lighting)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LightsAndFixtures)((Lighting)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LightsAndFixtures)((Lighting)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LightsAndFixtures)((Lighting)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // LightingAccessories repeats the LightsAndFixtures mapping against its
                        // own type, so the same two control names drive the same two Battery
                        // flags.
                        case "LightingAccessories": //LightingAccessories
                            switch (strMethodeName)
                            {
                                // Cast to LightingAccessories; an Item created as
                                // LightsAndFixtures would throw InvalidCastException here.
                                case "chbAreBatteriesIncluded":
                                    ((LightingAccessories)((Lighting)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LightingAccessories)((Lighting)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LightingAccessories)((Lighting)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LightingAccessories)((Lighting)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // Every instrument subcategory below handles IsAssemblyRequired plus the two
                // battery boxes on its own Item type. Four of them, InstrumentPartsAndAccessories,
                // KeyboardInstruments, MiscWorldInstruments and SoundAndRecordingEquipment, also
                // handle the AC adapter box. AmazonClass must be a MusicalInstruments object for
                // any of these to succeed.
                case "MusicalInstruments": //MusicalInstruments
                    switch (AmazonSubCategory)
                    {
                        #region BrassAndWoodwindInstruments
                        // Brass and woodwind items take three boxes. chbIsACAdapterIncluded
                        // arriving here matches no case, so that field stays as it was.
                        case "BrassAndWoodwindInstruments": //BrassAndWoodwindInstruments
                            switch (strMethodeName)
                            {
                                // IsAssemblyRequired sits directly on the Item, while the battery
                                // flags below sit one level deeper on Item.Battery.
                                case "chbIsAssemblyRequired":
                                    ((BrassAndWoodwindInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequired = menuItem.Checked;
                                    ((BrassAndWoodwindInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequiredSpecified = true;
                                    break;
                                // Battery must be a live object on the Item; a null Battery makes
                                // this assignment throw NullReferenceException before the
                                // Specified flag is reached.
                                case "chbAreBatteriesIncluded":
                                    ((BrassAndWoodwindInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((BrassAndWoodwindInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((BrassAndWoodwindInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((BrassAndWoodwindInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        #endregion
                        // Guitars map the same three boxes as brass and woodwind, against the
                        // Guitars type.
                        case "Guitars": //Guitars
                            switch (strMethodeName)
                            {
                                // Each instrument type repeats IsAssemblyRequired with its own
                                // cast, so one control drives a different class per subcategory.
                                // Ticking it here gives IsAssemblyRequired = true and
                                // IsAssemblyRequiredSpecified = true on the Guitars Item.
                                case "chbIsAssemblyRequired":
                                    ((Guitars)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequired = menuItem.Checked;
                                    ((Guitars)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequiredSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((Guitars)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((Guitars)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((Guitars)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((Guitars)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // Parts and accessories add the AC adapter box to the three common ones,
                        // writing IsACAdapterIncluded directly on the Item.
                        case "InstrumentPartsAndAccessories": //InstrumentPartsAndAccessories
                            switch (strMethodeName)
                            {
                                case "chbIsAssemblyRequired":
                                    ((InstrumentPartsAndAccessories)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequired = menuItem.Checked;
                                    ((InstrumentPartsAndAccessories)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequiredSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((InstrumentPartsAndAccessories)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((InstrumentPartsAndAccessories)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((InstrumentPartsAndAccessories)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((InstrumentPartsAndAccessories)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                // Checking this box writes IsACAdapterIncluded = true and
                                // IsACAdapterIncludedSpecified = true. Unchecking it later writes
                                // false but leaves the Specified flag true.
                                case "chbIsACAdapterIncluded":
                                    ((InstrumentPartsAndAccessories)((MusicalInstruments)AmazonClass).ProductType.Item).IsACAdapterIncluded = menuItem.Checked;
                                    ((InstrumentPartsAndAccessories)((MusicalInstruments)AmazonClass).ProductType.Item).IsACAdapterIncludedSpecified = true;
                                    break;
                            }
                            break;
                        // Keyboard instruments accept the same four boxes as parts and
                        // accessories.
                        case "KeyboardInstruments": //KeyboardInstruments
                            switch (strMethodeName)
                            {
                                case "chbIsAssemblyRequired":
                                    ((KeyboardInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequired = menuItem.Checked;
                                    ((KeyboardInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequiredSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((KeyboardInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((KeyboardInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((KeyboardInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((KeyboardInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                // For KeyboardInstruments, ticking the box gives
                                // IsACAdapterIncluded = true and IsACAdapterIncludedSpecified =
                                // true on the Item; the battery flags are untouched.
                                case "chbIsACAdapterIncluded":
                                    ((KeyboardInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsACAdapterIncluded = menuItem.Checked;
                                    ((KeyboardInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsACAdapterIncludedSpecified = true;
                                    break;
                            }
                            break;
                        // MiscWorldInstruments also accepts all four boxes, each written to a
                        // MiscWorldInstruments Item.
                        case "MiscWorldInstruments": //MiscWorldInstruments
                            switch (strMethodeName)
                            {
                                case "chbIsAssemblyRequired":
                                    ((MiscWorldInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequired = menuItem.Checked;
                                    ((MiscWorldInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequiredSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((MiscWorldInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((MiscWorldInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((MiscWorldInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((MiscWorldInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbIsACAdapterIncluded":
                                    ((MiscWorldInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsACAdapterIncluded = menuItem.Checked;
                                    ((MiscWorldInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsACAdapterIncludedSpecified = true;
                                    break;
                            }
                            break;
                        // Percussion instruments handle only the three common boxes; the AC
                        // adapter box is not mapped for this type.
                        case "PercussionInstruments": //PercussionInstruments
                            switch (strMethodeName)
                            {
                                case "chbIsAssemblyRequired":
                                    ((PercussionInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequired = menuItem.Checked;
                                    ((PercussionInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequiredSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((PercussionInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((PercussionInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((PercussionInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((PercussionInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // Sound and recording equipment handles all four boxes, like keyboards.
                        case "SoundAndRecordingEquipment": //SoundAndRecordingEquipment
                            switch (strMethodeName)
                            {
                                case "chbIsAssemblyRequired":
                                    ((SoundAndRecordingEquipment)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequired = menuItem.Checked;
                                    ((SoundAndRecordingEquipment)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequiredSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((SoundAndRecordingEquipment)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((SoundAndRecordingEquipment)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((SoundAndRecordingEquipment)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((SoundAndRecordingEquipment)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbIsACAdapterIncluded":
                                    ((SoundAndRecordingEquipment)((MusicalInstruments)AmazonClass).ProductType.Item).IsACAdapterIncluded = menuItem.Checked;
                                    ((SoundAndRecordingEquipment)((MusicalInstruments)AmazonClass).ProductType.Item).IsACAdapterIncludedSpecified = true;
                                    break;
                            }
                            break;
                        // Stringed instruments handle the three common boxes, like guitars and
                        // percussion.
                        case "StringedInstruments": //StringedInstruments
                            switch (strMethodeName)
                            {
                                case "chbIsAssemblyRequired":
                                    ((StringedInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequired = menuItem.Checked;
                                    ((StringedInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).IsAssemblyRequiredSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((StringedInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((StringedInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((StringedInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((StringedInstruments)((MusicalInstruments)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // "Office Products", with a space, is the category key, while "OfficeProducts"
                // without a space is one of its subcategories. Each of the four subcategories maps
                // only chbIsPrePrinted, each against its own Item type under an Office object.
                case "Office Products":
                    switch (AmazonSubCategory)
                    {
                        // A pre-printed flag for art supplies; the Item must be ArtSupplies or the
                        // cast throws InvalidCastException.
                        case "ArtSupplies": //ArtSupplies
                            switch (strMethodeName)
                            {
                                case "chbIsPrePrinted":
                                    ((ArtSupplies)((Office)AmazonClass).ProductType.Item).IsPrePrinted = menuItem.Checked;
                                    ((ArtSupplies)((Office)AmazonClass).ProductType.Item).IsPrePrintedSpecified = true;
                                    break;
                            }
                            break;
                        // Same single mapping as ArtSupplies, cast to EducationalSupplies.
                        case "EducationalSupplies": //EducationalSupplies
                            switch (strMethodeName)
                            {
                                case "chbIsPrePrinted":
                                    ((EducationalSupplies)((Office)AmazonClass).ProductType.Item).IsPrePrinted = menuItem.Checked;
                                    ((EducationalSupplies)((Office)AmazonClass).ProductType.Item).IsPrePrintedSpecified = true;
                                    break;
                            }
                            break;
                        // The subcategory key here has no space; only "OfficeProducts" matches,
                        // not "Office Products".
                        case "OfficeProducts": //OfficeProducts
                            switch (strMethodeName)
                            {
                                case "chbIsPrePrinted":
                                    ((OfficeProducts)((Office)AmazonClass).ProductType.Item).IsPrePrinted = menuItem.Checked;
                                    ((OfficeProducts)((Office)AmazonClass).ProductType.Item).IsPrePrintedSpecified = true;
                                    break;
                            }
                            break;
                        // Paper products take only the pre-printed box, cast to PaperProducts.
                        case "PaperProducts": //PaperProducts
                            switch (strMethodeName)
                            {
                                case "chbIsPrePrinted":
                                    ((PaperProducts)((Office)AmazonClass).ProductType.Item).IsPrePrinted = menuItem.Checked;
                                    ((PaperProducts)((Office)AmazonClass).ProductType.Item).IsPrePrintedSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // Sports has no subcategory switch. Both boxes write directly on the top-level
                // Sports object, so AmazonSubCategory is ignored and ProductType.Item is never
                // touched.
                case "Sports":
                    switch (strMethodeName)
                    {
                        // The customizable and adult flags are independent; each click rewrites
                        // only its own value and Specified pair.
                        case "chbIsCustomizable":
                            ((Sports)AmazonClass).IsCustomizable = menuItem.Checked;
                            ((Sports)AmazonClass).IsCustomizableSpecified = true;
                            break;
                        // The adult flag also appears under Games, ToysBaby, Beauty, three auto
                        // subcategories and Health, but each branch writes it to a different
                        // object.
                        case "chbIsAdultProduct":
                            ((Sports)AmazonClass).IsAdultProduct = menuItem.Checked;
                            ((Sports)AmazonClass).IsAdultProductSpecified = true;
                            break;
                    }
                    break;
                // The "Games" category casts AmazonClass to SoftwareVideoGames. chbIsAdultProduct
                // is handled in every subcategory and writes to that top-level object each time.
                // The PEGI content boxes write to the Item's PEGIDetails and appear only for
                // Software, SoftwareGames and VideoGames.
                case "Games": //Games
                    switch (AmazonSubCategory)
                    {
                        // Software maps six PEGI descriptor boxes and the adult flag. The
                        // descriptors live on Item.PEGIDetails, which must be non-null or the
                        // first assignment throws NullReferenceException.
                        case "Software": //Software
                            switch (strMethodeName)
                            {
                                // Each descriptor box sets one bool on PEGIDetails plus its
                                // Specified flag. The six are independent, so checking Fear and
                                // then Violence leaves BadLanguage unchanged.
                                case "chbBadLanguage":
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.BadLanguage = menuItem.Checked;
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.BadLanguageSpecified = true;
                                    break;
                                case "chbFear":
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Fear = menuItem.Checked;
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.FearSpecified = true;
                                    break;
                                case "chbViolence":
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Violence = menuItem.Checked;
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.ViolenceSpecified = true;
                                    break;
                                case "chbDiscrimination":
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Discrimination = menuItem.Checked;
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.DiscriminationSpecified = true;
                                    break;
                                // Drugs follows the same pair pattern; a checked box yields Drugs
                                // = true and DrugsSpecified = true.
                                case "chbDrugs":
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Drugs = menuItem.Checked;
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.DrugsSpecified = true;
                                    break;
                                case "chbSexualContent":
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.SexualContent = menuItem.Checked;
                                    ((Software)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.SexualContentSpecified = true;
                                    break;
                                // The adult flag is not on the Item. It is written to the
                                // SoftwareVideoGames object itself, so it works whatever type the
                                // Item has, and the same code appears in each Games subcategory.
                                case "chbIsAdultProduct":
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProduct = menuItem.Checked;
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProductSpecified = true;
                                    break;
                            }
                            break;
                        // Other handles only the adult flag and never casts ProductType.Item, so
                        // its Item type does not matter here.
                        case "Other": //Other
                            switch (strMethodeName)
                            {
                                case "chbIsAdultProduct":
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProduct = menuItem.Checked;
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProductSpecified = true;
                                    break;
                            }
                            break;
                        // SoftwareGames maps the same six PEGI boxes and adult flag as Software,
                        // plus chbOnlinePlay, which sits directly on the SoftwareGames Item.
                        case "SoftwareGames": //SoftwareGames
                            switch (strMethodeName)
                            {
                                // Identical to the Software descriptor mapping except that the
                                // Item is cast to SoftwareGames.
                                case "chbBadLanguage":
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.BadLanguage = menuItem.Checked;
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.BadLanguageSpecified = true;
                                    break;
                                case "chbFear":
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Fear = menuItem.Checked;
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.FearSpecified = true;
                                    break;
                                case "chbViolence":
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Violence = menuItem.Checked;
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.ViolenceSpecified = true;
                                    break;
                                case "chbDiscrimination":
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Discrimination = menuItem.Checked;
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.DiscriminationSpecified = true;
                                    break;
                                case "chbDrugs":
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Drugs = menuItem.Checked;
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.DrugsSpecified = true;
                                    break;
                                case "chbSexualContent":
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.SexualContent = menuItem.Checked;
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.SexualContentSpecified = true;
                                    break;
                                case "chbIsAdultProduct":
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProduct = menuItem.Checked;
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProductSpecified = true;
                                    break;
                                // OnlinePlay is mapped only in this subcategory; the same box
                                // under VideoGames or Software matches no case.
                                case "chbOnlinePlay":
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).OnlinePlay = menuItem.Checked;
                                    ((SoftwareGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).OnlinePlaySpecified = true;
                                    break;
                            }
                            break;
                        // VideoGames repeats the Software mapping against the VideoGames type,
                        // without the online-play box.
                        case "VideoGames": //VideoGames
                            switch (strMethodeName)
                            {
                                case "chbBadLanguage":
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.BadLanguage = menuItem.Checked;
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.BadLanguageSpecified = true;
                                    break;
                                case "chbFear":
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Fear = menuItem.Checked;
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.FearSpecified = true;
                                    break;
                                case "chbViolence":
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Violence = menuItem.Checked;
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.ViolenceSpecified = true;
                                    break;
                                case "chbDiscrimination":
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Discrimination = menuItem.Checked;
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.DiscriminationSpecified = true;
                                    break;
                                case "chbDrugs":
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.Drugs = menuItem.Checked;
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.DrugsSpecified = true;
                                    break;
                                case "chbSexualContent":
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.SexualContent = menuItem.Checked;
                                    ((VideoGames)((SoftwareVideoGames)AmazonClass).ProductType.Item).PEGIDetails.SexualContentSpecified = true;
                                    break;
                                case "chbIsAdultProduct":
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProduct = menuItem.Checked;
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProductSpecified = true;
                                    break;
                            }
                            break;
                        // Accessories handle only the adult flag on the top-level object.
                        case "VideoGamesAccessories": //VideoGamesAccessories
                            switch (strMethodeName)
                            {
                                case "chbIsAdultProduct":
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProduct = menuItem.Checked;
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProductSpecified = true;
                                    break;
                            }
                            break;
                        // The subcategory key repeats the class name SoftwareVideoGames; it also
                        // maps only the adult flag.
                        case "SoftwareVideoGames": //SoftwareVideoGames
                            switch (strMethodeName)
                            {
                                case "chbIsAdultProduct":
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProduct = menuItem.Checked;
                                    ((SoftwareVideoGames)AmazonClass).IsAdultProductSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // Every Jewelry subcategory maps just the two battery boxes onto its own Item
                // type's Battery object. The nine branches differ only in the cast, which must
                // match the Item actually stored or it throws InvalidCastException.
                case "Jewelry": //Jewelry
                    switch (AmazonSubCategory)
                    {
                        // For a Watch, ticking "batteries required" sets
                        // Battery.AreBatteriesRequired = true and its Specified flag. The included
                        // flag stays as it was until its own box is clicked.
                        case "Watch": //Watch
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((Watch)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((Watch)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((Watch)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((Watch)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // Fashion and fine jewelry types are separate classes, so a Fashion
                        // subcategory holding a Fine Item, or the reverse, fails the cast.
                        case "FashionNecklaceBraceletAnklet": //FashionNecklaceBraceletAnklet
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((FashionNecklaceBraceletAnklet)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((FashionNecklaceBraceletAnklet)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((FashionNecklaceBraceletAnklet)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((FashionNecklaceBraceletAnklet)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // FashionRing uses the same two battery mappings, cast to FashionRing.
                        case "FashionRing": //FashionRing
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((FashionRing)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((FashionRing)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((FashionRing)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((FashionRing)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // FashionEarring repeats the pattern against its own type.
                        case "FashionEarring": //FashionEarring
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((FashionEarring)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((FashionEarring)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((FashionEarring)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((FashionEarring)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // FashionOther repeats the pattern against its own type.
                        case "FashionOther": //FashionOther
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((FashionOther)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((FashionOther)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((FashionOther)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((FashionOther)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // The first of the Fine types, with the same two battery mappings.
                        case "FineNecklaceBraceletAnklet": //FineNecklaceBraceletAnklet
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((FineNecklaceBraceletAnklet)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((FineNecklaceBraceletAnklet)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((FineNecklaceBraceletAnklet)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((FineNecklaceBraceletAnklet)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // FineRing repeats the battery pair against its own type.
                        case "FineRing": //FineRing
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((FineRing)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((FineRing)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((FineRing)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((FineRing)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // FineEarring repeats the battery pair against its own type.
                        case "FineEarring": //FineEarring
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((FineEarring)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((FineEarring)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((FineEarring)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((FineEarring)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // FineOther closes the jewelry list with the same battery pair.
                        case "FineOther": //FineOther
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((FineOther)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((FineOther)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((FineOther)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((FineOther)((Jewelry)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // ToysBaby, like Sports, ignores the subcategory and writes on the top-level
                // ToysBaby object, including its Battery and Recall sub-objects. Both sub-objects
                // must be non-null when their boxes are clicked.
                case "ToysBaby": //ToysBaby
                    switch (strMethodeName)
                    {
                        case "chbIsAdultProduct":
                            ((ToysBaby)AmazonClass).IsAdultProduct = menuItem.Checked;
                            ((ToysBaby)AmazonClass).IsAdultProductSpecified = true;
                            break;
                        // The assembly flag sits on the top-level object here, whereas the
                        // instrument types keep it on their Item.
                        case "chbIsAssemblyRequired":
                            ((ToysBaby)AmazonClass).IsAssemblyRequired = menuItem.Checked;
                            ((ToysBaby)AmazonClass).IsAssemblyRequiredSpecified = true;
                            break;
                        // In this branch the battery fields hang off the top-level object rather
                        // than off ProductType.Item as in Home or Jewelry.
                        case "chbAreBatteriesRequired":
                            ((ToysBaby)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                            ((ToysBaby)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                            break;
                        case "chbAreBatteriesIncluded":
                            ((ToysBaby)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                            ((ToysBaby)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                            break;
                        // Recall is reached as a sub-object of the top-level ToysBaby object and
                        // must exist when this box is clicked.
                        case "chbIsRecalled":
                            ((ToysBaby)AmazonClass).Recall.IsRecalled = menuItem.Checked;
                            break;
                    }
                    break;
                // "Car & Accessories" always casts AmazonClass to AutoAccessory. Here the battery
                // boxes are named chbBattery1 for AreBatteriesRequired and chbBattery2 for
                // AreBatteriesIncluded, so a box named chbAreBatteriesRequired does nothing. All
                // seven subcategories write battery and mirror flags on the top-level object. Only
                // ProtectiveGear, Helmet and RidingApparel also map the adult flag, on their Item.
                case "Car & Accessories": //Auto
                    switch (AmazonSubCategory)
                    {
                        #region AutoAccessory
                        // The AutoAccessory subcategory uses the same four mappings as AutoBody,
                        // AutoElectronics and AutoInteriorAccessories, and none of these four
                        // reads ProductType.Item.
                        case "AutoAccessory": //AutoAccessory
                            switch (strMethodeName)
                            {
                                // chbBattery1 maps to AreBatteriesRequired. Checking it sets
                                // AreBatteriesRequired = true and AreBatteriesRequiredSpecified =
                                // true on the top-level Battery object.
                                case "chbBattery1":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                // chbBattery2 maps to AreBatteriesIncluded on the same Battery
                                // object.
                                case "chbBattery2":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                // The mirror flags sit directly on AutoAccessory, not on Battery
                                // or the Item.
                                case "chbMirrorFolding":
                                    ((AutoAccessory)AmazonClass).MirrorFolding = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorFoldingSpecified = true;
                                    break;
                                case "chbMirrorHeated":
                                    ((AutoAccessory)AmazonClass).MirrorHeated = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorHeatedSpecified = true;
                                    break;
                            }
                            break;
                        #endregion
                        // AutoBody shares the AutoAccessory mapping exactly; only the subcategory
                        // string differs.
                        case "AutoBody": //AutoBody
                            switch (strMethodeName)
                            {
                                case "chbBattery1":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbBattery2":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbMirrorFolding":
                                    ((AutoAccessory)AmazonClass).MirrorFolding = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorFoldingSpecified = true;
                                    break;
                                case "chbMirrorHeated":
                                    ((AutoAccessory)AmazonClass).MirrorHeated = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorHeatedSpecified = true;
                                    break;
                            }
                            break;
                        // AutoElectronics shares the same four mappings on the top-level object.
                        case "AutoElectronics": //AutoElectronics
                            switch (strMethodeName)
                            {
                                case "chbBattery1":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbBattery2":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbMirrorFolding":
                                    ((AutoAccessory)AmazonClass).MirrorFolding = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorFoldingSpecified = true;
                                    break;
                                case "chbMirrorHeated":
                                    ((AutoAccessory)AmazonClass).MirrorHeated = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorHeatedSpecified = true;
                                    break;
                            }
                            break;
                        // AutoInteriorAccessories shares the same four mappings as well.
                        case "AutoInteriorAccessories": //AutoInteriorAccessories
                            switch (strMethodeName)
                            {
                                case "chbBattery1":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbBattery2":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbMirrorFolding":
                                    ((AutoAccessory)AmazonClass).MirrorFolding = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorFoldingSpecified = true;
                                    break;
                                case "chbMirrorHeated":
                                    ((AutoAccessory)AmazonClass).MirrorHeated = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorHeatedSpecified = true;
                                    break;
                            }
                            break;
                        // ProtectiveGear adds the adult flag, which, unlike the others, is written
                        // to the Item cast to ProtectiveGear. The four shared boxes still target
                        // the top-level object.
                        case "ProtectiveGear":
                            switch (strMethodeName)
                            {
                                case "chbBattery1":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbBattery2":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbMirrorFolding":
                                    ((AutoAccessory)AmazonClass).MirrorFolding = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorFoldingSpecified = true;
                                    break;
                                case "chbMirrorHeated":
                                    ((AutoAccessory)AmazonClass).MirrorHeated = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorHeatedSpecified = true;
                                    break;
                                // Only this box depends on the Item type; an Item of another type
                                // throws here while the other four boxes still work.
                                case "chbIsAdultProduct":
                                    ((ProtectiveGear)((AutoAccessory)AmazonClass).ProductType.Item).IsAdultProduct = menuItem.Checked;
                                    ((ProtectiveGear)((AutoAccessory)AmazonClass).ProductType.Item).IsAdultProductSpecified = true;
                                    break;
                            }
                            break;
                        // Helmet follows the ProtectiveGear pattern with a Helmet Item.
                        case "Helmet": //Helmet
                            switch (strMethodeName)
                            {
                                case "chbBattery1":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbBattery2":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbMirrorFolding":
                                    ((AutoAccessory)AmazonClass).MirrorFolding = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorFoldingSpecified = true;
                                    break;
                                case "chbMirrorHeated":
                                    ((AutoAccessory)AmazonClass).MirrorHeated = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorHeatedSpecified = true;
                                    break;
                                // The Helmet cast applies only to the adult flag; battery and
                                // mirror boxes never touch the Item.
                                case "chbIsAdultProduct":
                                    ((Helmet)((AutoAccessory)AmazonClass).ProductType.Item).IsAdultProduct = menuItem.Checked;
                                    ((Helmet)((AutoAccessory)AmazonClass).ProductType.Item).IsAdultProductSpecified = true;
                                    break;
                            }
                            break;
                        // RidingApparel follows the same pattern with a RidingApparel Item.
                        case "RidingApparel": //RidingApparel
                            switch (strMethodeName)
                            {
                                case "chbBattery1":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbBattery2":
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbMirrorFolding":
                                    ((AutoAccessory)AmazonClass).MirrorFolding = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorFoldingSpecified = true;
                                    break;
                                case "chbMirrorHeated":
                                    ((AutoAccessory)AmazonClass).MirrorHeated = menuItem.Checked;
                                    ((AutoAccessory)AmazonClass).MirrorHeatedSpecified = true;
                                    break;
                                case "chbIsAdultProduct":
                                    ((RidingApparel)((AutoAccessory)AmazonClass).ProductType.Item).IsAdultProduct = menuItem.Checked;
                                    ((RidingApparel)((AutoAccessory)AmazonClass).ProductType.Item).IsAdultProductSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // Beauty has no subcategory switch and reaches every value through
                // ProductType.Item without a cast, unlike most other branches.
                case "Beauty": //Beauty
                    switch (strMethodeName)
                    {
                        // The adult flag here lives on the Item, whereas Sports and Games keep it
                        // on the top-level object.
                        case "chbIsAdultProduct":
                            ((Beauty)AmazonClass).ProductType.Item.IsAdultProduct = menuItem.Checked;
                            ((Beauty)AmazonClass).ProductType.Item.IsAdultProductSpecified = true;
                            break;
                        // The batteries are reached via Item.Battery, so both the Item and its
                        // Battery must be non-null.
                        case "chbAreBatteriesRequired":
                            ((Beauty)AmazonClass).ProductType.Item.Battery.AreBatteriesRequired = menuItem.Checked;
                            ((Beauty)AmazonClass).ProductType.Item.Battery.AreBatteriesRequiredSpecified = true;
                            break;
                        case "chbAreBatteriesIncluded":
                            ((Beauty)AmazonClass).ProductType.Item.Battery.AreBatteriesIncluded = menuItem.Checked;
                            ((Beauty)AmazonClass).ProductType.Item.Battery.AreBatteriesIncludedSpecified = true;
                            break;
                    }
                    break;
                // "Camera & Photo" casts AmazonClass to CameraPhoto. chbHasImageStabilizer is
                // mapped in every subcategory and writes to that top-level object each time. Only
                // Binocular, Camcorder, DigitalCamera, FilmCamera and Telescope map further boxes,
                // each onto its own Item type.
                case "Camera & Photo": //Camera
                    switch (AmazonSubCategory)
                    {
                        #region CameraPhoto
                        // The CameraPhoto subcategory touches only the top-level stabilizer flag.
                        case "CameraPhoto": //CameraPhoto
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        #endregion
                        // Binocular adds TripodReady on its Item. The stabilizer box still targets
                        // the top-level object, so the two boxes write to different objects.
                        case "Binocular": //Binocular
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                                case "chbTripodReady":
                                    ((Binocular)((CameraPhoto)AmazonClass).ProductType.Item).TripodReady = menuItem.Checked;
                                    ((Binocular)((CameraPhoto)AmazonClass).ProductType.Item).TripodReadySpecified = true;
                                    break;
                            }
                            break;
                        // Camcorder maps sixteen Item flags in addition to the top-level
                        // stabilizer box.
                        case "Camcorder": //Camcorder
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                                case "chbLCDSwivel":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).LCDSwivel = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).LCDSwivelSpecified = true;
                                    break;
                                // chbImageStabilization and chbHasImageStabilizer are different
                                // boxes. This one writes ImageStabilization on the Camcorder Item,
                                // the other writes HasImageStabilizer on the CameraPhoto object,
                                // and neither updates the other.
                                case "chbImageStabilization":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).ImageStabilization = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).ImageStabilizationSpecified = true;
                                    break;
                                case "chbInfraredCapability":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).InfraredCapability = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).InfraredCapabilitySpecified = true;
                                    break;
                                case "chbFirewireOutput":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).FirewireOutput = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).FirewireOutputSpecified = true;
                                    break;
                                case "chbSVideoOutput":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).SVideoOutput = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).SVideoOutputSpecified = true;
                                    break;
                                case "chbAVOutput":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).AVOutput = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).AVOutputSpecified = true;
                                    break;
                                // A checked box gives DigitalStillCapability = true and
                                // DigitalStillCapabilitySpecified = true on the Camcorder Item.
                                case "chbDigitalStillCapability":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).DigitalStillCapability = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).DigitalStillCapabilitySpecified = true;
                                    break;
                                case "chbExternalMemoryIncluded":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).ExternalMemoryIncluded = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).ExternalMemoryIncludedSpecified = true;
                                    break;
                                case "chbUSBStreaming":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).USBStreaming = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).USBStreamingSpecified = true;
                                    break;
                                case "chbHeadphoneJack":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).HeadphoneJack = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).HeadphoneJackSpecified = true;
                                    break;
                                case "chbFlyingEraseHeads":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).FlyingEraseHeads = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).FlyingEraseHeadsSpecified = true;
                                    break;
                                case "chbAutolight":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).Autolight = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).AutolightSpecified = true;
                                    break;
                                case "chbHotShoe":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).HotShoe = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).HotShoeSpecified = true;
                                    break;
                                case "chbRechargeableBatteryIncluded":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).RechargeableBatteryIncluded = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).RechargeableBatteryIncludedSpecified = true;
                                    break;
                                // The camera box is named chbACAdapterIncluded, without the Is
                                // prefix used by the instrument and health boxes. The exact string
                                // match treats the two spellings as different controls.
                                case "chbACAdapterIncluded":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).ACAdapterIncluded = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).ACAdapterIncludedSpecified = true;
                                    break;
                                case "chbRemoteIncluded":
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).RemoteIncluded = menuItem.Checked;
                                    ((Camcorder)((CameraPhoto)AmazonClass).ProductType.Item).RemoteIncludedSpecified = true;
                                    break;
                            }
                            break;
                        // DigitalCamera maps the same sixteen Item flags as Camcorder, against the
                        // DigitalCamera type, and adds manual exposure, movie mode and audio
                        // recording.
                        case "DigitalCamera": //DigitalCamera
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                                case "chbLCDSwivel":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).LCDSwivel = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).LCDSwivelSpecified = true;
                                    break;
                                case "chbImageStabilization":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).ImageStabilization = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).ImageStabilizationSpecified = true;
                                    break;
                                case "chbInfraredCapability":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).InfraredCapability = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).InfraredCapabilitySpecified = true;
                                    break;
                                case "chbFirewireOutput":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).FirewireOutput = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).FirewireOutputSpecified = true;
                                    break;
                                case "chbSVideoOutput":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).SVideoOutput = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).SVideoOutputSpecified = true;
                                    break;
                                case "chbAVOutput":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).AVOutput = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).AVOutputSpecified = true;
                                    break;
                                case "chbDigitalStillCapability":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).DigitalStillCapability = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).DigitalStillCapabilitySpecified = true;
                                    break;
                                case "chbExternalMemoryIncluded":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).ExternalMemoryIncluded = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).ExternalMemoryIncludedSpecified = true;
                                    break;
                                case "chbUSBStreaming":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).USBStreaming = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).USBStreamingSpecified = true;
                                    break;
                                case "chbHeadphoneJack":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).HeadphoneJack = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).HeadphoneJackSpecified = true;
                                    break;
                                case "chbFlyingEraseHeads":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).FlyingEraseHeads = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).FlyingEraseHeadsSpecified = true;
                                    break;
                                case "chbAutolight":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).Autolight = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).AutolightSpecified = true;
                                    break;
                                case "chbHotShoe":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).HotShoe = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).HotShoeSpecified = true;
                                    break;
                                case "chbRechargeableBatteryIncluded":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).RechargeableBatteryIncluded = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).RechargeableBatteryIncludedSpecified = true;
                                    break;
                                case "chbACAdapterIncluded":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).ACAdapterIncluded = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).ACAdapterIncludedSpecified = true;
                                    break;
                                case "chbRemoteIncluded":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).RemoteIncluded = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).RemoteIncludedSpecified = true;
                                    break;
                                // These last three boxes are mapped only for DigitalCamera; under
                                // Camcorder they match no case.
                                case "chbManualExposureMode":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).ManualExposureMode = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).ManualExposureModeSpecified = true;
                                    break;
                                case "chbMovieMode":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).MovieMode = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).MovieModeSpecified = true;
                                    break;
                                case "chbAudioRecording":
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).AudioRecording = menuItem.Checked;
                                    ((DigitalCamera)((CameraPhoto)AmazonClass).ProductType.Item).AudioRecordingSpecified = true;
                                    break;
                            }
                            break;
                        // FilmCamera has its own set of twelve Item flags. It shares the HotShoe
                        // and RemoteIncluded names with the digital types but writes them to the
                        // FilmCamera Item.
                        case "FilmCamera": //FilmCamera
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                                case "chbHotShoe":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).HotShoe = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).HotShoeSpecified = true;
                                    break;
                                case "chbFlashSynchronization":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).FlashSynchronization = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).FlashSynchronizationSpecified = true;
                                    break;
                                case "chbRedEyeReduction":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).RedEyeReduction = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).RedEyeReductionSpecified = true;
                                    break;
                                case "chbDiopterAdjustment":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).DiopterAdjustment = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).DiopterAdjustmentSpecified = true;
                                    break;
                                // chbLCD is a different control name from chbLCDSwivel; the exact
                                // string match keeps them apart.
                                case "chbLCD":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).LCD = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).LCDSpecified = true;
                                    break;
                                case "chbDateImprint":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).DateImprint = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).DateImprintSpecified = true;
                                    break;
                                case "chbMidrollChange":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).MidrollChange = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).MidrollChangeSpecified = true;
                                    break;
                                case "chbAutoRewind":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).AutoRewind = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).AutoRewindSpecified = true;
                                    break;
                                case "chbAutoFilmAdvance":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).AutoFilmAdvance = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).AutoFilmAdvanceSpecified = true;
                                    break;
                                case "chbAutoFilmLoad":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).AutoFilmLoad = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).AutoFilmLoadSpecified = true;
                                    break;
                                case "chbRemoteIncluded":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).RemoteIncluded = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).RemoteIncludedSpecified = true;
                                    break;
                                // chbBatteryIncluded sets a single flag on the Item, distinct from
                                // the AreBatteriesIncluded pair on the Battery objects used in
                                // other categories.
                                case "chbBatteryIncluded":
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).BatteryIncluded = menuItem.Checked;
                                    ((FilmCamera)((CameraPhoto)AmazonClass).ProductType.Item).BatteryIncludedSpecified = true;
                                    break;
                            }
                            break;
                        // LightingEquipment and the subcategories after it, except Telescope, map
                        // only the stabilizer box on the top-level object and never read the Item.
                        case "LightingEquipment": //LightingEquipment
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "Stand": //Stand
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;

                        // Telescope adds BatteryIncluded on its Item, the same field name as on
                        // FilmCamera but on a different type.
                        case "Telescope": //Telescope
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                                case "chbBatteryIncluded":
                                    ((Telescope)((CameraPhoto)AmazonClass).ProductType.Item).BatteryIncluded = menuItem.Checked;
                                    ((Telescope)((CameraPhoto)AmazonClass).ProductType.Item).BatteryIncludedSpecified = true;
                                    break;
                            }
                            break;
                        case "TripodSupport": //TripodSupport
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "Lenses": //Lenses
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "Lens_Filters": //Lens_Filters
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "Flash": //Flash
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        // This "Other" is unrelated to the Games "Other" case because it is nested
                        // under the camera category.
                        case "Other": //Other
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "StrapsCases": //StrapsCases
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "SurveillanceSystem": //SurveillanceSystem
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "Microscope": //Microscope
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "Darkroom": //Darkroom
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "Film": //Film
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "BlankMedia": //BlankMedia
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "PhotoPaper": //PhotoPaper
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "Cleaner": //Cleaner
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "Projection": //Projection
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                        case "PhotoStudio": //PhotoStudio
                            switch (strMethodeName)
                            {
                                case "chbHasImageStabilizer":
                                    ((CameraPhoto)AmazonClass).HasImageStabilizer = menuItem.Checked;
                                    ((CameraPhoto)AmazonClass).HasImageStabilizerSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // "Computer" casts AmazonClass to CE. All three subcategories map seventeen boxes
                // straight onto that top-level object or its Battery. Only CE_PDA and
                // ConsumerElectronics also map chbColorScreen, onto a PDA or ConsumerElectronics
                // Item.
                case "Computer": //Computer
                    switch (AmazonSubCategory)
                    {
                        #region CE
                        // The plain CE subcategory never reads ProductType.Item, so its Item type
                        // does not matter.
                        case "CE":
                            switch (strMethodeName)
                            {
                                case "chbAutoRedial":
                                    ((CE)AmazonClass).AutoRedial = menuItem.Checked;
                                    ((CE)AmazonClass).AutoRedialSpecified = true;
                                    break;
                                // The battery pair for this category lives on CE.Battery, which
                                // must be non-null.
                                case "chbAreBatteriesIncluded":
                                    ((CE)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((CE)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((CE)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((CE)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbCallerIdentification":
                                    ((CE)AmazonClass).CallerIdentification = menuItem.Checked;
                                    ((CE)AmazonClass).CallerIdentificationSpecified = true;
                                    break;
                                case "chbHandsetLocator":
                                    ((CE)AmazonClass).HandsetLocator = menuItem.Checked;
                                    ((CE)AmazonClass).HandsetLocatorSpecified = true;
                                    break;
                                case "chbHasCommercialSkip":
                                    ((CE)AmazonClass).HasCommercialSkip = menuItem.Checked;
                                    ((CE)AmazonClass).HasCommercialSkipSpecified = true;
                                    break;
                                case "chbHasDVDPictureZoom":
                                    ((CE)AmazonClass).HasDVDPictureZoom = menuItem.Checked;
                                    ((CE)AmazonClass).HasDVDPictureZoomSpecified = true;
                                    break;
                                case "chbHasParentalChannelLock":
                                    ((CE)AmazonClass).HasParentalChannelLock = menuItem.Checked;
                                    ((CE)AmazonClass).HasParentalChannelLockSpecified = true;
                                    break;
                                case "chbIncludesMP3Player":
                                    ((CE)AmazonClass).IncludesMP3Player = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesMP3PlayerSpecified = true;
                                    break;
                                case "chbIncludesRechargableBattery":
                                    ((CE)AmazonClass).IncludesRechargableBattery = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesRechargableBatterySpecified = true;
                                    break;
                                case "chbIncludesRemote":
                                    ((CE)AmazonClass).IncludesRemote = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesRemoteSpecified = true;
                                    break;
                                case "chbIncludesSpeakerphone":
                                    ((CE)AmazonClass).IncludesSpeakerphone = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesSpeakerphoneSpecified = true;
                                    break;
                                case "chbIntercom":
                                    ((CE)AmazonClass).Intercom = menuItem.Checked;
                                    ((CE)AmazonClass).IntercomSpecified = true;
                                    break;
                                case "chbIsHDTVCompatible":
                                    ((CE)AmazonClass).IsHDTVCompatible = menuItem.Checked;
                                    ((CE)AmazonClass).IsHDTVCompatibleSpecified = true;
                                    break;
                                case "chbIsWaterproof":
                                    ((CE)AmazonClass).IsWaterproof = menuItem.Checked;
                                    ((CE)AmazonClass).IsWaterproofSpecified = true;
                                    break;
                                case "chbTVTunerSecondaryAudioProgram":
                                    ((CE)AmazonClass).TVTunerSecondaryAudioProgram = menuItem.Checked;
                                    ((CE)AmazonClass).TVTunerSecondaryAudioProgramSpecified = true;
                                    break;
                                case "chbVoicemailCapability":
                                    ((CE)AmazonClass).VoicemailCapability = menuItem.Checked;
                                    ((CE)AmazonClass).VoicemailCapabilitySpecified = true;
                                    break;
                            }
                            break;
                        #endregion
                        // CE_PDA repeats the CE mapping and adds the color-screen box on a PDA
                        // Item.
                        case "CE_PDA":
                            switch (strMethodeName)
                            {
                                case "chbAutoRedial":
                                    ((CE)AmazonClass).AutoRedial = menuItem.Checked;
                                    ((CE)AmazonClass).AutoRedialSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((CE)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((CE)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((CE)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((CE)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbCallerIdentification":
                                    ((CE)AmazonClass).CallerIdentification = menuItem.Checked;
                                    ((CE)AmazonClass).CallerIdentificationSpecified = true;
                                    break;
                                case "chbHandsetLocator":
                                    ((CE)AmazonClass).HandsetLocator = menuItem.Checked;
                                    ((CE)AmazonClass).HandsetLocatorSpecified = true;
                                    break;
                                case "chbHasCommercialSkip":
                                    ((CE)AmazonClass).HasCommercialSkip = menuItem.Checked;
                                    ((CE)AmazonClass).HasCommercialSkipSpecified = true;
                                    break;
                                case "chbHasDVDPictureZoom":
                                    ((CE)AmazonClass).HasDVDPictureZoom = menuItem.Checked;
                                    ((CE)AmazonClass).HasDVDPictureZoomSpecified = true;
                                    break;
                                case "chbHasParentalChannelLock":
                                    ((CE)AmazonClass).HasParentalChannelLock = menuItem.Checked;
                                    ((CE)AmazonClass).HasParentalChannelLockSpecified = true;
                                    break;
                                case "chbIncludesMP3Player":
                                    ((CE)AmazonClass).IncludesMP3Player = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesMP3PlayerSpecified = true;
                                    break;
                                case "chbIncludesRechargableBattery":
                                    ((CE)AmazonClass).IncludesRechargableBattery = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesRechargableBatterySpecified = true;
                                    break;
                                case "chbIncludesRemote":
                                    ((CE)AmazonClass).IncludesRemote = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesRemoteSpecified = true;
                                    break;
                                case "chbIncludesSpeakerphone":
                                    ((CE)AmazonClass).IncludesSpeakerphone = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesSpeakerphoneSpecified = true;
                                    break;
                                case "chbIntercom":
                                    ((CE)AmazonClass).Intercom = menuItem.Checked;
                                    ((CE)AmazonClass).IntercomSpecified = true;
                                    break;
                                case "chbIsHDTVCompatible":
                                    ((CE)AmazonClass).IsHDTVCompatible = menuItem.Checked;
                                    ((CE)AmazonClass).IsHDTVCompatibleSpecified = true;
                                    break;
                                case "chbIsWaterproof":
                                    ((CE)AmazonClass).IsWaterproof = menuItem.Checked;
                                    ((CE)AmazonClass).IsWaterproofSpecified = true;
                                    break;
                                case "chbTVTunerSecondaryAudioProgram":
                                    ((CE)AmazonClass).TVTunerSecondaryAudioProgram = menuItem.Checked;
                                    ((CE)AmazonClass).TVTunerSecondaryAudioProgramSpecified = true;
                                    break;
                                case "chbVoicemailCapability":
                                    ((CE)AmazonClass).VoicemailCapability = menuItem.Checked;
                                    ((CE)AmazonClass).VoicemailCapabilitySpecified = true;
                                    break;
                                // Only this box needs the Item to be a PDA; the other seventeen
                                // boxes work whatever the Item is.
                                case "chbColorScreen":
                                    ((PDA)((CE)AmazonClass).ProductType.Item).ColorScreen = menuItem.Checked;
                                    break;
                            }
                            break;
                        // ConsumerElectronics matches CE_PDA except that the color-screen box
                        // casts the Item to ConsumerElectronics.
                        case "ConsumerElectronics": //ConsumerElectronics
                            switch (strMethodeName)
                            {
                                case "chbAutoRedial":
                                    ((CE)AmazonClass).AutoRedial = menuItem.Checked;
                                    ((CE)AmazonClass).AutoRedialSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((CE)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((CE)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((CE)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((CE)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                case "chbCallerIdentification":
                                    ((CE)AmazonClass).CallerIdentification = menuItem.Checked;
                                    ((CE)AmazonClass).CallerIdentificationSpecified = true;
                                    break;
                                case "chbHandsetLocator":
                                    ((CE)AmazonClass).HandsetLocator = menuItem.Checked;
                                    ((CE)AmazonClass).HandsetLocatorSpecified = true;
                                    break;
                                case "chbHasCommercialSkip":
                                    ((CE)AmazonClass).HasCommercialSkip = menuItem.Checked;
                                    ((CE)AmazonClass).HasCommercialSkipSpecified = true;
                                    break;
                                case "chbHasDVDPictureZoom":
                                    ((CE)AmazonClass).HasDVDPictureZoom = menuItem.Checked;
                                    ((CE)AmazonClass).HasDVDPictureZoomSpecified = true;
                                    break;
                                case "chbHasParentalChannelLock":
                                    ((CE)AmazonClass).HasParentalChannelLock = menuItem.Checked;
                                    ((CE)AmazonClass).HasParentalChannelLockSpecified = true;
                                    break;
                                case "chbIncludesMP3Player":
                                    ((CE)AmazonClass).IncludesMP3Player = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesMP3PlayerSpecified = true;
                                    break;
                                case "chbIncludesRechargableBattery":
                                    ((CE)AmazonClass).IncludesRechargableBattery = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesRechargableBatterySpecified = true;
                                    break;
                                case "chbIncludesRemote":
                                    ((CE)AmazonClass).IncludesRemote = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesRemoteSpecified = true;
                                    break;
                                case "chbIncludesSpeakerphone":
                                    ((CE)AmazonClass).IncludesSpeakerphone = menuItem.Checked;
                                    ((CE)AmazonClass).IncludesSpeakerphoneSpecified = true;
                                    break;
                                case "chbIntercom":
                                    ((CE)AmazonClass).Intercom = menuItem.Checked;
                                    ((CE)AmazonClass).IntercomSpecified = true;
                                    break;
                                case "chbIsHDTVCompatible":
                                    ((CE)AmazonClass).IsHDTVCompatible = menuItem.Checked;
                                    ((CE)AmazonClass).IsHDTVCompatibleSpecified = true;
                                    break;
                                case "chbIsWaterproof":
                                    ((CE)AmazonClass).IsWaterproof = menuItem.Checked;
                                    ((CE)AmazonClass).IsWaterproofSpecified = true;
                                    break;
                                case "chbTVTunerSecondaryAudioProgram":
                                    ((CE)AmazonClass).TVTunerSecondaryAudioProgram = menuItem.Checked;
                                    ((CE)AmazonClass).TVTunerSecondaryAudioProgramSpecified = true;
                                    break;
                                case "chbVoicemailCapability":
                                    ((CE)AmazonClass).VoicemailCapability = menuItem.Checked;
                                    ((CE)AmazonClass).VoicemailCapabilitySpecified = true;
                                    break;
                                case "chbColorScreen":
                                    ((ConsumerElectronics)((CE)AmazonClass).ProductType.Item).ColorScreen = menuItem.Checked;
                                    break;
                            }
                            break;
                    }
                    break;
                // "Cell Phones & Accessories" handles only the WirelessAccessories subcategory;
                // any other subcategory string leaves the object untouched. Its five boxes write
                // to the Item cast to WirelessAccessories under the Wireless object.
                case "Cell Phones & Accessories": //CellPhones
                    switch (AmazonSubCategory)
                    {
                        case "WirelessAccessories": //WirelessAccessories
                            switch (strMethodeName)
                            {
                                // Solar, refillable, extended, slim and auxiliary are five
                                // independent flags; each click sets one value and its Specified
                                // flag.
                                case "chbSolar":
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).Solar = menuItem.Checked;
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).SolarSpecified = true;
                                    break;
                                case "chbRefillable":
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).Refillable = menuItem.Checked;
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).RefillableSpecified = true;
                                    break;
                                case "chbExtended":
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).Extended = menuItem.Checked;
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).ExtendedSpecified = true;
                                    break;
                                case "chbSlim":
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).Slim = menuItem.Checked;
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).SlimSpecified = true;
                                    break;
                                case "chbAuxiliary":
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).Auxiliary = menuItem.Checked;
                                    ((WirelessAccessories)((Wireless)AmazonClass).ProductType.Item).AuxiliarySpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // "Health & Beauty" casts to Health and handles two subcategories with identical
                // four-box mappings on their own Item types. The adult and AC adapter flags sit on
                // the Item and the batteries on Item.Battery.
                case "Health & Beauty": //Health
                    switch (AmazonSubCategory)
                    {
                        // HealthMisc requires the Item to be a HealthMisc object for every one of
                        // its boxes.
                        case "HealthMisc": //HealthMisc
                            switch (strMethodeName)
                            {
                                case "chbIsAdultProduct":
                                    ((HealthMisc)((Health)AmazonClass).ProductType.Item).IsAdultProduct = menuItem.Checked;
                                    ((HealthMisc)((Health)AmazonClass).ProductType.Item).IsAdultProductSpecified = true;
                                    break;
                                case "chbIsACAdapterIncluded":
                                    ((HealthMisc)((Health)AmazonClass).ProductType.Item).IsACAdapterIncluded = menuItem.Checked;
                                    ((HealthMisc)((Health)AmazonClass).ProductType.Item).IsACAdapterIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((HealthMisc)((Health)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((HealthMisc)((Health)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((HealthMisc)((Health)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((HealthMisc)((Health)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // PersonalCareAppliances repeats the HealthMisc mapping against its own
                        // type.
                        case "PersonalCareAppliances": //PersonalCareAppliances
                            switch (strMethodeName)
                            {
                                case "chbIsAdultProduct":
                                    ((PersonalCareAppliances)((Health)AmazonClass).ProductType.Item).IsAdultProduct = menuItem.Checked;
                                    ((PersonalCareAppliances)((Health)AmazonClass).ProductType.Item).IsAdultProductSpecified = true;
                                    break;
                                case "chbIsACAdapterIncluded":
                                    ((PersonalCareAppliances)((Health)AmazonClass).ProductType.Item).IsACAdapterIncluded = menuItem.Checked;
                                    ((PersonalCareAppliances)((Health)AmazonClass).ProductType.Item).IsACAdapterIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesIncluded":
                                    ((PersonalCareAppliances)((Health)AmazonClass).ProductType.Item).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((PersonalCareAppliances)((Health)AmazonClass).ProductType.Item).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((PersonalCareAppliances)((Health)AmazonClass).ProductType.Item).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((PersonalCareAppliances)((Health)AmazonClass).ProductType.Item).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
                // "Large Appliances" keeps the battery pair on the top-level LargeAppliances
                // object for all nine subcategories. Only Dishwasher and LaundryAppliance read the
                // Item, for the portable flag.
                case "Large Appliances": //LargeAppliances
                    switch (AmazonSubCategory)
                    {
                        case "Coffee": //Coffee
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        case "Cookware": //Cookware
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        case "Dishwasher": //Dishwasher
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                // IsPortable lives on the Dishwasher Item, so this box alone fails
                                // with InvalidCastException if the Item is another type.
                                case "chbIsPortable":
                                    ((Dishwasher)((LargeAppliances)AmazonClass).ProductType.Item).IsPortable = menuItem.Checked;
                                    ((Dishwasher)((LargeAppliances)AmazonClass).ProductType.Item).IsPortableSpecified = true;
                                    break;
                            }
                            break;
                        case "LaundryAppliance": //LaundryAppliance
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                                // LaundryAppliance uses the same portable flag as Dishwasher, cast
                                // to LaundryAppliance.
                                case "chbIsPortable":
                                    ((LaundryAppliance)((LargeAppliances)AmazonClass).ProductType.Item).IsPortable = menuItem.Checked;
                                    ((LaundryAppliance)((LargeAppliances)AmazonClass).ProductType.Item).IsPortableSpecified = true;
                                    break;
                            }
                            break;
                        case "Microwave": //Microwave
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        // The key "Parts & Accessories" contains spaces and an ampersand, unlike
                        // its neighbours, and must match AmazonSubCategory exactly.
                        case "Parts & Accessories": //PartsAndAccessories
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        case "Refrigerator": //Refrigerator
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        case "Vacuum": //Vacuum
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                        case "Water_Appliances": //Water_Appliances
                            switch (strMethodeName)
                            {
                                case "chbAreBatteriesIncluded":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncluded = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesIncludedSpecified = true;
                                    break;
                                case "chbAreBatteriesRequired":
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequired = menuItem.Checked;
                                    ((LargeAppliances)AmazonClass).Battery.AreBatteriesRequiredSpecified = true;
                                    break;
                            }
                            break;
                    }
                    break;
            }
            // This line is reached after any branch, matched or not, so the result does not tell a
            // caller whether a property was written. Only an exception signals failure.
            return true;
        }
    }
}
