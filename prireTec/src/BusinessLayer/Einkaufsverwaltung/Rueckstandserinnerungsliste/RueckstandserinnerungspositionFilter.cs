namespace prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste
{
    /// <summary>
    /// The positions' criteria: the reminder whose positions are listed.
    /// </summary>
    public class RueckstandserinnerungspositionFilter : FilterBase
    {
        private RueckstandserinnerungBase _rueckstandserinnerungBase;

        public RueckstandserinnerungBase RueckstandserinnerungBase
        {
            get => _rueckstandserinnerungBase;
            set => SetField(ref _rueckstandserinnerungBase, value);
        }

        /// <summary>A reminder is chosen: there are positions to load.</summary>
        public bool IsValid => RueckstandserinnerungBase != null && RueckstandserinnerungBase.Id > 0;
    }
}
