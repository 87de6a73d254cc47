/*
 * Sets up the picklist template form's controls and reacts to its filter checkboxes. The
 * template-type selector and the country list are set from the flags and the semicolon-separated
 * country string on _picklisteVorlage. The country string is also written back there, cleaned. The
 * Init methods pick a view. Two of them show or hide controls from CheckPermission license checks;
 * the third disables nearly every control for picklist creation. Each filter checkbox handler adds
 * or removes one page of tabControlFilter. When a filter is cleared, its list is fully checked, so
 * no leftover selection applies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace melveFen.Forms.WMS
{
    public partial class PicklistenVorlage : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The two template flags map to a type. Both 1 gives PacktischMDE, and single-article 1
        /// with mobile 0 gives Packtisch. Any other mix falls through to Default. For example,
        /// nEinArtikelPickliste 0 with nMobilerPacktisch 1 yields Default, because the mobile flag
        /// counts only together with the single-article flag.
        /// </summary>
        private void HandleTemplateType()
        {
            if (_picklisteVorlage.nEinArtikelPickliste == 1 && _picklisteVorlage.nMobilerPacktisch == 1)
            {
                FqZPDqPlVba.SelectByValue(PicklistTemplateType.PacktischMDE);
                return;
            }

            if (_picklisteVorlage.nEinArtikelPickliste == 1 && _picklisteVorlage.nMobilerPacktisch == 0)
            {
                FqZPDqPlVba.SelectByValue(PicklistTemplateType.Packtisch);
                return;
            }
            FqZPDqPlVba.SelectByValue(PicklistTemplateType.Default);
        }

        /// <summary>
        /// Needs cuKPkFJjLjw already filled, since the check states come from its DataObjectList.
        /// </summary>
        private void SelectShippingCountries()
        {
            // Doubled separators are collapsed before splitting. The split also drops empty entries,
            // so an empty or null-free string of only separators yields no countries.
            _picklisteVorlage.cLieferlaender = _picklisteVorlage.cLieferlaender.Replace(";;", ";");
            var lander = _picklisteVorlage.cLieferlaender.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // Each row is paired with its checkbox, looked up by the row's ObjectKey text, so the
            // loop below can tick it directly.
            var models = cuKPkFJjLjw.DataObjectList.ToArray()
                .Select(o => new
                {
                    Land = o.AsString("Land"),
                    CheckBox = cuKPkFJjLjw.GetCheckBoxByItemPath(o.ObjectKey.ToString())
                })
                .OrderBy(model => model.Land).ToList();

            this.cuKPkFJjLjw.UncheckAll();
            foreach (var model in models)
            {
                // string.Equals is an exact, case-sensitive comparison. With a stored "DE;AT",
                // rows "DE" and "AT" get checked, but a row "de" does not.
                var land = lander.FirstOrDefault(l => l.Equals(model.Land));

                // Split removed empty entries, so any match is non-empty; a row is checked exactly
                // when its country is in the stored list.
                model.CheckBox.Checked = !string.IsNullOrEmpty(land);
            }

            // Any unchecked row turns rHSPkQrhQth on, meaning the country restriction is active.
            // An empty stored string with rows present therefore turns it on. If every row
            // matched, or there are no rows, the else branch turns it off and checks everything.
            if (models.Any(x => x.CheckBox.Checked == false))
            {
                rHSPkQrhQth.Checked = true;
            }
            else
            {
                rHSPkQrhQth.Checked = false;
                // All rows checked is the unrestricted state, the same one
                // ChkUseOnlyOwnSuppliers_CheckedChanged sets when rHSPkQrhQth is cleared.
                this.cuKPkFJjLjw.CheckAll();
            }

            // The check states were changed in code, so the list is redrawn and its overlaid
            // controls repositioned.
            cuKPkFJjLjw.Refresh();
            cuKPkFJjLjw.RepositionOverlayingControls();
        }

        /// <summary>
        /// Only a positive value is applied. For example, 14 sets AZ4PvK7fNqh to 14 and checks
        /// j4BPv8Dt1LP. Zero or a negative value leaves both controls as they were rather than
        /// clearing them.
        /// </summary>
        private void DeadlineForInvoicesOrders(int deadlineForInvoicesAndOrders)
        {
            if (deadlineForInvoicesAndOrders > 0)
            {
                this.AZ4PvK7fNqh.Value = deadlineForInvoicesAndOrders;
                j4BPv8Dt1LP.Checked = true;
            }
        }

        /// <summary>
        /// Includes the two deadline controls that DeadlineForInvoicesOrders fills, so a deadline
        /// set there stays in place but is not shown.
        /// </summary>
        private void hideEazyshippingTabPages()
        {
            c2APvdoHhhg.Visible = false;
            EjePvyWFWuh.Visible = false;
            j4BPv8Dt1LP.Visible = false;
            AZ4PvK7fNqh.Visible = false;
            YdwPvGN1yHb.Visible = false;
        }

        private void InitDefaultView()
        {
            // Each permission is checked once and reused for several controls below.
            var isWMSAvailable = CheckPermission<WmsVbResponse>(new WmsVbRequest());
            var isMdeAvailable = CheckPermission<WmsMdeResponse>(new WmsMdeRequest());

            FqZPDqPlVba.SelectByValue(PicklistTemplateType.Default);

            vvnPuaJJlVF.Text = Properties.Resources.WMS_PicklisteVorlage_Header_VorlageAnlegenBearbeiten;
            vvnPuaJJlVF.Description = Properties.Resources.WMS_PicklisteVorlage_Description_VorlageAnlegenBearbeiten;

            lf7Pkbi0hx9.Visible = kGBPk3TMgcY.Visible = XFkPDWcuLq2.Visible = isWMSAvailable;
            // Needs WMS and either a non-zero nVersandboxenProzessmitRoKo or no rolling picking.
            // With rolling picking on and that option 0, the control is hidden.
            cuiPDpSrXZN.Visible = isWMSAvailable && (cxwPuKvLWpH.WarenlagerOptionen.nVersandboxenProzessmitRoKo != 0 || !cxwPuKvLWpH.WarenlagerOptionen.IstRollendeKommissionierung);

            mMGPk9abjsV.Enabled = false;
            // Only enables; when HefPuWqKmlf is false, WLVPkS6Yidy keeps its current state.
            if (HefPuWqKmlf)
            {
                WLVPkS6Yidy.Enabled = true;
            }
            // Cleared and locked in this view; InitDefaultEazyshippingView enables it instead.
            xEkPDoArVqh.Checked = false;
            xEkPDoArVqh.Enabled = false;

            ehOPD1OMpBt.Visible = isMdeAvailable;
        }

        private void InitDefaultEazyshippingView()
        {
            // Forces Packtisch regardless of the template flags read by HandleTemplateType.
            FqZPDqPlVba.SelectByValue(PicklistTemplateType.Packtisch);

            vvnPuaJJlVF.Text = Properties.Resources.WMS_PicklisteVorlage_Header_VorlageAnlegenBearbeitenEazyShipping;
            vvnPuaJJlVF.Description = Properties.Resources.WMS_PicklisteVorlage_Description_VorlageAnlegenBearbeitenEazyshipping;

            lf7Pkbi0hx9.Visible = kGBPk3TMgcY.Visible = false;
            // Hidden controls are also unchecked, so options the user cannot see are not left
            // switched on.
            lf7Pkbi0hx9.Checked = kGBPk3TMgcY.Checked = false;

            cuiPDpSrXZN.Visible = false;
            cuiPDpSrXZN.Checked = false;

            mMGPk9abjsV.Enabled = false;
            WLVPkS6Yidy.Checked = false;
            WLVPkS6Yidy.Enabled = false;
            xEkPDoArVqh.Enabled = true;

            // Only the MDE permission is checked here; the WMS-dependent controls are hidden
            // outright.
            ehOPD1OMpBt.Visible = CheckPermission<WmsMdeResponse>(new WmsMdeRequest());
        }

        private void InitCreatePicklistView()
        {
            vvnPuaJJlVF.Description = Properties.Resources.WMS_PicklisteVorlage_Header_PicklisteErstellen;

            // The chained assignment passes false right to left into every property listed. This
            // disables the controls and also unchecks gUZPvljfiET and Cm5PkTvLPhC.
            lw7PkCjdi59.Enabled = zVQPkLjdtip.Enabled = gUZPvljfiET.Checked = WLVPkS6Yidy.Enabled =
                cCqPkfnDX09.Enabled = Cm5PkTvLPhC.Checked = PTWPkzWQofF.Enabled = KuiPkhnaZZf.Enabled =
                YHuPkUliwWK.Enabled = rHSPkQrhQth.Enabled = b1uPknAJxXC.Enabled = xn9PkjQu4Ll.Enabled =
                oHpPD2OE4uk.Enabled = RvPPDBTpyhp.Enabled = rbxPkOOLHAo.Enabled = x14PkRgnbse.Enabled =
                XjMPv7BTHUK.Enabled = iDSPvmY3Rem.Enabled = sUfPvWAKo9m.Enabled = DQCPvBsUZsw.Enabled =
                gUZPvljfiET.Enabled = epMPk7t9S9j.Enabled = j4BPv8Dt1LP.Enabled = s15PDfW7lsU.Enabled =
                RH5PDMMt8wI.Enabled = xEkPDoArVqh.Enabled = ehOPD1OMpBt.Enabled = WHJPDulB69y.Enabled =
                srsPD9lMIpf.Enabled = Cm5PkTvLPhC.Enabled = FqZPDqPlVba.Enabled = gTRPkDoNstV.Enabled =
                rqIPkpHs562.Enabled = eDHPk5HouXW.Enabled = Bc6Pk6FcqIC.Enabled = euGPveoP6QM.Enabled =
                qcYPk0G3UCb.Enabled = c2APvdoHhhg.Enabled = AZ4PvK7fNqh.Enabled = ddkPkqXYiSM.Enabled =
                UXBPDF8HSqP.Enabled = nTZPDtET3Rm.Enabled = false;

            bcWPD4G427I.Enabled = VExPvz0loWj.Enabled = DEgPvn1P2cZ.Enabled = false;

            // GKFPkxhCxIE is relabelled with the abort text, and p8vPkBP2FBe is disabled.
            GKFPkxhCxIE.Text = Properties.Resources.WMS_PicklisteVorlage_btAbort;
            p8vPkBP2FBe.Enabled = false;
        }

        #region Events

        private void CmdBtAbort_Click(object sender, EventArgs e)
        {
            // The result is set before closing, so code reading DialogResult afterwards sees
            // Abort.
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void CkLieferantenAlle_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled state follows lw7PkCjdi59, not the sender.
            ddkPkqXYiSM.Enabled = lw7PkCjdi59.Checked;
        }

        private void ChkArchiveAfterDays_CheckedChanged(object sender, EventArgs e)
        {
            // Q1JPkVo7GcV and cgMPk25B9Qv are usable only while zVQPkLjdtip is checked.
            if (zVQPkLjdtip.Checked)
            {
                Q1JPkVo7GcV.Enabled = true;
                cgMPk25B9Qv.Enabled = true;
                return;
            }

            Q1JPkVo7GcV.Enabled = false;
            cgMPk25B9Qv.Enabled = false;
        }

        /// <summary>
        /// Shared pattern of the handlers below. Clearing the checkbox checks the whole list and
        /// removes its page. Checking it re-adds the page only if absent, then selects it. Add
        /// appends, so re-added pages appear last in the order the filters were switched on.
        /// </summary>
        private void ChkAutoSelectArticle_CheckedChanged(object sender, EventArgs e)
        {
            if (!cCqPkfnDX09.Checked)
            {
                this.imOPkoCvWIf.CheckAll();
                tabControlFilter.TabPages.Remove(KcrPkKTZpow);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(KcrPkKTZpow))
            {
                tabControlFilter.TabPages.Add(KcrPkKTZpow);
                tabControlFilter.SelectedTab = KcrPkKTZpow;
            }
        }

        /// <summary>
        /// Unlike the other filters, this one also checks wibPvhgrhsP every time it is switched on,
        /// even if the page was already shown.
        /// </summary>
        private void ChkMulipleArticles_CheckedChanged(object sender, EventArgs e)
        {
            if (!Cm5PkTvLPhC.Checked)
            {
                this.bHEPkXaIqWo.CheckAll();
                tabControlFilter.TabPages.Remove(P35PkyQZ3So);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(P35PkyQZ3So))
            {
                tabControlFilter.TabPages.Add(P35PkyQZ3So);
                tabControlFilter.SelectedTab = P35PkyQZ3So;
            }

            wibPvhgrhsP.Checked = true;
        }

        /// <summary>
        /// Drives the same country list that SelectShippingCountries fills, with page BKOPk89wqlQ.
        /// </summary>
        private void ChkUseOnlyOwnSuppliers_CheckedChanged(object sender, EventArgs e)
        {
            if (!rHSPkQrhQth.Checked)
            {
                this.cuKPkFJjLjw.CheckAll();
                tabControlFilter.TabPages.Remove(BKOPk89wqlQ);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(BKOPk89wqlQ))
            {
                tabControlFilter.TabPages.Add(BKOPk89wqlQ);
                tabControlFilter.SelectedTab = BKOPk89wqlQ;
            }
        }

        /// <summary>
        /// PTWPkzWQofF controls list l5tPkMaIf5x and page R7sPkdNAEDu.
        /// </summary>
        private void ChkUseOnlyOwnStorage_CheckedChanged(object sender, EventArgs e)
        {
            if (!PTWPkzWQofF.Checked)
            {
                this.l5tPkMaIf5x.CheckAll();
                tabControlFilter.TabPages.Remove(R7sPkdNAEDu);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(R7sPkdNAEDu))
            {
                tabControlFilter.TabPages.Add(R7sPkdNAEDu);
                tabControlFilter.SelectedTab = R7sPkdNAEDu;
            }
        }

        /// <summary>
        /// srsPD9lMIpf controls list dhJPDUZ0AYR and page KMLPDc1KRo7.
        /// </summary>
        private void ChkMarkedOrders_CheckedChanged(object sender, EventArgs e)
        {
            if (!srsPD9lMIpf.Checked)
            {
                this.dhJPDUZ0AYR.CheckAll();
                tabControlFilter.TabPages.Remove(KMLPDc1KRo7);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(KMLPDc1KRo7))
            {
                tabControlFilter.TabPages.Add(KMLPDc1KRo7);
                tabControlFilter.SelectedTab = KMLPDc1KRo7;
            }
        }

        /// <summary>
        /// Despite the similar name, this uses xn9PkjQu4Ll, list m6CPvpi8BWU and page A4HPkIlmhrZ.
        /// </summary>
        private void ChkUseOnlyOwnStorage_CheckedChanged_1(object sender, EventArgs e)
        {
            if (!xn9PkjQu4Ll.Checked)
            {
                this.m6CPvpi8BWU.CheckAll();
                tabControlFilter.TabPages.Remove(A4HPkIlmhrZ);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(A4HPkIlmhrZ))
            {
                tabControlFilter.TabPages.Add(A4HPkIlmhrZ);
                tabControlFilter.SelectedTab = A4HPkIlmhrZ;
            }
        }

        /// <summary>
        /// rbxPkOOLHAo controls list zNRPv6fklGE and page dD8PkgSZ6oO.
        /// </summary>
        private void ChkAdditionalFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbxPkOOLHAo.Checked)
            {
                this.zNRPv6fklGE.CheckAll();
                tabControlFilter.TabPages.Remove(dD8PkgSZ6oO);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(dD8PkgSZ6oO))
            {
                tabControlFilter.TabPages.Add(dD8PkgSZ6oO);
                tabControlFilter.SelectedTab = dD8PkgSZ6oO;
            }
        }

        /// <summary>
        /// x14PkRgnbse controls list MOxPvoIQL8T and page IRYPkajthTo.
        /// </summary>
        private void ChkFurtherFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (!x14PkRgnbse.Checked)
            {
                this.MOxPvoIQL8T.CheckAll();
                tabControlFilter.TabPages.Remove(IRYPkajthTo);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(IRYPkajthTo))
            {
                tabControlFilter.TabPages.Add(IRYPkajthTo);
                tabControlFilter.SelectedTab = IRYPkajthTo;
            }
        }

        #endregion
    }
}
