/*
 * Keeps the settings of this workstation and moves them between memory and one of two stores. The
 * settings are printer names, sound names, navigation flags, two location ids, a box range, the
 * last dialog, key shortcuts and shipping printers. The constructor loads at once.
 * loadFromRegistry picks the store from the RDP flag: either values under the current user's
 * registry key for the database, or the SettingsStore nodes. speicherInRegistryOrFile writes back
 * to the same store under the same value names, so a save followed by a load gives the same
 * values. The registry helper is stateful: every read or write acts on the key last chosen with
 * Select, so the order of Select calls matters throughout.
 */
using System.Collections.Generic;
using System.Linq;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Shipping;
using prireTec.classes.Models.Shipping.Enum;
using lanvaFen;
using melveFen.Classes.Ausgabe.VersanddatenExport;
using WMS.Controls;

namespace WMS.Core.Hilfsklassen
{
    public class ArbeitsplatzInfos
    {
        /// <summary>
        /// Prefix put in front of the shipping-method id in the file store's key names for
        /// AmazonPrinter entries. The loader strips it again with Replace, so "VersandArt12" maps
        /// back to id 12.
        /// </summary>
        private const string AmazonVersandId = "VersandArt";

        public string cDruckerStandard
        {
            get; set;
        }

        /// <summary>
        /// Printer settings per shipping print configuration type. Rebuilt on every load from
        /// registry sub-keys or store entries whose names parse as that enum.
        /// </summary>
        public Dictionary<CylatroShippingPrinterConfigType, IShippingPrinterSettings> ShippingDrucker
        {
            get; set;
        }
        /// <summary>
        /// Printer settings keyed by shipping-method id. The loader keeps only ids that belong to
        /// an active method returned by FindByAmazonPrime(1).
        /// </summary>
        public Dictionary<int, IShippingPrinterSettings> AmazonPrinter
        {
            get; set;
        }

        public string cDruckerLabel
        {
            get; set;
        }

        public string cDruckerVersandetikett
        {
            get; set;
        }

        /// <summary>
        /// Created before the constructor body runs loadFromRegistry, so the loader can append to
        /// it. Loading adds entries without clearing the list first.
        /// </summary>
        public List<ShortKey> lAlternativShortKeys = new List<ShortKey>();

        public string cFehlerTon
        {
            get; set;
        }

        public string cErfolgTon
        {
            get; set;
        }

        public bool NavigationToggleAnimation
        {
            get; set;
        }

        public bool NavigationAutoToggle
        {
            get; set;
        }

        public bool TurnOffTrayIcon
        {
            get; set;
        }

        public bool RDP
        {
            get; set;
        }

        /// <summary>
        /// Id that oLokalWePlatz passes to cylatroWarenlagerplatz when it first builds its object.
        /// </summary>
        public int LocalWePlatz
        {
            get; set;
        }

        private int _kRetourenPlatz;
        /// <summary>
        /// The setter also copies the value into GlobalWMS.Instance.RetourenPlatz in one chained
        /// assignment. Loading the settings therefore updates that global at the same moment.
        /// </summary>
        public int kRetourenPlatz
        {
            get
            {
                return _kRetourenPlatz;
            }
            set
            {
                GlobalWMS.Instance.RetourenPlatz = _kRetourenPlatz = value;
            }
        }

        /// <summary>
        /// Lower bound of a box number range. Both bounds are stored as decimal text, and an empty
        /// or missing stored value loads as 0.
        /// </summary>
        public int BoxenbereichVon
        {
            get; set;
        }

        public int BoxenbereichBis
        {
            get; set;
        }


        /// <summary>
        /// Name of the last dialog, stored under the value name LastDialog.
        /// </summary>
        public string cLastView
        {
            get; set;
        }

        private cylatroWarenlagerplatz _oWarenlagerplatz;
      
        /// <summary>
        /// Built lazily on the first read from the LocalWePlatz value at that moment, then cached.
        /// A later change to LocalWePlatz does not rebuild the cached object.
        /// </summary>
        public cylatroWarenlagerplatz oLokalWePlatz
        {
            get
            {
                if (_oWarenlagerplatz == null)
                {
                    _oWarenlagerplatz = new cylatroWarenlagerplatz(LocalWePlatz);
                }

                return _oWarenlagerplatz;
            }
        }

