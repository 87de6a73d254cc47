// Stand-in for the voucher cloud (the vendor's server, not reachable here): every call answers that it cannot be reached.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;

namespace VoucherCloud
{
    public class VoucherCloudService : IVoucherCloudService
    {
        public Task KorrigiereEinzweckgutscheineOhneMwStInVoucherCloudAsync()
        {
            return Task.FromException(new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar."));
        }

        /// <summary>No voucher article: the cloud's settings cannot be read.</summary>
        public ArtikelKey GetArtikelGutscheinKey()
        {
            return null;
        }

        /// <summary>No payment method: the cloud's settings cannot be read.</summary>
        public ZahlungsartKey GetZahlungsartKeyFromClient()
        {
            return null;
        }

        public void ReloadSettings()
        {
        }

        public bool HasClientSettings()
        {
            return false;
        }

        public GutscheinartikelDaten GetGutscheinartikelDaten()
        {
            throw new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar.");
        }

        public Task<IList<IVoucherPosition>> AktiviereVoucherAsync(IEnumerable<IVoucherPosition> voucherPositionen)
        {
            return Task.FromException<IList<IVoucherPosition>>(new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar."));
        }

        public Task DeaktiviereVoucherAsync(IEnumerable<IVoucherPosition> voucherPositionen)
        {
            return Task.FromException(new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar."));
        }

        public IList<IVoucherAusgabe> GetVoucherAusgaben(LieferscheinKey lieferscheinKey)
        {
            throw new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar.");
        }

        public IList<IVoucherAusgabe> GetVoucherAusgaben(VerkaufAuftragKey auftragKey)
        {
            throw new InvalidOperationException("Die Voucher-Cloud ist nicht erreichbar.");
        }

        /// <summary>The position as the cloud would take it; made here, without the cloud.</summary>
        public IVoucherPosition CreateVoucherPosition(VerkaufAuftragPositionKey key, decimal anzahlGeliefert, IList<string> gutscheinnummern)
        {
            return new VoucherPosition(key, anzahlGeliefert, gutscheinnummern);
        }
    }
}
