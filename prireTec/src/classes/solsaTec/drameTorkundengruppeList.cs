namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Datensätze aus tShopKundenGruppe.
    /// </summary>
    public class drameTorkundengruppeList : cylatroObjectList<drameTorkundengruppe>
    {
        /// <summary>Die Kundengruppen der Shops, die dort Standard sind oder nicht.</summary>
        public static drameTorkundengruppeList FindByStandard(bool bStandard)
        {
            return CreateAndFill<drameTorkundengruppeList>("SELECT * FROM tShopKundenGruppe WHERE ISNULL(nStandard, 0) = @nStandard", true,
                new pelriTix("@nStandard", bStandard ? 1 : 0));
        }
    }
}