        /// <summary>
        /// Loading runs inside the constructor, so an exception from loadFromRegistry (such as an
        /// unparsable shortcut key name) propagates out of the constructor. On the early-return
        /// path the object is built with ShippingDrucker and AmazonPrinter still null.
        /// </summary>
        public ArbeitsplatzInfos()
        {
            this.loadFromRegistry();
        }
        /// <summary>
        /// True when at least one stored shortcut uses this key.
        /// </summary>
        public bool HasShortKey(System.Windows.Input.Key oKey)
        {
            return (this.lAlternativShortKeys.Any(oShortKey => oShortKey.oKey == oKey));            
        }

        /// <summary>
        /// Reads the shortcut list of GlobalWMS.Instance.ArbeitsplatzInfos, not of this instance.
        /// For each shortcut with this key, it yields every main navigation item that has a node
        /// named after the shortcut's dialog, and returns the Color of the first one. Example: F5
        /// bound to dialog X, with the second navigation item holding a node X, gives that item's
        /// color. No match returns "".
        /// </summary>
        public string GetShortKeyMenuColor(System.Windows.Input.Key oKey)
        {      
            foreach (NavigationItemData oNavigationItemData in GlobalWMS.Instance.ArbeitsplatzInfos.lAlternativShortKeys
                .Where(oShortKey => oShortKey.oKey == oKey)
                .SelectMany(oShortKey => Navigation.MainNavigation
                    .Where(oNavigationItem => oNavigationItem.Nodes
                        .Any(oNodes => oNodes.Name == oShortKey.cDialog))))
            {
                return oNavigationItemData.Color;
            }

            return "";
        }

