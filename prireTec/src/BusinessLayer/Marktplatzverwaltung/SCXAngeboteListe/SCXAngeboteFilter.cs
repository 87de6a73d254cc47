using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe
{
    /// <summary>
    /// The further channels' offer list's criteria: which offers the window's chosen node shows (<see cref="Modus"/>).
    /// </summary>
    public class SCXAngeboteFilter : FilterBase
    {
        private ScxAngebotModus _modus;

        public ScxAngebotModus Modus
        {
            get => _modus;
            set => SetField(ref _modus, value);
        }
    }
}
