/*
 * Lets the user gather target articles and then apply the given article's configuration groups to
 * each of them. The constructor builds the footer buttons, binds the list view to the target list
 * through a binder and wires the delete action to the delete button. The add button opens an
 * article browser and adds the chosen articles, except those flagged as configuration group
 * members. The first custom footer button runs Duplicate and the second runs Copy; both filter the
 * list the same way, then close with OK. When the dialog is shown, a source article without
 * configuration groups triggers an error message and closes it.
 */
using System;
using System.Linq;
using talteNor.Actions;
using talteNor.cylatroListViewEx;
using privaNix;
using CYLATRO.Infrastructure.Ioc;
using melveFen.ControllerClasses.DbObjectController;
using melveFen.Forms.Browser;
using melveFen.Forms.Binder;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.KonfigurationsGruppen.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.KonfigurationsGruppen
{
    public partial class CopyKonfigurationsGruppeView : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        /// <summary>
        /// Source article: its name and number fill the header title, and its kArtikel is excluded
        /// from the targets.
        /// </summary>
        private readonly jallaZa _oArtikel;

        /// <summary>
        /// Target list; it becomes the binder's DataSource, so adds and removes on it appear in the
        /// list view.
        /// </summary>
        private readonly brireRix<jallaZa> _oArtikelList = new brireRix<jallaZa>();
        private readonly cylatroListViewExBinder<jallaZa> _oLvBinder;

        private readonly cylatroAction<jallaZa> ActionDelete = cylatroActionFactory.ForAtLeastOneArgument<jallaZa>();

        /// <summary>
        /// Order matters: the footer buttons must exist before getButton can find Cancel, headers
        /// are set before the DataSource, and _oArtikel must be assigned before
        /// InitializeLocalizations reads cName and cArtNr.
        /// </summary>
        public CopyKonfigurationsGruppeView(jallaZa oArtikel)
        {
            this.InitializeComponent();
            this.DialogFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            this.DialogFooter.Buttons.Add(new cylatroFooterItem
            {
                Type = cylatroFooterType.Custom1,
                Name = KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_Footer_Buttons_Duplizieren
            });
            this.DialogFooter.Buttons.Add(new cylatroFooterItem
            {
                Type = cylatroFooterType.Custom2,
                Name = KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_Footer_Buttons_Zuordnen
            });

            this._oArtikel = oArtikel;
            // Assigning CancelButton lets Escape close the form with DialogResult.Cancel, in
            // addition to the footer handler.
            this.CancelButton = this.DialogFooter.getButton(cylatroFooterType.Cancel);
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._oLvBinder = new cylatroListViewExBinder<jallaZa>(this.lvTargetItems);
            // The binder hands the list view's selected rows to the action, and the button
            // triggers it, so a click deletes exactly the selected articles.
            this._oLvBinder.BindAction(this.ActionDelete);
            this.ActionDelete.Bind(this.btnDelete);
            this.InitializeListView();

            this.DataSource = this._oArtikelList;

            //actions
            this.ActionDelete.RunCompat += this.ActionDeleteOnRun;

            this.InitializeLocalizations();
        }

        private System.ComponentModel.BindingList<jallaZa> DataSource
        {
            get => this._oLvBinder.DataSource;
            set => this._oLvBinder.DataSource = value;
        }

        #region localization

        public void InitializeLocalizations()
        {
            this.DialogHeader.Description = KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_Dialog_Header_Subtitle;
            this.DialogHeader.HelpUrl = string.Empty;
            this.DialogHeader.HelpText = KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_Dialog_Header_Dokumentation_Title;
            // The title resource is formatted with the source article's name and article number.
            this.DialogHeader.Text = string.Format(KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_Dialog_Header_Title,
                this._oArtikel.cName, this._oArtikel.cArtNr);

            this.gbCopyIn.Text = KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_Groupbox_KopierenNach;

            this.btnDelete.Text = KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_Buttons_Delete;
            this.btnAdd.Text = KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_Buttons_Add;
        }

        #endregion localization

        #region methods

        /// <summary>
        /// When the source article has zero configuration groups, it shows an error and closes the
        /// dialog. It is called from HandleDialogShown, so it runs only after the form is visible.
        /// </summary>
        private void CheckIfKonfiggruppeExists()
        {
            if (this._oArtikel.Konfigurationsgruppen.Count < 1)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_ArtikelAlreadyPartOfGroup_MessageBox_Message,
                        this._oArtikel.cName), null, MessageBoxButton.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void InitializeListView()
        {
            // Column widths are set before SelectHeaders picks the two visible columns. The keys
            // must match property names of jallaZa.
            this._oLvBinder.AvailableHeaders["cArtNr"].Size = 150;
            this._oLvBinder.AvailableHeaders["cName"].Size = 350;

            // Only these two columns are visible, in this order.
            this._oLvBinder.SelectHeaders("cArtNr", "cName");
        }

        #region methods

        /// <summary>
        /// Each remaining target gets the source's groups through one ArtikelCtrl. Example: list
        /// [source, B, B, C with kStueckliste 5] gives a single call for B: the source is dropped,
        /// C is dropped as nonzero kStueckliste, and the second B is dropped by primary-key
        /// Distinct.
        /// </summary>
        private void Duplicate()
        {
            ArtikelCtrl oCtrl = new ArtikelCtrl(this._oArtikel);
            foreach (jallaZa oArtikel in this._oArtikelList.Where(
                             (oArtikelTmp => oArtikelTmp.kArtikel != this._oArtikel.kArtikel))
                         .Where((oArtikelTmp => oArtikelTmp.kStueckliste == 0)).Distinct(new cylatroObjectPrimaryKeyEqualityComparer<jallaZa>()))
            {
                oCtrl.dupliziereKonfiggruppen(oArtikel);
            }
        }

        /// <summary>
        /// Same filter as Duplicate (source, nonzero kStueckliste and repeated primary keys
        /// removed), but each target goes to kopiereKonfiggruppen instead.
        /// </summary>
        private void Copy()
        {
            ArtikelCtrl oCtrl = new ArtikelCtrl(this._oArtikel);
            foreach (jallaZa oArtikel in this._oArtikelList.Where(
                             (oArtikelTmp => oArtikelTmp.kArtikel != this._oArtikel.kArtikel))
                         .Where((oArtikelTmp => oArtikelTmp.kStueckliste == 0)).Distinct(new cylatroObjectPrimaryKeyEqualityComparer<jallaZa>()))
            {
                oCtrl.kopiereKonfiggruppen(oArtikel);
            }
        }

        #endregion methods

        #endregion methods

        #region event handling

        #region actions

        private void ActionDeleteOnRun(object sender, cylatroActionRunEventArgs<jallaZa> actionRunEventArgs)
        {
            // Removes through the bound list, so the view drops every row whose article is in the
            // selection.
            this._oArtikelList.RemoveAll((oArtikel => actionRunEventArgs.SelectedItems.Contains(oArtikel)));
        }

        #endregion actions

        private void HandleAdd_Click(object sender, EventArgs e)
        {
            this.FillArtikellist();
        }

        /// <summary>
        /// Nothing happens unless the browser returns OK. Each configuration group member gets its
        /// own error message and is skipped. Repeats and the source article itself are not rejected
        /// here; Duplicate and Copy filter them out later.
        /// </summary>
        private void FillArtikellist()
        {
            using BrowserGen gen = new BrowserGen(
                new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel));
            if (gen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (jallaZa oArtikel in gen.SelectedArtikel)
                {
                    if (oArtikel.isKonfiggruppenMember)
                    {
                        this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                            .ShowMessage(
                                string.Format(KonfigurationsGruppenVerwaltungResources.CopyKonfigurationsGruppeView_ArtikelAlreadyPartOfGroup_MessageBox_Message,
                                    oArtikel.cName), null, MessageBoxButton.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        this._oArtikelList.Add(oArtikel);
                    }
                }
            }
        }

        private void HandleFooterClickedCancel(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void HandleFooterClickedCustom1(object sender, EventArgs e)
        {
            // DialogResult becomes OK even when the filter left no targets to process.
            this.Duplicate();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void HandleFooterClickedCustom2(object sender, EventArgs e)
        {
            // Same close sequence as the duplicate button, with Copy as the operation.
            this.Copy();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        private void HandleDialogShown(object sender, EventArgs e)
        {
            this.CheckIfKonfiggruppeExists();
        }

        #endregion event handling
    }
}