        /// <summary>
        /// Reads the RDP flag from the settings store, then fills all properties from the store
        /// that flag selects. In the registry branch, absent values keep the property's current
        /// value. In the file branch, absent text settings become "" and absent flags become false.
        /// </summary>
        public void loadFromRegistry()
        {
            // The database name becomes an extra path level. Empty gives ...\WMS\Arbeitsplatz, and
            // a name D gives ...\WMS\D\Arbeitsplatz, so each database has its own settings.
            string cMandant = string.IsNullOrEmpty(DB.Datenbank) ? "" : $"\\{DB.Datenbank}";

            try
            {
                // Only the exact text "1" selects the registry branch.
                this.RDP = SettingsStore.Read("RDP", NodePath.Settings) == "1";
            }
            catch (System.UnauthorizedAccessException)
            {
                // Only UnauthorizedAccessException is caught. If any value exists under the
                // registry key, that counts as RDP mode. If none exists, an error is shown and
                // loading stops, leaving the dictionaries unassigned and all other properties as
                // they were.
                cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz", true);
                if (cylatroRegistry.GetValueNames().Count > 0)
                {
                    this.RDP = true;
                }
                else
                {
                    cylatroMessageBox.ShowError("Zugriffs Fehler.", "Sie haben keinen Benutzerrechte um auf die Settings.xml zuzugreifen.");
                    return;
                }
            }
            // Setup Dictionaries
            this.ShippingDrucker = new AutoCreateDictionary<CylatroShippingPrinterConfigType, IShippingPrinterSettings>();
            // Fresh dictionaries on every load, so a reload drops printers held from an earlier
            // load.
            this.AmazonPrinter = new AutoCreateDictionary<int, IShippingPrinterSettings>();
            // Active shipping methods (cAktiv "Y") from FindByAmazonPrime(1). Both branches use
            // this list to filter the AmazonPrinter entries.
            List<cylatroVersandart> lAmazonVersandarten = cylatroVersandartList.FindByAmazonPrime(1).Where(o => o.cAktiv == "Y").ToList();

            if (this.RDP)
            {
                cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz", true);
                // Each value name is checked against every known name. Unknown names are ignored,
                // and a number that fails to parse leaves its property unchanged.
                foreach (string valueName in cylatroRegistry.GetValueNames())
                {
                    if (valueName == "DruckerStandard")
                        this.cDruckerStandard = cylatroRegistry.GetValue(valueName);
                    if (valueName == "DruckerLabel")
                        this.cDruckerLabel = cylatroRegistry.GetValue(valueName);
                    if (valueName == "DruckerVersandEtiketten")
                        this.cDruckerVersandetikett = cylatroRegistry.GetValue(valueName);
                    if (valueName == "NavigationToggleAnimation")
                        this.NavigationToggleAnimation = cylatroRegistry.GetValue(valueName) == "1";
                    if (valueName == "NavigationAutoToggle")
                        this.NavigationAutoToggle = cylatroRegistry.GetValue(valueName) == "1";
                    if (valueName == "TurnOffTrayIcon")
                        this.TurnOffTrayIcon = cylatroRegistry.GetValue(valueName) == "1";
                    if (valueName == "cFehlerTon")
                        this.cFehlerTon = cylatroRegistry.GetValue(valueName);
                    if (valueName == "cErfolgTon")
                        this.cErfolgTon = cylatroRegistry.GetValue(valueName);
                    if (valueName == "LokalWePlatz")
                    {
                        string Value = cylatroRegistry.GetValue(valueName);
                        int nTemp = 0;
                        if (int.TryParse(Value, out nTemp))
                            this.LocalWePlatz = nTemp;
                    }
                    if (valueName == "LokalRetourenPlatz")
                    {
                        string Value = cylatroRegistry.GetValue(valueName);
                        int nTemp = 0;
                        if (int.TryParse(Value, out nTemp))
                            this.kRetourenPlatz = nTemp;
                    }

                    if (valueName == "BoxenBereichVon")
                    {
                        // An empty value is treated as "0", so it loads as 0 instead of keeping
                        // the old bound. Non-numeric text still leaves the bound unchanged.
                        string value = cylatroRegistry.GetValue(valueName).Length > 0 ? cylatroRegistry.GetValue(valueName) : "0";
                        int nTemp;
                        if (int.TryParse(value, out nTemp))
                            this.BoxenbereichVon = nTemp;
                    }
                    if (valueName == "BoxenBereichBis")
                    {
                        string value = cylatroRegistry.GetValue(valueName).Length > 0 ? cylatroRegistry.GetValue(valueName) : "0";
                        int nTemp;
                        if (int.TryParse(value, out nTemp))
                            this.BoxenbereichBis = nTemp;
                    }
                    if (valueName == "LastDialog")
                        this.cLastView = cylatroRegistry.GetValue(valueName);

                }

                cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\ShortKeys", true);

                foreach (string valueName in cylatroRegistry.GetValueNames())
                {
                    // Value names are Key enum names, as SetRegistry writes them with
                    // oKey.ToString(). Enum.Parse throws on any other name, which aborts the rest
                    // of the load.
                    System.Windows.Input.Key Key = (System.Windows.Input.Key)System.Enum.Parse(typeof(System.Windows.Input.Key), valueName);
                    this.lAlternativShortKeys.Add(new ShortKey(Key, cylatroRegistry.GetValue(valueName)));
                }

                // Each sub-key stands for one configuration type and holds the values Druckername
                // and PageScaling.
                cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\ShippingPrinter", true);
                List<string> subKeys = cylatroRegistry.GetSubKeyNames().ToList();
                foreach (string subKey in subKeys)
                {
                    cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER,
                        $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\ShippingPrinter\\{subKey}", false);
                    // A fresh settings object per sub-key. Values other than the two handled below
                    // are ignored.
                    IShippingPrinterSettings tmpSettings = new cylatroVersandtooldruckeinstellung();
                    foreach (string valueName in cylatroRegistry.GetValueNames())
                    {
                        switch (valueName)
                        {
                            case "Druckername":
                                {
                                    tmpSettings.cDruckername = cylatroRegistry.GetValue(valueName);
                                    break;
                                }
                            case "PageScaling":
                                {
                                    int tmpPageScaling;
                                    // Non-numeric PageScaling gives 0, because TryParse sets its
                                    // out value to 0 on failure.
                                    int.TryParse(cylatroRegistry.GetValue(valueName), out tmpPageScaling);
                                    tmpSettings.nPageScaling = tmpPageScaling;
                                    break;
                                }
                        }
                    }
                    CylatroShippingPrinterConfigType tmpType;
                    // A sub-key name that is not a CylatroShippingPrinterConfigType leaves tmpType at
                    // the enum's default value.
                    System.Enum.TryParse(subKey, out tmpType);
                    // The sub-key's Druckername and PageScaling are stored under the parsed type,
                    // or under the enum's default value when the name did not parse.
                    ShippingDrucker.Add(tmpType, tmpSettings);
                }

                //Amazon Printer
                cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\AmazonPrimePrinter", true);
                // Sub-key names are shipping-method ids as decimal text, e.g. "12", as SetRegistry
                // writes them.
                subKeys = cylatroRegistry.GetSubKeyNames().ToList();
                foreach (string subKey in subKeys)
                {
                    cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER,
                        $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\AmazonPrimePrinter\\{subKey}", false);
                    IShippingPrinterSettings tmpSettings = new cylatroVersandtooldruckeinstellung();
                    foreach (string valueName in cylatroRegistry.GetValueNames())
                    {
                        switch (valueName)
                        {
                            case "Druckername":
                                {
                                    tmpSettings.cDruckername = cylatroRegistry.GetValue(valueName);
                                    break;
                                }
                            case "PageScaling":
                                {
                                    int tmpPageScaling;
                                    int.TryParse(cylatroRegistry.GetValue(valueName), out tmpPageScaling);
                                    tmpSettings.nPageScaling = tmpPageScaling;
                                    break;
                                }
                        }
                    }
                    int kVersandArt;
                    // A sub-key name that is not a number yields 0.
                    int.TryParse(subKey, out kVersandArt);
                    // Printers for methods that are not in the active list are dropped here. Since
                    // saving writes only what the dictionary holds, they also vanish from the
                    // store on the next save.
                    if (lAmazonVersandarten.Any(o => o.kVersandArt == kVersandArt))
                        AmazonPrinter.Add(kVersandArt, tmpSettings);
                }
            }
            else
            {

                // File branch: all values of the Settings node as a map from name to text.
                Dictionary<string, string> oConfigSettings = SettingsStore.ReadAll(NodePath.Settings);
                //Drucker
                this.cDruckerStandard = oConfigSettings.ContainsKey("DruckerStandard") ? oConfigSettings["DruckerStandard"] : "";
                this.cDruckerLabel = oConfigSettings.ContainsKey("DruckerLabel") ? oConfigSettings["DruckerLabel"] : "";
                this.cDruckerVersandetikett = oConfigSettings.ContainsKey("DruckerVersandEtiketten") ? oConfigSettings["DruckerVersandEtiketten"] : "";
                this.cFehlerTon = oConfigSettings.ContainsKey("cFehlerTon") ? oConfigSettings["cFehlerTon"] : "";
                this.cErfolgTon = oConfigSettings.ContainsKey("cErfolgTon") ? oConfigSettings["cErfolgTon"] : "";

                //Navigation
                this.NavigationToggleAnimation = (oConfigSettings.ContainsKey("NavigationToggleAnimation")
                    ? oConfigSettings["NavigationToggleAnimation"] == "1" ? 1 : 0
                    : 0) == 1;
                // Each of these three flags is true only for the stored text "1". A missing entry
                // or any other text gives false, and the 1/0 step adds nothing to that comparison.
                this.NavigationAutoToggle = (oConfigSettings.ContainsKey("NavigationAutoToggle")
                    ? oConfigSettings["NavigationAutoToggle"] == "1" ? 1 : 0
                    : 0) == 1;
                this.TurnOffTrayIcon = (oConfigSettings.ContainsKey("TurnOffTrayIcon")
                    ? oConfigSettings["TurnOffTrayIcon"] == "1" ? 1 : 0
                    : 0) == 1;

                string cTemp = oConfigSettings.ContainsKey("LokalWePlatz") ? oConfigSettings["LokalWePlatz"] : "";
                this.cLastView = oConfigSettings.ContainsKey("LastDialog") ? oConfigSettings["LastDialog"] : "";
                // Missing box bounds default to "0" and so load as 0.
                string boxenbereichVonTemp = oConfigSettings.ContainsKey("BoxenBereichVon") ? oConfigSettings["BoxenBereichVon"] : "0";
                string boxenbereichBisTemp = oConfigSettings.ContainsKey("BoxenBereichBis") ? oConfigSettings["BoxenBereichBis"] : "0";

                int boxenbereichVon;
                if (int.TryParse(boxenbereichVonTemp, out boxenbereichVon))
                    this.BoxenbereichVon = boxenbereichVon;

                int boxenbereichBis;
                if (int.TryParse(boxenbereichBisTemp, out boxenbereichBis))
                    this.BoxenbereichBis = boxenbereichBis;


                // A missing LokalWePlatz gives "", which fails TryParse and keeps the current
                // value. The returns location below behaves the same.
                int nTemp = 0;
                if (int.TryParse(cTemp, out nTemp))
                    this.LocalWePlatz = nTemp;
                cTemp = oConfigSettings.ContainsKey("LokalRetourenPlatz") ? oConfigSettings["LokalRetourenPlatz"] : "";
                nTemp = 0;
                if (int.TryParse(cTemp, out nTemp))
                    this.kRetourenPlatz = nTemp;

                // Entry names are Key enum names. As in the registry branch, Enum.Parse throws on
                // any other name.
                Dictionary<string, string> oShortKeys = SettingsStore.ReadAll(NodePath.ShortKeys);
                foreach (var oShortKey in oShortKeys)
                {
                    System.Windows.Input.Key Key = (System.Windows.Input.Key)System.Enum.Parse(typeof(System.Windows.Input.Key), oShortKey.Key);
                    this.lAlternativShortKeys.Add(new ShortKey(Key, oShortKey.Value));
                }

                Dictionary<string, string> oShippingSettings = SettingsStore.ReadAll(NodePath.CylatroShippingPrinter);
                foreach (var oShippingSetting in oShippingSettings)
                {
                    // Entries have the form printer;?;scale, e.g. "Label1;?;100" gives printer
                    // Label1 and scale 100. An empty entry yields no parts because of
                    // RemoveEmptyEntries; the saver writes one for a printer without a name. In
                    // that case the settings object keeps its constructed defaults.
                    string[] cTemporary = oShippingSetting.Value.Split(new[] { ";?;" }, System.StringSplitOptions.RemoveEmptyEntries);
                    CylatroShippingPrinterConfigType oConfigType;
                    IShippingPrinterSettings tmpSettings = new cylatroVersandtooldruckeinstellung();
                    if (cTemporary.Length >= 2)
                    {
                        tmpSettings.cDruckername = cTemporary[0];
                        int tmp;
                        int.TryParse(cTemporary[1], out tmp);
                        tmpSettings.nPageScaling = tmp;
                    }
                    // An unknown name leaves the enum's default value. The Any check keeps only
                    // the first entry per type, so a second entry with the same type is skipped
                    // instead of added.
                    System.Enum.TryParse(oShippingSetting.Key.ToString(), out oConfigType);
                    if (!ShippingDrucker.Any(o => o.Key == oConfigType))
                        ShippingDrucker.Add(
                            oConfigType, tmpSettings);
                }

                Dictionary<string, string> oAmazonPrinterSettings = SettingsStore.ReadAll(NodePath.CylatroAmazonPrimePrinter);
                foreach (var oAmazonPrinterSetting in oAmazonPrinterSettings)
                {
                    string[] cTemporary = oAmazonPrinterSetting.Value.Split(new[] { ";?;" }, System.StringSplitOptions.RemoveEmptyEntries);
                    IShippingPrinterSettings tmpSettings = new cylatroVersandtooldruckeinstellung();
                    if (cTemporary.Length >= 2)
                    {
                        tmpSettings.cDruckername = cTemporary[0];
                        int tmp;
                        int.TryParse(cTemporary[1], out tmp);
                        tmpSettings.nPageScaling = tmp;
                    }
                    int kVersandArt;
                    // Strips the prefix before parsing, e.g. "VersandArt12" gives 12. Any other
                    // leftover text gives 0, which is kept only if a listed active method has id
                    // 0.
                    int.TryParse(oAmazonPrinterSetting.Key.Replace(AmazonVersandId, ""), out kVersandArt);
                    if (lAmazonVersandarten.Any(o => o.kVersandArt == kVersandArt))
                        AmazonPrinter.Add(kVersandArt, tmpSettings);
                }
            }
        }

