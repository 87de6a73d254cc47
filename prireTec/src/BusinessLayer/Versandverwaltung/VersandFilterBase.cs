namespace prireTec.BusinessLayer.Versandverwaltung
{
    /// <summary>
    /// The base of the shipping lists' filters: their period is a <see cref="VersandZeitraum"/> (with the date it is meant
    /// for) in place of the sales lists' period.
    /// </summary>
    public abstract class VersandFilterBase : AuftragFilterBase
    {
        private VersandZeitraum _zeitraum;

        /// <summary>The period of the rows listed; null does not restrict.</summary>
        public new VersandZeitraum Zeitraum
        {
            get => _zeitraum;
            set => SetField(ref _zeitraum, value);
        }

        /// <summary>Clears the criteria, the period with them, with a single search.</summary>
        public override void ClearFilter()
        {
            Suspended = true;
            try
            {
                Zeitraum = null;
            }
            finally
            {
                Suspended = false;
            }
            base.ClearFilter();
        }
    }
}
