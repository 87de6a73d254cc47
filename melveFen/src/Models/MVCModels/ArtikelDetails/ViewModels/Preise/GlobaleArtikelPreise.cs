/*
 * Wraps an article's global price model as a view model. Tier prices with a nonzero minimum
 * quantity go into PreisListe, and the entry with AbMenge 0 becomes the single price. AktPreis and
 * NettoPreis read that single price and fall back to PreisErmittler when none exists, and AktPreis
 * ignores writes. A copy constructor and UpdateFromOther carry state between instances.
 */
using System.Linq;
using prireTec.classes;
using prireTec.classes.Models.Artikeldetails.Preise;
using prireTec.Collections;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Preise
{
    public sealed class GlobaleArtikelPreise : ArtikelPreiseVmBase, INettoPreis
    {
        public GlobaleArtikelPreise(IArtikelPreise model, IArtikelVm artikel) : base(model, artikel)
        {
            PreisListe = new SimpleDeltaBindingList<IArtikelPreisVm>();

            // Entries with AbMenge 0 are left out here: for AbMenge 0, 10 and 50 the list gets 10
            // and 50, and the 0 entry becomes EinzelPreis below.
            foreach (var artikelPreis in model.PreisList.Where(a => a.AbMenge != 0))
            {
                InitialAddPreis(new ArtikelPreisVm(artikelPreis, BruttoNettoRechner, Artikel, RabattErmittler));
            }

            // This is also true for an empty PreisList; Single throws if more than one entry has
            // AbMenge 0.
            HatKeinenEinzelpreis = model.PreisList.All(a => a.AbMenge != 0);
            if (!HatKeinenEinzelpreis)
            {
                EinzelPreis = new ArtikelPreisVm(model.PreisList.Single(a => a.AbMenge == 0), BruttoNettoRechner, Artikel, RabattErmittler);
            }
        }

        public GlobaleArtikelPreise(IArtikelPreiseVm other) : base(other)
        {
            PreisListe = new SimpleDeltaBindingList<IArtikelPreisVm>(other.PreisListe.Select(preis => new ArtikelPreisVm(preis, BruttoNettoRechner, RabattErmittler)).ToList());
            Validate();
        }

        #region Preis

        public override double AktPreis
        {
            get
            {
                // Because of short-circuiting, the EinzelPreis getter is only reached when a
                // single price exists, and that getter creates an entry when none is set.
                if (HatKeinenEinzelpreis || EinzelPreis == null)
                {
                    var stPreis = PreisErmittler.GetPreisOhneSonderpreis(Artikel.Model, null, KundenGruppe.Model, Shop.Model, 0m);
                    return BruttoNettoRechner.ConvertFromNettoToCurrentSetting((double)stPreis);
                }
                // Applies the discount to the discount-free net price, converts the result to the
                // current brutto or netto setting, then rounds it to four decimals.
                return System.Math.Round(BruttoNettoRechner.ConvertFromNettoToCurrentSetting(RabattErmittler.ConvertFromNormalToRabattiert(EinzelPreis.RabattfreierNettoPreis)), 4);
            }
            set
            {
                //man kann den Preis unter keinen Umständen global änden!
            }
        }

        #endregion

        #region EinzelPreis

        /// <summary>
        /// der aktuell anzuzeigende Preis, diesen können wir im Editor editierren.
        /// Verweist unter Umständen nicht auf den gleichen Hash wie der von Artikel.AktuellePreise
        /// </summary>
        public override IArtikelPreisVm EinzelPreis
        {
            get
            {
                if (_einzelPreis == null)
                {
                    // Lazily creates a new tier price with AbMenge 0 from the model and
                    // revalidates.
                    _einzelPreis = new ArtikelPreisVm(Model.CreateNewStaffelPreis(0), BruttoNettoRechner, Artikel, RabattErmittler);
                    Validate();
                }
                return _einzelPreis;
            }
            set { _einzelPreis = value; }
        }

        public override double GlobalVkNetto => Artikel.VkNetto;

        public override double GlobalVkBrutto => Artikel.VkBrutto;

        public double NettoPreis
        {
            get
            {
                if (HatKeinenEinzelpreis || EinzelPreis == null)
                {
                    var stPreis = PreisErmittler.GetRabattfreienNettoPreisOhneSonderpreis(Artikel.Model, null, KundenGruppe.Model, Shop.Model, 0m);
                    return (double)stPreis;
                }
                // Unlike AktPreis, no discount and no brutto conversion are applied here;
                // 12.345678 becomes 12.3457.
                return System.Math.Round(EinzelPreis.RabattfreierNettoPreis, 4);
            }
        }
        #endregion

        public void UpdateFromOther(GlobaleArtikelPreise copy)
        {
            UpdateFlatPropertiesFromOther(copy);
            UpdatePreisListeFromOther(copy.PreisListe);
        }

        public override string GetStaffelPreisByOrderNo(int orderNo)
        {
            // SingleOrDefault throws if two entries share an OrderNo, and an unknown OrderNo
            // yields an empty string.
            var item = PreisListe.SingleOrDefault(p => p.OrderNo == orderNo);
            if (item != null)
                return item.DisplayTxt;
            return "";
        }

        /// <summary>
        /// Reports 0 while PreisListe is null.
        /// </summary>
        public override int PreisListeCount => PreisListe?.Count ?? 0;
    }
}