        /// <summary>
        /// Writes every property to the store that RDP selects, under the same names the loader
        /// reads.
        /// </summary>
        public void speicherInRegistryOrFile()
        {
            string cMandant = string.IsNullOrEmpty(DB.Datenbank) ? "" : $"\\{DB.Datenbank}";

            if (this.RDP)
            {
                try
                {
                    // Records RDP mode in the settings store. Any exception there is swallowed, so
                    // the registry save below still runs when the store cannot be written.
                    SettingsStore.Write("RDP", "1", NodePath.Settings);
                }
                catch (System.Exception)
                {
                }

                this.SetRegistry(cMandant);
            }
            else
            {

                // Non-RDP: every value goes to the settings store as text, with booleans as
                // "1"/"0" and numbers as decimal.
                SettingsStore.Write("RDP", "0", NodePath.Settings);
                //Drucker
                SettingsStore.Write("DruckerStandard", cDruckerStandard, NodePath.Settings);
                SettingsStore.Write("DruckerLabel", cDruckerLabel, NodePath.Settings);
                SettingsStore.Write("DruckerVersandEtiketten", cDruckerVersandetikett, NodePath.Settings);
                SettingsStore.Write("cFehlerTon", cFehlerTon, NodePath.Settings);
                SettingsStore.Write("cErfolgTon", cErfolgTon, NodePath.Settings);

                //Navigation
                SettingsStore.Write("NavigationToggleAnimation", NavigationToggleAnimation ? "1" : "0",
                    NodePath.Settings);
                SettingsStore.Write("NavigationAutoToggle", NavigationAutoToggle ? "1" : "0", NodePath.Settings);
                SettingsStore.Write("TurnOffTrayIcon", TurnOffTrayIcon ? "1" : "0", NodePath.Settings);

                SettingsStore.Write("LokalWePlatz", this.LocalWePlatz.ToString(), NodePath.Settings);
                SettingsStore.Write("LokalRetourenPlatz", this.kRetourenPlatz.ToString(), NodePath.Settings);
                SettingsStore.Write("BoxenBereichVon", this.BoxenbereichVon.ToString(), NodePath.Settings);
                SettingsStore.Write("BoxenBereichBis", this.BoxenbereichBis.ToString(), NodePath.Settings);
                SettingsStore.Write("LastDialog", cLastView, NodePath.Settings);

                // Each list node is cleared before writing, so removed shortcuts or printers do
                // not survive in the store.
                SettingsStore.ClearAll(NodePath.ShortKeys);
                foreach (ShortKey oShortKey in this.lAlternativShortKeys)
                {
                    SettingsStore.Write(oShortKey.oKey.ToString(), oShortKey.cDialog, NodePath.ShortKeys);
                }

                //Shipping Setttings
                SettingsStore.ClearAll(NodePath.CylatroShippingPrinter);
                foreach (KeyValuePair<CylatroShippingPrinterConfigType, IShippingPrinterSettings> oShippingConfig in
                    ShippingDrucker)
                {
                    // A printer with an empty name is written as an empty string. The loader's
                    // length check then leaves that entry at default settings.
                    string value = oShippingConfig.Value.cDruckername.Length > 0
                        ? $"{oShippingConfig.Value.cDruckername};?;{oShippingConfig.Value.nPageScaling.ToString()}"
                        : "";
                    SettingsStore.Write(oShippingConfig.Key.ToString(), value, NodePath.CylatroShippingPrinter);
                }
                //Amazon
                SettingsStore.ClearAll(NodePath.CylatroAmazonPrimePrinter);
                foreach (var amazonPrinter in AmazonPrinter)
                {
                    string value = amazonPrinter.Value.cDruckername.Length > 0
                        ? $"{amazonPrinter.Value.cDruckername};?;{amazonPrinter.Value.nPageScaling.ToString()}"
                        : "";
                    // The key is the prefix plus the id, e.g. "VersandArt12", matching what the
                    // loader strips.
                    SettingsStore.Write(string.Format("{0}{1}", AmazonVersandId, amazonPrinter.Key.ToString()), value,
                        NodePath.CylatroAmazonPrimePrinter);
                }
            }
        }

