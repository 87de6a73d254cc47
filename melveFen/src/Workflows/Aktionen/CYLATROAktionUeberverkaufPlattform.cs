/*
 * Switches overselling on or off per platform and shop for the article in the workflow input. The
 * service returns every oversell entry for the ArtikelKey built from BrowsePK. Each entry is
 * matched against the configured plattformModels by platform and shop, and its
 * UeberverkaufMoeglich flag is set or left alone according to that model's Modus. All entries are
 * then written back in one SavePlattformUeberverkaeufe call.
 */
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using melveFen.Workflows.Konfiguration.Forms.UeberverkaufPlattform;
using cyteVo;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Workflows.Aktionen
{
    [DisplayName("Überverkauf pro Plattform")]
    [DataContract]
    [Configurator(ConfiguratorType = typeof(cylatroAktionUeberverkaufPlattformKonfigurator))]
    public class cylatroAktionUeberverkaufPlattform : cylatroLiquidableAktion
    {

        public cylatroAktionUeberverkaufPlattform()
        {
            plattformModels = new List<UeberverkaufPlattformModel>();
        }

        /// <summary>
        /// One model per platform/shop pair is expected. The constructor starts the list empty.
        /// </summary>
        [DataMember]
        public ICollection<UeberverkaufPlattformModel> plattformModels { get; set; }

        public override string ToString()
        {
            // Gives an empty display text whatever is configured.
            return string.Empty;
        }

        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken token)
        {
            base.AktionAusfuehren(logger, input, token);

            var articleKey = new ArtikelKey(input.BrowsePK);
            var service = this.GetDependencyResolver().GetInstance<IUeberverkaeufeService>();
            var ueberverkaefe = service.GetArtikelUeberverkauefe(articleKey);
            foreach (var entry in ueberverkaefe)
            {
                // A missing ShopKey is compared as shop 0. For example, an entry with platform 3
                // and no shop matches a model with kPlattform 3 and kShop 0. If no model matches,
                // the mode falls back to KeineAenderung. If several match, only the first counts.
                switch (plattformModels.Where(y => y.kPlattform == entry.PlattformKey.kPlattform && y.kShop == (entry.ShopKey?.kShop ?? 0)).FirstOrDefault()?.Modus ?? UeberverkaufModus.KeineAenderung)
                {
                    case UeberverkaufModus.Aktivieren:
                        entry.UeberverkaufMoeglich = true;
                        break;
                    case UeberverkaufModus.Deaktivieren:
                        entry.UeberverkaufMoeglich = false;
                        break;
                    case UeberverkaufModus.KeineAenderung:
                        break;
                }
            }

            // Unchanged entries are passed back together with the changed ones.
            service.SavePlattformUeberverkaeufe(articleKey, ueberverkaefe);
        }

        [DataContract]
        public enum UeberverkaufModus
        {
            [Description("Keine Änderung vornehmen")]
            [EnumMember]
            KeineAenderung = 0,

            [Description("Aktivieren")]
            [EnumMember]
            Aktivieren = 1,

            [Description("Deaktivieren")]
            [EnumMember]
            Deaktivieren = 2
        }
    }
}
