namespace prireTec.BusinessLayer.Versandverwaltung.Auftragsliste
{
    /// <summary>
    /// Der Filter der Auftragsliste der Versandverwaltung: das Lager, aus dem ausgeliefert und gepickt wird (0: alle), und die
    /// Smart-Pickliste, in der die Liste steht; deren Modus tragen die geladenen Aufträge, die Versandverwaltung wählt danach
    /// den Auslieferungskontext.
    /// </summary>
    public class AuftragFilter : FilterBase
    {
        /// <summary>Die Smart-Picklisten der Auftragsliste (die Versandverwaltung ordnet jeder einen Auslieferungskontext zu).</summary>
        public enum FilterModus
        {
            SmartPicklisteVollstaendig,
            SmartPicklisteTeilweise,
            SmartPicklisteStornierung,
            SmartPicklisteDropshipping,
            SmartPicklisteAuftragAufteilen,
            SmartPicklisteSonstige
        }

        private int _warenlagerId;
        private FilterModus _modus;

        public int WarenlagerId
        {
            get => _warenlagerId;
            set => SetField(ref _warenlagerId, value);
        }

        public FilterModus Modus
        {
            get => _modus;
            set => SetField(ref _modus, value);
        }
    }
}