        /// <summary>
        /// Rebuilds the registry layout under the per-database key. It creates the parent keys and
        /// deletes and recreates the three list sub-keys empty, so stale entries vanish. It then
        /// writes the single values, the shortcuts, and one sub-key per printer.
        /// </summary>
        private void SetRegistry(string cMandant)
        {
            // Selecting an empty path makes the current-user root the current key, so the
            // CreateSubKey and DeleteSubKey paths below are full paths from there.
            cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, "", true);
            cylatroRegistry.CreateSubKey($"Software\\example-vendor\\WMS{cMandant}");
            cylatroRegistry.CreateSubKey($"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz");

            cylatroRegistry.DeleteSubKey($"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\ShortKeys", false);

            cylatroRegistry.CreateSubKey($"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\ShortKeys");

            //ShippingPrinter
            cylatroRegistry.DeleteSubKey($"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\ShippingPrinter", false);
            cylatroRegistry.CreateSubKey($"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\ShippingPrinter");

            //Amazon
            cylatroRegistry.DeleteSubKey($"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\AmazonPrimePrinter", false);
            cylatroRegistry.CreateSubKey($"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\AmazonPrimePrinter");

            // Single values go directly under Arbeitsplatz, where the RDP load loop reads them.
            cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz", true);

            //Drucker
            cylatroRegistry.Set("DruckerStandard", cDruckerStandard);
            cylatroRegistry.Set("DruckerLabel", cDruckerLabel);
            cylatroRegistry.Set("DruckerVersandEtiketten", cDruckerVersandetikett);
            cylatroRegistry.Set("cFehlerTon", cFehlerTon);
            cylatroRegistry.Set("cErfolgTon", cErfolgTon);

