/*
 * Configures a workflow action that links an online shop to a customer group, using a shop combo
 * box bound through a binding helper and a dependent customer-group combo box filled per shop.
 * Setting ShopId stores the value in the helper, then reloads the group list, which is shown only
 * for shop ids above zero. Choosing a group writes its id back to the action, and a reload
 * preselects the id the action already holds. initializeBindings must run before ShopId is set,
 * because OnShopIdChanged looks up the combo box registered there under the Kundengruppen key.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using talteNor;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;

namespace melveFen.Workflows.Konfiguration
{
    public class cylatroAktionOnlineshopKundengruppeKonfigurator : WorkflowAktionConfigurator
    {
        private static class Ids
        {
            internal static string Shops = "Shops";

            internal static string Kundengruppen = "Kundengruppen";
        }

        private readonly ComboBoxBindingHelper<drameTor, int> _shopsBindingHelper =
            new ComboBoxBindingHelper<drameTor, int>(x => x.kShop);
        private readonly BindingList<cylatroVkundengruppeshopverfuegbar> _kundengruppeSource =
            new BindingList<cylatroVkundengruppeshopverfuegbar>();

        public cylatroAktionOnlineshopKundengruppeKonfigurator(evneRel workflow, cylatroAktion aktion)
            : base(workflow, aktion) { }

        public cylatroAktionOnlineshopKundengruppe Aktion => DataSource as cylatroAktionOnlineshopKundengruppe;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ShopId
        {
            get { return _shopsBindingHelper.Value; }
            set
            {
                _shopsBindingHelper.Value = value;
                // The helper is updated first so ShopId already returns the new value while the
                // group list is rebuilt.
                OnShopIdChanged(value);
            }
        }

        protected override void initializeBindings()
        {
            base.initializeBindings();

            BindCombobox<drameTor, int>(
                Ids.Shops,
                "Onlineshop",
                () => Aktion.ShopId,
                () => ShopId,
                _shopsBindingHelper,
                () => _shopsBindingHelper.SelectedItem.cName
            );

            // A placeholder with id 0 leads the list, so choosing it gives ShopId 0 and hides the
            // group selection.
            var data = new List<drameTor> { new drameTor(0) { cName = "Bitte wählen" } };
            data.AddRange(drameTorList.FindAll());
            _shopsBindingHelper.DataSource = data;

            var cmbKundengruppen = CreateCombobox(Ids.Kundengruppen, "Kundengruppe");
            _comboBoxen.Add(Ids.Kundengruppen, cmbKundengruppen);
            cmbKundengruppen.DataSource = _kundengruppeSource;
            cmbKundengruppen.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKundengruppen.DisplayMember = nameof(cylatroVkundengruppeshopverfuegbar.cName);
            cmbKundengruppen.SelectedIndexChanged += (sender, args) =>
            {
                var selectedKundengruppe = cmbKundengruppen.SelectedItem as cylatroVkundengruppeshopverfuegbar;
                // A null selection, such as while the list is empty, stores 0 as "no group".
                Aktion.KundengruppeId = selectedKundengruppe?.kKundenGruppe ?? 0;
            };
        }

        private void OnShopIdChanged(int shopId)
        {
            if (shopId > 0)
            {
                // update available Kundengruppen
                var data = new List<cylatroVkundengruppeshopverfuegbar>
                {
                    new cylatroVkundengruppeshopverfuegbar
                    {
                        kKundenGruppe = 0,
                        cName = "Bitte wählen"
                    }
                };
                data.AddRange(cylatroVkundengruppeshopverfuegbarList.FindByWebShop(shopId));

                // Read before clearing, since emptying the bound list can fire
                // SelectedIndexChanged and overwrite the stored id with 0.
                var gespeicherteKundengruppeId = Aktion.KundengruppeId;
                _kundengruppeSource.Clear();
                foreach (var item in data)
                {
                    _kundengruppeSource.Add(item);
                }

                // select kundengruppe
                var defaultItem = data.FirstOrDefault(
                                      x => x.kKundenGruppe == gespeicherteKundengruppeId
                                  ) ?? data.First();

                // When the stored id is not offered by this shop, e.g. stored 5 while the shop
                // lists only 2 and 3, the placeholder is selected and the handler sets the id to
                // 0.
                _comboBoxen[Ids.Kundengruppen].SelectedItem = defaultItem;
                _labels[Ids.Kundengruppen].Visible = true;
                _comboBoxen[Ids.Kundengruppen].Visible = true;

                ForceRedraw();
            }
            else
            {
                // Emptying the list leaves no stale groups from the previous shop.
                _kundengruppeSource.Clear();
                _labels[Ids.Kundengruppen].Visible = false;
                _comboBoxen[Ids.Kundengruppen].Visible = false;

                ForceRedraw();
            }
        }
    }
}
