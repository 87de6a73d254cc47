/*
 * Lets the user narrow a set of listings, either live offers or templates depending on Mode, by
 * site, account, listing type, criteria rows and a category tree, and then hands the checked
 * listing ids to MassenUpdateDialog. A filter click runs ApplyFilter. ApplyFilter calls
 * BuildSqlCondition, which assembles the SQL condition, collects databaseFieldNames and reloads
 * checkedItemIds from the database, and then installs the same condition as the lvItems filter.
 * The item check handlers and the check-all box keep checkedItemIds and uncheckedItemIds disjoint,
 * and both lists drive the tab text and the apply button. Any change to site, account, listing
 * type, AND/OR link or categories disables the apply button until the filter is run again. When
 * metadata is missing, the constructor returns before building any controls, and ShowDialog then
 * returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using privaNix;
using talteNor.cylatroListViewEx;
using melveFen.Classes;
using melveFen.Classes.Ebay.Helper;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    using Mode = EbayHelper.Mode;

    public partial class MassenUpdate : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Value that the fixed-price key maps to in listingTypes; it is written into the SQL
        /// condition and is also what ListingType returns.
        /// </summary>
        private const string detailsCondition = "Festpreisangebot";
        private const string cFilterName = "FilterName";
        private Mode Mode;  //Operationsmodus: Angebotsvorlagen oder aktuell eingestellte Angebote
        private EbayHelper.ListViewHelperMassenUpdate listViewHelper;     //Besondere Verhalten und Könnensweisen des ListViewEx für diesen Dialog
        private readonly CategoryCache categoryCache = new CategoryCache();    // um nur einmalig die SQL Rows abfragen zu müssen
        private Button btnApply;  //Button "Übernehmen" im Footer
        /// <summary>
        /// Ids of the listings currently checked. OnApplyClick passes this list to the follow-up
        /// dialog, and UpdateItemsTabText shows its count.
        /// </summary>
        private readonly List<int> checkedItemIds = new List<int>();  //Hauptzustandsliste
        /// <summary>
        /// Ids unchecked since the last filter run. Comparing this list with checkedItemIds is what
        /// decides whether the check-all box shows Checked, Unchecked or Indeterminate.
        /// </summary>
        private readonly List<int> uncheckedItemIds = new List<int>();
        /// <summary>
        /// The Indeterminate branch of OnCheckAllStateChanged reads this to decide which way to
        /// toggle, so every place that sets the box also updates it.
        /// </summary>
        private CheckState previousCheckState; //Vorheriger Zustand CheckAll Checkbox    
        /// <summary>
        /// Set by ApplyFilter and passed to the follow-up dialog in OnApplyClick.
        /// </summary>
        private bool considerCategories;   //Kategorien beachten
        /// <summary>
        /// Filled by BuildSqlCondition and passed to the follow-up dialog; after any filter run it
        /// holds at least one name.
        /// </summary>
        private List<string> databaseFieldNames = new List<string> { };  //Globalen Variablen für SQL
        /// <summary>
        /// Keys are the texts shown in cbListingType, because both ListingType and
        /// BuildSqlCondition look up the selected display string. Values are the texts that go into
        /// the SQL condition.
        /// </summary>
        private readonly Dictionary<string, string> listingTypes = new Dictionary<string, string>
        {{cSchmelzstueckFestpreis, detailsCondition},
         {cSchmelzstueckAuktion, "Auktions- / Festpreisangebot"}};

        /// <summary>
        /// Set only when the constructor returns early; ShowDialog reads it.
        /// </summary>
        private readonly bool bMetadataMissing;

        /// <summary>
        /// Becomes true once the follow-up dialog has returned OK; callers can read it after this
        /// form closes.
        /// </summary>
        public bool bExecutedAtLeastOneUpdate { get; private set; }

        //Properties
        private int SiteId
        {
            get
            {
                // Read by LoadCategories, BuildSqlCondition and the criteria helper. The
                // constructor selects a site right after cbSite.Init, before any of these run.
                return ((cylatroEbay_xx_sites)cbSite.SelectedValueObject).SiteID;
            }
        }

        private int kEbayUser
        {
            get
            {
                cylatroEbay_user Usr = (cylatroEbay_user)cbEbayUser.SelectedValueObject;
                // A null selection is reported as 0.
                if (Usr == null)
                {
                    return 0;
                }
                return Usr.kEbayuser;
            }
        }

        /// <summary>
        /// Also handed to the criteria helper as a callback, so the helper always sees the current
        /// selection.
        /// </summary>
        private string ListingType
        {
            get
            {
                // Throws KeyNotFoundException if the displayed text is not a key of listingTypes.
                return listingTypes[cbListingType.getSelectedDisplayString()];
            }
        }

        private string cSqlBedingungLaufendeAngeboteOderAngebotsvorlagen
        {
            get
            {
                // BuildSqlCondition starts its builder with this fragment, so templates and live
                // offers get different base conditions.
                return !Mode.bAngeboteLaufende ? EbayHelper.cSqlFilterAngebotsVorlagenStandard : EbayHelper.cSqlFilterLaufendeAngebote;
            }
        }

        //Konstruktor 
        public MassenUpdate(Mode oMode)
        {         
            //Prüfung auf vorhandene Ebay-Benutzer und Metadaten
            if (!EbaySettingsHelper.MessageEbayUsersAndMetadataMissing())
            {
                // The form is not initialised in this case; ShowDialog checks this flag and
                // returns Cancel without showing the form.
                bMetadataMissing = true;
                return;
            }

            // Creates the controls and attaches the designer-wired handlers (category AfterCheck,
            // item check, check-all, footer clicks); nothing above this line may touch a control.
            InitializeComponent();

            // Double buffering reduces flicker when the form repaints.
            DoubleBuffered = true;

            // Mode has to be settled here, before the list views, the header helper and the
            // criteria helper read it.
            oMode.checkLaufendeAngeboteOrAngebotsVorlagen();
            Mode = oMode;   //Überlässt es dem DialogFenster, zu ermitteln, in welchem Modus es gerade arbeitet (laufendeAngebote oder Angebotsvorlagen).

            if (oMode.bAngeboteLaufende)
            {
                Text = "Aktuell laufende Ebay Angebote massenweise ändern";
                dialogHeader.Description = "Bearbeiten Sie laufende Ebay Angebote.";
            }
            else
            {
                Text = "Ebay Angebotsvorlagen massenweise ändern";
                dialogHeader.Description = "Bearbeiten Sie Ebay Angebotsvorlagen.";
            }

            // The header title repeats the window title chosen above.
            dialogHeader.Text = Text;

            //Dialogfunktionen der Footer einstellen
            dialogFooter.getButton(privaNix.cylatroFooterType.ThreeButton).TabIndex = 0;
            // The footer buttons get tab indices 0 to 3 in the order set here.
            dialogFooter.getButton(privaNix.cylatroFooterType.TwoButton).TabIndex = 1;
            btnApply = dialogFooter.getButton(privaNix.cylatroFooterType.CrossButton);   //Übernehmen
            btnApply.TabIndex = 2;
            Button LKeyCtrl = dialogFooter.getButton(privaNix.cylatroFooterType.Help);
            LKeyCtrl.TabIndex = 3;
            // A button with a DialogResult closes the modal form with that result when clicked, so
            // this button ends the dialog with Abort.
            LKeyCtrl.DialogResult = DialogResult.Abort;

            // Row editing in lvCriteria is fully delegated to listViewHelper.
            btnAddRow.Click += OnAddRowClick;
            btnDeleteRow.Click += OnDeleteRowClick;

            // With Sorted on, siblings appear in alphabetical order whatever order
            // FillCategoryTree adds them in.
            tvCategories.Sorted = true;

            // Each mode uses its own ListViewID for each of the two list views.
            lvItems.ListViewID = oMode.bAngeboteLaufende ? 187 : 205;
            // The same setup is used for lvItems and lvUsers: object type, SQL frame and an id
            // filter that keeps the list empty until the first run.
            InitItemListView(lvItems);
            UpdateItemsTabText();

            lvUsers.ListViewID = oMode.bAngeboteLaufende ? 198 : 204;
            InitItemListView(lvUsers);
            UpdateUsersTabText();

            // Spezialfunktionen dieser Liste

            listViewHelper = new EbayHelper.ListViewHelperMassenUpdate(
                lvCriteria, oMode,
                GetSiteId,
                GetEbayUser,
                GetListingType,
                true,
                null,
                null,
                DisableApplyButton);

            // The criteria list view is driven by listViewHelper and does not handle its own
            // events.
            lvCriteria.AutoEvents = false;

            // Sites are shown by cName, and their SiteID is stored as the value string.
            cbSite.Init(EbayMetadataHelper.GetSitesForAllEbayUsers(EbayMetadataHelper.GetEbaySitesOption.WithoutAllEbaySites), row => row.cName, row => row.SiteID.ToString());

            cbSite.SelectedIndexChanged += OnSiteChanged;
            // Selecting the site raises OnSiteChanged, which fills the category tree;
            // listViewHelper must therefore already exist at this point.
            cbSite.SelectItem<cylatroEbay_xx_sites>(row => row.SiteID == cylatroEbay_xx_sites.EbayXxSitesDeutschland.SiteID);

            // The entry "Alle Ebay Accounts" sits at index 0, and BuildSqlCondition adds no
            // account condition for that index.
            cbEbayUser.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.Empty, true, "Alle Ebay Accounts", cEbayUserSelect, null, false, null);

            cbEbayUser.SelectedIndexChanged += OnEbayUserChanged;

            // The first entry is selected before the change handler is attached, so this initial
            // selection does not run OnListingTypeChanged.
            cbListingType.fillPrimitive(listingTypes);
            cbListingType.SelectedIndex = 0;

            cbListingType.SelectedIndexChanged += OnListingTypeChanged;

            // Only rbOr is wired. rbAnd and rbOr share one container, so checking either one
            // changes rbOr.Checked and raises this event in both directions.
            rbOr.CheckedChanged += OnConditionLinkChanged;

            // Starts the toggle memory from the designer's initial state.
            previousCheckState = cbCheckAll.CheckState;

            // No item is checked yet, so the apply button starts out disabled.
            UpdateApplyButton();
            bExecutedAtLeastOneUpdate = false;
        }
        
        /// <summary>
        /// Full filter run: uses the default FilterArt, which includes criteria rows and
        /// categories.
        /// </summary>
        private void OnFilterClick(object a, EventArgs b)
        {
            ApplyFilter();
        }

        private void OnFilterSimpleClick(object a, EventArgs b)
        {
            // Simple filter run: FilterArt.Angebot skips criteria rows and categories in
            // BuildSqlCondition.
            ApplyFilter(FilterArt.Angebot);
        }

        private void ApplyFilter(FilterArt a = FilterArt.Angebotsvorlage)
        {
            // The old filter under the same key is removed first, so successive runs replace the
            // condition instead of stacking.
            lvItems.deleteFilter(cName);
            lvItems.addFilter(new cylatroListViewExFilter(
                cName, BuildSqlCondition(a)));
            // BuildSqlCondition has already reloaded checkedItemIds at this point, so the refresh
            // and the check-all box work from the new selection.
            RefreshItems();
            tabResults.SelectTab(tabPageItems);
            // Categories are passed on for templates, and for live offers only when the listing
            // type matches cVollKorrekteVerhältnisse.
            considerCategories = !Mode.bAngeboteLaufende || (cbListingType.getSelectedDisplayString() == cVollKorrekteVerhältnisse);
            // Re-enables the apply button if any loaded row is checked, undoing the disabling done
            // by earlier input changes.
            UpdateApplyButton();
        }

        private void OnApplyClick(object a, EventArgs b)
        {
            MassenUpdateDialog x = new MassenUpdateDialog(
                Mode.takeOverLaufendeAngeboteAngebotsvorlagen(false),
                SiteId, kEbayUser, ListingType, considerCategories, checkedItemIds, databaseFieldNames);

            if (x.ShowDialog() == DialogResult.OK)
            {
                // After the changes have been applied, the users tab is limited to the listings
                // that were actually changed.
                lvUsers.deleteFilter(cListingIDs);
                // Example: with checked ids 4 and 9 the filter text is "IN (4,9)".
                lvUsers.addFilter(new cylatroListViewExFilter(cListingIDs, $"IN ({string.Join(",", checkedItemIds)})"));

                RefreshUsers();

                //Der Dialog ist fertig, die Änderungen wurden bereits live gesetzt     
                checkedItemIds.AddRange(uncheckedItemIds);
                // The unchecked list is emptied after its ids are moved, so the two lists stay
                // disjoint.
                uncheckedItemIds.Clear();
                // Reloads the item list; RefreshItems also resets the check-all box from the new
                // row count.
                RefreshItems();
                bExecutedAtLeastOneUpdate = true;
            }
        }

        /// <summary>
        /// Checking a category node applies the same checked state to its whole subtree. The
        /// handler is detached while the children are set, because each child's Checked change
        /// would otherwise raise AfterCheck again and recurse into that child's subtree once more.
        /// </summary>
        private void OnCategoryAfterCheck(object a, TreeViewEventArgs b)
        {
            tvCategories.AfterCheck -= OnCategoryAfterCheck;
            ForSubtree(b.Node, node => node.Checked = b.Node.Checked);
            tvCategories.AfterCheck += OnCategoryAfterCheck;
            // A changed category selection makes the last filter result stale, so applying stays
            // blocked until the filter is run again.
            btnApply.Enabled = false;
        }

        private void OnItemCheckedChanged(cylatroItemCheckedEventArgs a)
        {
            // Both id lists store the kItem of the row object.
            int LInteger =  ((cylatroEbay_item)a.Object).kItem;

            if (a.Checked)
            {
                // List.Remove does nothing when the id is absent, so a first toggle on an id that
                // was never recorded is harmless.
                checkedItemIds.Add(LInteger);
                uncheckedItemIds.Remove(LInteger);
            }
            else
            {
                checkedItemIds.Remove(LInteger);
                uncheckedItemIds.Add(LInteger);
            }

            // The check-all box is set in code, so its handler is detached first. Otherwise
            // setting it would check or uncheck every item and undo the single change just made.
            cbCheckAll.CheckStateChanged -= OnCheckAllStateChanged;
            // Example: with 3 checked and 0 unchecked ids the box shows Checked. With 0 checked it
            // shows Unchecked. With 2 checked and 1 unchecked it shows Indeterminate.
            cbCheckAll.CheckState =
                !checkedItemIds.Any() ? CheckState.Unchecked :
                !uncheckedItemIds.Any() ? CheckState.Checked : CheckState.Indeterminate;
            // Keeps the toggle memory in step with the state just set, so a later click into
            // Indeterminate flips the right way.
            previousCheckState = cbCheckAll.CheckState;
            cbCheckAll.CheckStateChanged += OnCheckAllStateChanged;

            UpdateItemsTabText();
            UpdateApplyButton();
        }

        private void OnCheckAllStateChanged(object a, EventArgs b)
        {
            // Checked and Unchecked apply to every row. Indeterminate is redirected to one of them
            // and is handled by the nested call.
            switch (cbCheckAll.CheckState)
            {
                case CheckState.Indeterminate:
                    // Users only switch between checked and unchecked; clicking into the
                    // indeterminate state is turned into the opposite of the previous state.
                    // Setting CheckState here raises this handler again with that state, so this
                    // call returns at once.
                    cbCheckAll.CheckState = previousCheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    return;
                case CheckState.Checked:
                    lvItems.CheckAll();
                    // Check all moves every unchecked id into the checked list, so the two lists
                    // stay disjoint and together cover all listed items.
                    checkedItemIds.AddRange(uncheckedItemIds);
                    uncheckedItemIds.Clear();
                    break;
                case CheckState.Unchecked:
                    lvItems.UncheckAll();
                    uncheckedItemIds.AddRange(checkedItemIds);
                    checkedItemIds.Clear();
                    break;
            }

            // Records the final state for the next click into Indeterminate.
            previousCheckState = cbCheckAll.CheckState;

            UpdateItemsTabText();
            UpdateApplyButton();
        }

        /// <summary>
        /// Builds the tree from the cached list: top-level categories become roots, and
        /// AddChildNodes attaches descendants by parent id. A category whose parent is not in the
        /// list is never shown. Example: A (level 1, id 10), B (parent 10) and C (parent 20,
        /// absent) give A with child B, and C is dropped.
        /// </summary>
        private void FillCategoryTree()
        {
            tvCategories.Nodes.Clear();
            // A copy is taken so that removing placed nodes does not shrink the cached list for
            // this site.
            List<cylatroEbay_xx_categories> ebayCategories = new List<cylatroEbay_xx_categories>(categoryCache.GetCategories(SiteId, LoadCategories));

            // The loop walks a second copy, because ebayCategories shrinks inside the loop, both
            // here and in AddChildNodes.
            foreach (cylatroEbay_xx_categories category in new List<cylatroEbay_xx_categories>(ebayCategories))
            {
                if (IsTopLevel(category))
                {
                    TreeNode node = CreateNode(category);
                    tvCategories.Nodes.Add(node);
                    // Each category that has been placed is removed, so it is never added to the
                    // tree twice.
                    ebayCategories.Remove(category);
                    AddChildNodes(node, ebayCategories);
                }
            }
        }

        /// <summary>
        /// Called through CategoryCache only when the current site has no cached list yet; it reads
        /// SiteId itself.
        /// </summary>
        private List<cylatroEbay_xx_categories> LoadCategories(int a)
        {
            var categories = new cylatroEbay_xx_categoriesList();

            // The starting categories depend on the mode.
            if (Mode.bAngeboteLaufende)
            {
                categories.getKategorienMitLaufendenAngeboten(SiteId);
            }
            else
            {
                categories.getKategorienMitAngebotsVorlagen(SiteId);
            }

            List<cylatroEbay_xx_categories> tmpCategories = new List<cylatroEbay_xx_categories>(categories);

            // Top-level categories need no parent, so only the others start the walk upwards.
            tmpCategories.RemoveAll(x => IsTopLevel(x));

            // Loads the parent categories level by level until only top-level ones remain, so the
            // tree can always be connected up to a root. If a parent lookup returns nothing, the
            // loop ends.
            while (tmpCategories.Count != 0)
            {
                var parentCategories = new cylatroEbay_xx_categoriesList();
                // Asks for the parents of the current batch by their category ids, and the result
                // becomes the next batch.
                parentCategories.getOberKategorien(tmpCategories.Select(x => x.CategoryId), SiteId);
                categories.AddRange(parentCategories);
                tmpCategories = parentCategories;
                tmpCategories.RemoveAll(x => IsTopLevel(x));
            }

            List<cylatroEbay_xx_categories> rt = new List<cylatroEbay_xx_categories>();
            // Removes duplicates by CategoryId and keeps the first occurrence. Example: if ids 5,
            // 7, 5 are loaded, the result holds 5 and 7.
            HashSet<int> hs = new HashSet<int>(categories.Select(x => x.CategoryId));

            foreach (var c in categories)
            {
                if (hs.Contains(c.CategoryId))
                {
                    rt.Add(c);
                    hs.Remove(c.CategoryId);
                }
            }

            return rt;
        }

        /// <summary>
        /// Level 1 marks a root of the category tree.
        /// </summary>
        private bool IsTopLevel(cylatroEbay_xx_categories a)
        {
            return a.CategoryLevel == 1;
        }

        /// <summary>
        /// Tag holds the category id as a boxed int; AddChildNodes and BuildSqlCondition cast it
        /// back with (int).
        /// </summary>
        private TreeNode CreateNode(cylatroEbay_xx_categories a)
        {
            TreeNode RNode = new TreeNode();
            RNode.Text = a.CategoryName;
            RNode.Tag = a.CategoryId;
            return RNode;
        }

        /// <summary>
        /// Depth-first: each matched category is attached, removed from the shared list and then
        /// searched for its own children, so every category is placed at most once.
        /// </summary>
        private void AddChildNodes(TreeNode a, List<cylatroEbay_xx_categories> lKategorien)
        {
            // The loop runs over a copy, because matched categories are removed from lKategorien,
            // also during the recursion.
            foreach (cylatroEbay_xx_categories category in new List<cylatroEbay_xx_categories>(lKategorien))
            {
                // A child matches when its parent id equals the id stored in the node's Tag.
                if (category.CategoryParentId == (int)a.Tag)
                {
                    TreeNode RNode = CreateNode(category);
                    a.Nodes.Add(RNode);
                    lKategorien.Remove(category);
                    AddChildNodes(RNode, lKategorien);
                }
            }
        }

        /// <summary>
        /// Visits every node of the tree, root by root.
        /// </summary>
        private void ForEachNode(TreeView a, Action<TreeNode> action)
        {
            foreach (TreeNode nod in a.Nodes)
            {
                ForSubtree(nod, action);
            }
        }

        /// <summary>
        /// Pre-order: the action runs on a node before its children, which OnCategoryAfterCheck
        /// relies on to copy the node's state downwards.
        /// </summary>
        private void ForSubtree(TreeNode a, Action<TreeNode> action)
        {
            action(a);
            foreach (TreeNode node in a.Nodes)
            {
                ForSubtree(node, action);
            }
        }

        private void RefreshItems()
        {
            // The list reloads with whatever filter ApplyFilter or InitItemListView last
            // installed.
            lvItems.refreshData(false);
            // The check-all box mirrors the freshly loaded list without running its handler:
            // Checked when there are rows, Unchecked when the list is empty.
            cbCheckAll.CheckStateChanged -= OnCheckAllStateChanged;
            cbCheckAll.CheckState = lvItems.VirtualListSize == 0 ? CheckState.Unchecked : CheckState.Checked;
            previousCheckState = cbCheckAll.CheckState;
            cbCheckAll.CheckStateChanged += OnCheckAllStateChanged;
            UpdateItemsTabText();
            UpdateApplyButton();
        }

        private void UpdateItemsTabText()
        {
            // The count shown is the number of checked ids, not the number of rows.
            tabPageItems.Text = string.Format(Mode.bAngeboteLaufende ? EbayHelper.cEinstellungenInEbayAngeboten : EbayHelper.cBereitsEingestellteAngebote, checkedItemIds.Count);
        }

        private void RefreshUsers()
        {
            lvUsers.refreshData(false);
            UpdateUsersTabText();
        }

        private void UpdateUsersTabText()
        {
            // Uses the other format string than UpdateItemsTabText and counts the rows of lvUsers.
            tabPageUsers.Text = string.Format(Mode.bAngeboteLaufende ? EbayHelper.cBereitsEingestellteAngebote :
                EbayHelper.cEinstellungenInEbayAngeboten, lvUsers.VirtualListSize);
        }

        //führt auch SQL aus
        private string BuildSqlCondition(FilterArt a = FilterArt.Angebotsvorlage)
        {
            // The field names are collected again on every call; stale names from a previous
            // filter would otherwise reach the follow-up dialog.
            databaseFieldNames.Clear();
            // The condition is concatenated from fragments, each value followed by
            // cFiltersPropertiesAndParameters.
            var RStringBuilder = new StringBuilder(cSqlBedingungLaufendeAngeboteOderAngebotsvorlagen);

            if (cbEbayUser.SelectedIndex != 0)
            {
                RStringBuilder.Append($"{((cylatroEbay_user)cbEbayUser.SelectedValueObject).kEbayuser}{cFiltersPropertiesAndParameters}");
            }

            // The value written is the listingTypes entry for the displayed key, the same value
            // ListingType returns.
            RStringBuilder.Append($"{listingTypes[cbListingType.getSelectedDisplayString()]}'{cFiltersPropertiesAndParameters}");
            RStringBuilder.Append($"{SiteId}{cFiltersPropertiesAndParameters}");

            // Criteria rows and the category tree count only in this filter type. The simple
            // filter uses just the account, listing type and site.
            if (a == FilterArt.Angebotsvorlage)
            {
                //Zu behandelnde, vorhandene Datenbankfeldnamen sammeln
                if (lvCriteria.DataObjectList.Count != 0)
                {
                    // The link word between criteria follows the AND/OR radio buttons.
                    string LMore = rbOr.Checked ? cOr : cAnd;
                    bool Frst = true;

                    foreach (cylatroObject ob in lvCriteria.DataObjectList)
                    {
                        string LBed = listViewHelper.getSqlAndAddDatenbankfeldName(ob, databaseFieldNames);

                        if (!string.IsNullOrEmpty(LBed))
                        {
                            // The opening parenthesis is written only before the first condition
                            // that is not empty. The closing one below is written only when at
                            // least one was added, so empty criterion rows leave no empty
                            // parentheses behind.
                            if (Frst)
                            {
                                RStringBuilder.Append(cAndOpeningParenthesis);
                            }
                            // Example: rows giving conditions "A", empty and "B" with OR selected
                            // append the opening parenthesis, "A", then cOr, the separator and
                            // "B", and finally the closing parenthesis.
                            RStringBuilder.Append($"{(Frst ? "" : $"{LMore}{cFiltersPropertiesAndParameters}")}{LBed}");

                            Frst = false;
                        }
                    }

                    if (!Frst)
                    {
                        RStringBuilder.Append(cClosingBrac);
                    }
                }

                // Checking a node checks its subtree, so a checked parent contributes its own id
                // and the ids of all its descendants.
                List<int> LCategories = new List<int>();
                ForEachNode(tvCategories, x =>
                {
                    if (x.Checked)
                    {
                        LCategories.Add((int)x.Tag);
                    }
                });

                if (LCategories.Count != 0)
                {
                    // Example: checked category ids 3 and 8 add the category column followed by
                    // "IN (3,8)".
                    RStringBuilder.Append($"{cFiltersPropertiesAndParameters}{cKategorien}IN ({string.Join(",", LCategories)})");
                }
            }

            // When no criterion row contributes a field name, the listing id column is passed on
            // as the only field, so the follow-up dialog never receives an empty field list.
            if (!databaseFieldNames.Any())
            {
                databaseFieldNames.Add(cListingIDs);
            }

            {
                // Running the filter rebuilds the selection from the database. Every listing that
                // matches the condition starts out checked, and listings that were unchecked
                // before are forgotten.
                string LSqlBed = RStringBuilder.ToString();

                //Invoke this in order to be consistent with all the counters
                checkedItemIds.Clear();
                uncheckedItemIds.Clear();
                // The query result becomes the new checked list, so checkedItemIds always holds
                // the ids of the current filter. RefreshItems then sets the check-all box to
                // match.
                checkedItemIds.AddRange(DB.GetObjectsOfSingleColumnTable(
                    $"SELECT {cListingIDs} FROM {EbayHelper.cSqlTableBaseEbayItem}{cFiltersPropertiesAndParameters}{LSqlBed}",
                    new pelriTix[0]).Cast<int>());
                // ApplyFilter installs this same text as the lvItems filter, so the shown rows and
                // checkedItemIds come from one condition.
                return LSqlBed;
            }
        }

        private void UpdateApplyButton()
        {
            // Apply is enabled only when at least one loaded row is checked.
            btnApply.Enabled = lvItems.DataRowList.Values.ToList().Exists(x => x
                                                                .Checked);
        }
        
        /// <summary>
        /// Used for both lvItems and lvUsers.
        /// </summary>
        private void InitItemListView(cylatroListViewEx a)
        {
            a.cylatroObjectType = typeof(cylatroEbay_item);
            // The filters added later are appended after this frame.
            a.SQLFrame =
                $"SELECT {EbayHelper.cSqlTableBaseEbayItem}{cFiltersPropertiesAndParameters}{cWHERE}";

            EbayHelper.HeaderHelper headerHelper = new EbayHelper.HeaderHelper(Mode, a);
            a.addSqlOverfillMember(headerHelper.oHeaderInterneNummerEbayOrAlienItem);
            // The id filter "-1" keeps the list empty until the first filter has been run.
            a.addFilter(new cylatroListViewExFilter(cListingIDs, "-1"));
        }

        /// <summary>
        /// Declared with new, not override, so the metadata check applies only when the call goes
        /// through a MassenUpdate reference.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            if (bMetadataMissing)
                return DialogResult.Cancel;
            return base.ShowDialog();
        }

        //Form überschreibt Dispose, um Komponenten aus zuschaltbarer Komponentenliste zu entfernen.
        protected override void Dispose(bool disposing)
        {
            // components is assigned only in InitializeComponent, so it stays null when the
            // constructor returned early.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Erforderlich für Windows.Forms-Klassenkompositions-Designer
        private IContainer components;

        /// <summary>
        /// Tree view that ignores double clicks: message 0x203 is WM_LBUTTONDBLCLK and is swallowed
        /// before the base handler sees it.
        /// </summary>
        private class NoDoubleClickTreeView : TreeView
        {
            protected override void WndProc(ref Message a)
            {
                if (a.Msg == 0x203)
                {
                    a.Result = IntPtr.Zero;
                    return;
                }

                base.WndProc(ref a);
            }
        }

        /// <summary>
        /// Caches the category list per site, so that switching back to a site already visited
        /// needs no further database queries. The cached lists are shared and must not be changed
        /// by callers.
        /// </summary>
        private class CategoryCache
        {
            /// <summary>
            /// Keyed by site id, and filled lazily by GetCategories.
            /// </summary>
            private readonly Dictionary<int, List<cylatroEbay_xx_categories>> categoriesBySite = new Dictionary<int, List<cylatroEbay_xx_categories>>();

            /// <summary>
            /// On a miss the loader runs once and its result is stored; if the loader throws,
            /// nothing is stored and the next call tries again.
            /// </summary>
            public List<cylatroEbay_xx_categories> GetCategories(int siteId, Func<int, List<cylatroEbay_xx_categories>> getEbayCategories)
            {
                List<cylatroEbay_xx_categories> categories;
                if (categoriesBySite.TryGetValue(siteId, out categories))
                {
                    return categories;
                }
                categoriesBySite.Add(siteId, categories = getEbayCategories(siteId));
                return categories;
            }
        }

        private cylatroDialogHeader dialogHeader;
        private cylatroDialogFooter dialogFooter;
        private SplitContainer splitContainer;
        private TabControl tabFilter;
        private TabPage tabPageCriteria;
        private RadioButton rbAnd;
        private RadioButton rbOr;
        private Button btnDeleteRow;
        private Button btnAddRow;
        private cylatroListViewEx lvCriteria;
        private TabPage tabPageCategories;
        private NoDoubleClickTreeView tvCategories;
        private TabControl tabResults;
        private TabPage tabPageItems;
        private cylatroListViewEx lvItems;
        private CheckBox cbCheckAll;
        private TabPage tabPageUsers;
        private cylatroListViewEx lvUsers;
        private cylatroListViewExFilterComboBox cbListingType;
        private cylatroListViewExFilterComboBox cbEbayUser;
        private cylatroListViewExFilterComboBox cbSite;

        #region Designer
        /// <summary>
        /// Besides the layout, this wires the category AfterCheck, the item check event, the
        /// check-all handler and the three custom footer clicks (full filter, simple filter,
        /// apply).
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MassenUpdate));
            splitContainer = new SplitContainer();
            cbSite = new cylatroListViewExFilterComboBox();
            cbListingType = new cylatroListViewExFilterComboBox();
            cbEbayUser = new cylatroListViewExFilterComboBox();
            tabFilter = new TabControl();
            tabPageCriteria = new TabPage();
            lvCriteria = new cylatroListViewEx();
            rbAnd = new RadioButton();
            btnAddRow = new Button();
            rbOr = new RadioButton();
            btnDeleteRow = new Button();
            tabPageCategories = new TabPage();
            tvCategories = new NoDoubleClickTreeView();
            tabResults = new TabControl();
            tabPageItems = new TabPage();
            lvItems = new cylatroListViewEx();
            cbCheckAll = new CheckBox();
            tabPageUsers = new TabPage();
            lvUsers = new cylatroListViewEx();
            dialogFooter = new cylatroDialogFooter();
            dialogHeader = new cylatroDialogHeader();
            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            tabFilter.SuspendLayout();
            tabPageCriteria.SuspendLayout();
            tabPageCategories.SuspendLayout();
            tabResults.SuspendLayout();
            tabPageItems.SuspendLayout();
            tabPageUsers.SuspendLayout();
            SuspendLayout();
            //
            //splitContainer
            //
            splitContainer.BorderStyle = BorderStyle.FixedSingle;
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new System.Drawing.Point(0, 50);
            splitContainer.Name = "splitContainer";
            splitContainer.Orientation = Orientation.Horizontal;
            //
            //splitContainer.Panel1
            //
            splitContainer.Panel1.Controls.Add(cbSite);
            splitContainer.Panel1.Controls.Add(cbListingType);
            splitContainer.Panel1.Controls.Add(cbEbayUser);
            splitContainer.Panel1.Controls.Add(tabFilter);
            splitContainer.Panel1MinSize = 150;
            //
            //splitContainer.Panel2
            //
            splitContainer.Panel2.Controls.Add(tabResults);
            splitContainer.Panel2MinSize = 125;
            splitContainer.Size = new System.Drawing.Size(977, 609);
            splitContainer.SplitterDistance = 305;
            splitContainer.TabIndex = 1;
            //
            //cbSite
            //
            cbSite.DrawMode = DrawMode.OwnerDrawFixed;
            cbSite.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSite.FormattingEnabled = true;
            cbSite.ItemHeight = 17;
            cbSite.ListViewEx = null;
            cbSite.Location = new System.Drawing.Point(3, 3);
            cbSite.Name = "cbSite";
            cbSite.Size = new System.Drawing.Size(234, 23);
            cbSite.TabIndex = 3;
            //
            //cbListingType
            //
            cbListingType.DrawMode = DrawMode.OwnerDrawFixed;
            cbListingType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbListingType.FormattingEnabled = true;
            cbListingType.ItemHeight = 17;
            cbListingType.ListViewEx = null;
            cbListingType.Location = new System.Drawing.Point(483, 3);
            cbListingType.Name = "cbListingType";
            cbListingType.Size = new System.Drawing.Size(234, 23);
            cbListingType.TabIndex = 2;
            //
            //cbEbayUser
            //
            cbEbayUser.DrawMode = DrawMode.OwnerDrawFixed;
            cbEbayUser.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEbayUser.FormattingEnabled = true;
            cbEbayUser.ItemHeight = 17;
            cbEbayUser.ListViewEx = null;
            cbEbayUser.Location = new System.Drawing.Point(243, 3);
            cbEbayUser.Name = "cbEbayUser";
            cbEbayUser.Size = new System.Drawing.Size(234, 23);
            cbEbayUser.TabIndex = 1;
            //
            //tabFilter
            //
            tabFilter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            tabFilter.Controls.Add(tabPageCriteria);
            tabFilter.Controls.Add(tabPageCategories);
            tabFilter.Location = new System.Drawing.Point(0, 32);
            tabFilter.Name = "tabFilter";
            tabFilter.SelectedIndex = 0;
            tabFilter.Size = new System.Drawing.Size(975, 271);
            tabFilter.TabIndex = 0;
            //
            //tabPageCriteria
            //
            tabPageCriteria.Controls.Add(lvCriteria);
            tabPageCriteria.Controls.Add(rbAnd);
            tabPageCriteria.Controls.Add(btnAddRow);
            tabPageCriteria.Controls.Add(rbOr);
            tabPageCriteria.Controls.Add(btnDeleteRow);
            tabPageCriteria.Location = new System.Drawing.Point(4, 22);
            tabPageCriteria.Name = "tabPageCriteria";
            tabPageCriteria.Padding = new System.Windows.Forms.Padding(3);
            tabPageCriteria.Size = new System.Drawing.Size(967, 245);
            tabPageCriteria.TabIndex = 0;
            tabPageCriteria.Text = "Vorhandene im Massenfeld";
            tabPageCriteria.UseVisualStyleBackColor = true;
            //
            //lvCriteria
            //
            lvCriteria.AllowColumnReorder = true;
            lvCriteria.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            lvCriteria.AutoEvents = true;
            lvCriteria.AutoResizeLastColumn = false;
            lvCriteria.DataCountSummary = "";
            lvCriteria.DontMoveEditControl = false;
            lvCriteria.DontUseNotEditableRows = false;
            lvCriteria.EditableCellColor = System.Drawing.Color.LightPink;
            lvCriteria.FilterVerunden = true;
            lvCriteria.FullRowSelect = true;
            lvCriteria.GridLines = true;
            lvCriteria.HeaderImageWidth = 16;
            lvCriteria.HelpButton = null;
            lvCriteria.HelpURL = "global/massenaendern";
            lvCriteria.HelpURLMulti = null;
            lvCriteria.HideSelection = false;
            lvCriteria.InitalCheckedStatus = true;
            lvCriteria.ItemHeight = 16;
            lvCriteria.CYLATROCheckBoxes = false;
            lvCriteria.cylatroListViewItems = new ListViewItem[] { };
            lvCriteria.cylatroObjectType = null;
            lvCriteria.ListViewID = 0;
            lvCriteria.Location = new System.Drawing.Point(3, 6);
            lvCriteria.Name = "lvCriteria";
            lvCriteria.NotEditableRows = ((List<int>)(resources.GetObject("lvCriteria.NotEditableRows")));
            lvCriteria.OptSQL = ((List<string>)(resources.GetObject("lvCriteria.OptSQL")));
            lvCriteria.RefreshAllowed = true;
            lvCriteria.SaveButton = null;
            lvCriteria.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.DEBackLinked;
            lvCriteria.ShowEditToolTip = false;
            lvCriteria.ShowEditToolTipDuration = 2000;
            lvCriteria.Size = new System.Drawing.Size(961, 207);
            lvCriteria.SQLFrame = null;
            lvCriteria.SQLOverFill = ((List<string>)(resources.GetObject("lvCriteria.SQLOverFill")));
            lvCriteria.SummaryControl = null;
            lvCriteria.TabIndex = 4;
            lvCriteria.ToggleWhiteAndGray = false;
            lvCriteria.TopConstraintForSqlMode = 0;
            lvCriteria.UseCompatibleStateImageBehavior = false;
            lvCriteria.View = View.Details;
            lvCriteria.VirtualMode = true;
            lvCriteria.VisibleRows = 60;
            //
            //rbAnd
            //
            rbAnd.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            rbAnd.AutoSize = true;
            rbAnd.Location = new System.Drawing.Point(390, 222);
            rbAnd.Name = "rbAnd";
            rbAnd.Size = new System.Drawing.Size(272, 17);
            rbAnd.TabIndex = 3;
            rbAnd.Text = "Spaltenbedingungen mit und, also UND, verbinden";
            rbAnd.UseVisualStyleBackColor = true;
            //
            //btnAddRow
            //
            btnAddRow.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            btnAddRow.Location = new System.Drawing.Point(3, 219);
            btnAddRow.Name = "btnAddRow";
            btnAddRow.Size = new System.Drawing.Size(112, 23);
            btnAddRow.TabIndex = 0;
            btnAddRow.Text = "Zeile hinzufügen";
            btnAddRow.UseVisualStyleBackColor = true;
            //
            //rbOr
            //
            rbOr.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            rbOr.AutoSize = true;
            rbOr.Checked = true;
            rbOr.Location = new System.Drawing.Point(239, 222);
            rbOr.Name = "rbOr";
            rbOr.Size = new System.Drawing.Size(145, 17);
            rbOr.TabIndex = 2;
            rbOr.TabStop = true;
            rbOr.Text = "Spaltenbedingungen oder";
            rbOr.UseVisualStyleBackColor = true;
            //
            //btnDeleteRow
            //
            btnDeleteRow.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            btnDeleteRow.Location = new System.Drawing.Point(121, 219);
            btnDeleteRow.Name = "btnDeleteRow";
            btnDeleteRow.Size = new System.Drawing.Size(112, 23);
            btnDeleteRow.TabIndex = 1;
            btnDeleteRow.Text = "Zeile löschen";
            btnDeleteRow.UseVisualStyleBackColor = true;
            //
            //tabPageCategories
            //
            tabPageCategories.Controls.Add(tvCategories);
            tabPageCategories.Location = new System.Drawing.Point(4, 22);
            tabPageCategories.Name = "tabPageCategories";
            tabPageCategories.Padding = new System.Windows.Forms.Padding(3);
            tabPageCategories.Size = new System.Drawing.Size(967, 245);
            tabPageCategories.TabIndex = 1;
            tabPageCategories.Text = "Kategoriefilter";
            tabPageCategories.UseVisualStyleBackColor = true;
            //
            //tvCategories
            //
            tvCategories.CheckBoxes = true;
            tvCategories.Dock = DockStyle.Fill;
            tvCategories.Location = new System.Drawing.Point(3, 3);
            tvCategories.Name = "tvCategories";
            tvCategories.Size = new System.Drawing.Size(961, 239);
            tvCategories.TabIndex = 0;
            tvCategories.AfterCheck += OnCategoryAfterCheck;
            //
            //tabResults
            //
            tabResults.Controls.Add(tabPageItems);
            tabResults.Controls.Add(tabPageUsers);
            tabResults.Dock = DockStyle.Fill;
            tabResults.Location = new System.Drawing.Point(0, 0);
            tabResults.Name = "tabResults";
            tabResults.SelectedIndex = 0;
            tabResults.Size = new System.Drawing.Size(975, 298);
            tabResults.TabIndex = 1;
            //
            //tabPageItems
            //
            tabPageItems.Controls.Add(lvItems);
            tabPageItems.Controls.Add(cbCheckAll);
            tabPageItems.Location = new System.Drawing.Point(4, 22);
            tabPageItems.Name = "tabPageItems";
            tabPageItems.Padding = new System.Windows.Forms.Padding(3);
            tabPageItems.Size = new System.Drawing.Size(967, 272);
            tabPageItems.TabIndex = 0;
            tabPageItems.Text = "aktuell eingestellte Angebote";
            tabPageItems.UseVisualStyleBackColor = true;
            //
            //lvItems
            //
            lvItems.AllowColumnReorder = true;
            lvItems.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            lvItems.AutoEvents = true;
            lvItems.AutoResizeLastColumn = false;
            lvItems.DataCountSummary = "";
            lvItems.DontMoveEditControl = false;
            lvItems.DontUseNotEditableRows = false;
            lvItems.EditableCellColor = System.Drawing.Color.LightPink;
            lvItems.FilterVerunden = true;
            lvItems.FullRowSelect = true;
            lvItems.GridLines = true;
            lvItems.HeaderImageWidth = 16;
            lvItems.HelpButton = null;
            lvItems.HelpURL = "global/massenaendern";
            lvItems.HelpURLMulti = null;
            lvItems.HideSelection = false;
            lvItems.InitalCheckedStatus = true;
            lvItems.ItemHeight = 16;
            lvItems.CYLATROCheckBoxes = true;
            lvItems.cylatroListViewItems = new ListViewItem[] { };
            lvItems.cylatroObjectType = null;
            lvItems.ListViewID = 0;
            lvItems.Location = new System.Drawing.Point(3, 6);
            lvItems.Name = "lvItems";
            lvItems.NotEditableRows = ((List<int>)(resources.GetObject("lvItems.NotEditableRows")));
            lvItems.OptSQL = ((List<string>)(resources.GetObject("lvItems.OptSQL")));
            lvItems.RefreshAllowed = true;
            lvItems.SaveButton = null;
            lvItems.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.DEBackVisible;
            lvItems.ShowEditToolTip = false;
            lvItems.ShowEditToolTipDuration = 2000;
            lvItems.Size = new System.Drawing.Size(961, 240);
            lvItems.SQLFrame = null;
            lvItems.SQLOverFill = ((List<string>)(resources.GetObject("lvItems.SQLOverFill")));
            lvItems.SummaryControl = null;
            lvItems.TabIndex = 0;
            lvItems.ToggleWhiteAndGray = false;
            lvItems.TopConstraintForSqlMode = 0;
            lvItems.UseCompatibleStateImageBehavior = false;
            lvItems.View = View.Details;
            lvItems.VirtualMode = true;
            lvItems.VisibleRows = 60;
            lvItems.cylatroCheckedChangedEvent += OnItemCheckedChanged;
            //
            //cbCheckAll
            //
            cbCheckAll.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            cbCheckAll.AutoSize = true;
            cbCheckAll.Location = new System.Drawing.Point(3, 252);
            cbCheckAll.Name = "cbCheckAll";
            cbCheckAll.Size = new System.Drawing.Size(97, 17);
            cbCheckAll.TabIndex = 1;
            cbCheckAll.Text = "Alle auswählen";
            cbCheckAll.ThreeState = true;
            cbCheckAll.UseVisualStyleBackColor = true;
            cbCheckAll.CheckStateChanged += OnCheckAllStateChanged;
            //
            //tabPageUsers
            //
            tabPageUsers.Controls.Add(lvUsers);
            tabPageUsers.Location = new System.Drawing.Point(4, 22);
            tabPageUsers.Name = "tabPageUsers";
            tabPageUsers.Padding = new System.Windows.Forms.Padding(3);
            tabPageUsers.Size = new System.Drawing.Size(967, 272);
            tabPageUsers.TabIndex = 1;
            tabPageUsers.Text = "Ebay Accounts mit diesen Angeboten";
            tabPageUsers.UseVisualStyleBackColor = true;
            //
            //lvUsers
            //
            lvUsers.AllowColumnReorder = true;
            lvUsers.AutoEvents = true;
            lvUsers.AutoResizeLastColumn = false;
            lvUsers.DataCountSummary = "";
            lvUsers.Dock = DockStyle.Fill;
            lvUsers.DontMoveEditControl = false;
            lvUsers.DontUseNotEditableRows = false;
            lvUsers.EditableCellColor = System.Drawing.Color.LightPink;
            lvUsers.FilterVerunden = true;
            lvUsers.FullRowSelect = true;
            lvUsers.GridLines = true;
            lvUsers.HeaderImageWidth = 16;
            lvUsers.HelpButton = null;
            lvUsers.HelpURL = "global/massenaendern";
            lvUsers.HelpURLMulti = null;
            lvUsers.HideSelection = false;
            lvUsers.InitalCheckedStatus = true;
            lvUsers.ItemHeight = 16;
            lvUsers.CYLATROCheckBoxes = false;
            lvUsers.cylatroListViewItems = new ListViewItem[] { };
            lvUsers.cylatroObjectType = null;
            lvUsers.ListViewID = 0;
            lvUsers.Location = new System.Drawing.Point(3, 3);
            lvUsers.Name = "lvUsers";
            lvUsers.NotEditableRows = ((List<int>)(resources.GetObject("lvUsers.NotEditableRows")));
            lvUsers.OptSQL = ((List<string>)(resources.GetObject("lvUsers.OptSQL")));
            lvUsers.RefreshAllowed = true;
            lvUsers.SaveButton = null;
            lvUsers.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.DEBackVisible;
            lvUsers.ShowEditToolTip = false;
            lvUsers.ShowEditToolTipDuration = 2000;
            lvUsers.Size = new System.Drawing.Size(961, 266);
            lvUsers.SQLFrame = null;
            lvUsers.SQLOverFill = ((List<string>)(resources.GetObject("lvUsers.SQLOverFill")));
            lvUsers.SummaryControl = null;
            lvUsers.TabIndex = 0;
            lvUsers.ToggleWhiteAndGray = false;
            lvUsers.TopConstraintForSqlMode = 0;
            lvUsers.UseCompatibleStateImageBehavior = false;
            lvUsers.View = View.Details;
            lvUsers.VirtualMode = true;
            lvUsers.VisibleRows = 60;
            //
            //dialogFooter
            //
            dialogFooter.BackColor = System.Drawing.SystemColors.Control;
            dialogFooter.Buttons.Add(((cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons"))));
            dialogFooter.Buttons.Add(((cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons1"))));
            dialogFooter.Buttons.Add(((cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons2"))));
            dialogFooter.Buttons.Add(((cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons3"))));
            dialogFooter.Dock = DockStyle.Bottom;
            dialogFooter.Location = new System.Drawing.Point(0, 659);
            dialogFooter.Name = "dialogFooter";
            dialogFooter.Size = new System.Drawing.Size(977, 42);
            dialogFooter.TabIndex = 0;
            dialogFooter.Text = "cylatroDialogFooter1";
            dialogFooter.ClickedCustom1 += OnFilterClick;
            dialogFooter.ClickedCustom2 += OnFilterSimpleClick;
            dialogFooter.ClickedCustom3 += OnApplyClick;
            //
            //dialogHeader
            //
            dialogHeader.BackColor = System.Drawing.Color.White;
            dialogHeader.Description = "";
            dialogHeader.Dock = DockStyle.Top;
            dialogHeader.HelpImage = ((System.Drawing.Image)(resources.GetObject("dialogHeader.HelpImage")));
            dialogHeader.HelpText = "";
            dialogHeader.HelpUrl = cHeaderHelpUrl;
            dialogHeader.Location = new System.Drawing.Point(0, 0);
            dialogHeader.Margin = new System.Windows.Forms.Padding(0);
            dialogHeader.Name = "dialogHeader";
            dialogHeader.Size = new System.Drawing.Size(977, 50);
            dialogHeader.TabIndex = 2;
            dialogHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("dialogHeader.TextImage")));
            dialogHeader.TextResourceName = "";
            //
            //MassenUpdate
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(977, 701);
            Controls.Add(splitContainer);
            Controls.Add(dialogFooter);
            Controls.Add(dialogHeader);
            MinimumSize = new System.Drawing.Size(993, 739);
            Name = "MassenUpdate";
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            tabFilter.ResumeLayout(false);
            tabPageCriteria.ResumeLayout(false);
            tabPageCriteria.PerformLayout();
            tabPageCategories.ResumeLayout(false);
            tabResults.ResumeLayout(false);
            tabPageItems.ResumeLayout(false);
            tabPageItems.PerformLayout();
            tabPageUsers.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        //Eventhandler
        private void OnAddRowClick(object a, EventArgs b)
        {
            listViewHelper.addRow();
        }

        private void OnDeleteRowClick(object a, EventArgs b)
        {
            listViewHelper.deleteRows();
        }

        /// <summary>
        /// This and the next two methods are callbacks for listViewHelper, so it reads the current
        /// selections on demand instead of copies.
        /// </summary>
        private int GetSiteId()
        {
            return SiteId;
        }

        private int GetEbayUser()
        {
            return kEbayUser;
        }

        private string GetListingType()
        {
            return ListingType;
        }

        /// <summary>
        /// Given to listViewHelper, so edits to criteria rows also block applying until the filter
        /// is run again.
        /// </summary>
        private void DisableApplyButton()   //btnApply
        {
            btnApply.Enabled = false;
        }

        /// <summary>
        /// A new site changes the category tree and makes site-dependent criteria rows invalid, so
        /// both are reset.
        /// </summary>
        private void OnSiteChanged(object a, EventArgs b)   //cbSite.SelectedIndexChanged
        {
            // Reuses the cached categories when this site was loaded before.
            FillCategoryTree();
            listViewHelper.deleteRowsDependendOnSiteId();    //Eingaben aus den ListView entfernen
            btnApply.Enabled = false;
        }

        private void OnEbayUserChanged(object a, EventArgs b)   //cbEbayUser.SelectedIndexChanged
        {
            // Account-dependent criteria rows are removed, and the stale result blocks applying.
            listViewHelper.deleteRowsDependendOnEbayUser();    //Eingaben aus den ListView entfernen
            btnApply.Enabled = false;
        }

        /// <summary>
        /// Changes to the filter inputs make the current result stale; the filter must be run again
        /// before applying.
        /// </summary>
        private void OnListingTypeChanged(object a, EventArgs b)    //cbListingType.SelectedIndexChanged
        {
            btnApply.Enabled = false;
        }

        private void OnConditionLinkChanged(object a, EventArgs b)  //rbOr.CheckedChanged
        {
            btnApply.Enabled = false;
        }
    }
}
