namespace melveFen.Forms.Preiskalkulation
{
    /// <summary>
    /// Eine Staffel: die Menge, ab der ihr Staffelpreis gilt (tPreisDetail.nAnzahlAb).
    /// </summary>
    public class PreiskalkulationStaffelpreisSelectorModel
    {
        public int Ab { get; set; }
    }
}
