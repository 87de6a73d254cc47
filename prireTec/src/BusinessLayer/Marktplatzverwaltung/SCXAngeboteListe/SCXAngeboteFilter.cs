using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe
{
    /// <summary>
    /// The further channels' offer list's criteria: which offers the window's chosen node shows (<see cref="Modus"/>), and
    /// those of the list's filter bar: the kind of offer, the channel, the seller (the SCX shop) and the state (none
    /// chosen: all).
    /// </summary>
    public class SCXAngeboteFilter : FilterBase
    {
        private ScxAngebotModus _modus;

        public ScxAngebotModus Modus
        {
            get => _modus;
            set => SetField(ref _modus, value);
        }

        /// <summary>The kinds of offer, to choose from.</summary>
        public IEnumerable AngebotTypes => new[] { ScxAngebotType.Angebot, ScxAngebotType.Fremdangebot };

        /// <summary>The states of an offer, to choose from.</summary>
        public IEnumerable StatusList => System.Enum.GetValues(typeof(ScxAngebotStatus));

        private List<string> _channelList;

        /// <summary>The channels of the SCX shops (dbo.tShopScx.cChannel), to choose from; read when the filter bar first asks.</summary>
        public List<string> ChannelList => _channelList ??= Namen(
            "SELECT DISTINCT tShopScx.cChannel FROM dbo.tShopScx WHERE tShopScx.cChannel IS NOT NULL ORDER BY tShopScx.cChannel");

        private List<string> _sellerList;

        /// <summary>The names of the SCX shops (dbo.tShop of dbo.tShopScx), to choose from; read when the filter bar first asks.</summary>
        public List<string> SellerList => _sellerList ??= Namen(
            "SELECT tShop.cName FROM dbo.tShopScx JOIN dbo.tShop ON tShop.kShop = tShopScx.kShop ORDER BY tShop.cName");

        private static List<string> Namen(string sql)
        {
            return (DB.getDataRows(sql)?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
                .Select(zeile => zeile[0] as string).Where(name => !string.IsNullOrEmpty(name)).Distinct().ToList();
        }

        private object _angebotstyp;

        /// <summary>The chosen <see cref="ScxAngebotType"/>, or null.</summary>
        public object AngebotstypForBinding
        {
            get => _angebotstyp;
            set => SetField(ref _angebotstyp, value);
        }

        private object _channel;

        public object ChannelForBinding
        {
            get => _channel;
            set => SetField(ref _channel, value);
        }

        private object _seller;

        public object SellerForBinding
        {
            get => _seller;
            set => SetField(ref _seller, value);
        }

        private object _status;

        /// <summary>The chosen <see cref="ScxAngebotStatus"/>, or null.</summary>
        public object StatusForBinding
        {
            get => _status;
            set => SetField(ref _status, value);
        }

        /// <summary>Clears the filter bar's criteria (its clear button): every offer of the node again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                AngebotstypForBinding = null;
                ChannelForBinding = null;
                SellerForBinding = null;
                StatusForBinding = null;
            }
            finally
            {
                Suspended = false;
            }
            OnSearch();
        }

        /// <summary>Loads the list again with the same criteria.</summary>
        public void Refresh()
        {
            OnSearch();
        }
    }
}