            //Navigation
            cylatroRegistry.Set("NavigationToggleAnimation", NavigationToggleAnimation ? "1" : "0");
            cylatroRegistry.Set("NavigationAutoToggle", NavigationAutoToggle ? "1" : "0");
            cylatroRegistry.Set("TurnOffTrayIcon", TurnOffTrayIcon ? "1" : "0");

            cylatroRegistry.Set("LokalWePlatz", this.LocalWePlatz.ToString());
            cylatroRegistry.Set("LokalRetourenPlatz", this.kRetourenPlatz.ToString());
            cylatroRegistry.Set("BoxenBereichVon", this.BoxenbereichVon.ToString());
            cylatroRegistry.Set("BoxenBereichBis", this.BoxenbereichBis.ToString());
            cylatroRegistry.Set("LastDialog", this.cLastView);

            cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\ShortKeys", true);
            foreach (ShortKey oShortKey in this.lAlternativShortKeys)
            {
                cylatroRegistry.Set(oShortKey.oKey.ToString(), oShortKey.cDialog);
            }

            cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz", true);
            foreach (KeyValuePair<CylatroShippingPrinterConfigType, IShippingPrinterSettings> oShippingConfig in this.ShippingDrucker)
            {
                // Create and delete paths in this loop are relative to the current key.
                // Arbeitsplatz is therefore reselected at the top of every iteration, since the
                // previous iteration left the selection on a printer sub-key.
                cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz", true);
                string key = oShippingConfig.Key.ToString();
                // The sub-key is named after the enum name, which the loader turns back into the
                // type with Enum.TryParse.
                cylatroRegistry.DeleteSubKey($"ShippingPrinter\\{key}", false);
                cylatroRegistry.CreateSubKey($"ShippingPrinter\\{key}");
                cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\ShippingPrinter\\{key}", true);
                cylatroRegistry.Set("Druckername", oShippingConfig.Value.cDruckername);
                cylatroRegistry.Set("PageScaling", oShippingConfig.Value.nPageScaling.ToString());
            }

            cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz", true);
            foreach (var amazonPrimePrinter in this.AmazonPrinter)
            {
                cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz", true);
                int key = amazonPrimePrinter.Key;
                // The id as decimal text, the form the loader's int.TryParse reads back.
                string sKey = key.ToString();
                cylatroRegistry.DeleteSubKey($"AmazonPrimePrinter\\{sKey}", false);
                cylatroRegistry.CreateSubKey($"AmazonPrimePrinter\\{sKey}");
                cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, $"Software\\example-vendor\\WMS{cMandant}\\Arbeitsplatz\\AmazonPrimePrinter\\{sKey}", true);
                cylatroRegistry.Set("Druckername", amazonPrimePrinter.Value.cDruckername);
                cylatroRegistry.Set("PageScaling", amazonPrimePrinter.Value.nPageScaling.ToString());
            }

            // Flush runs once, after all values and sub-keys are written.
            cylatroRegistry.Flush();
        }

        /// <summary>
        /// The explicit values 1 to 3 keep each member's number fixed even if members are
        /// reordered.
        /// </summary>
        public enum DruckerTyp
        {
            StandardDrucker = 1,
            Labeldrucker = 2,
            Versandetikettendrucker = 3,
        }
    }
}
