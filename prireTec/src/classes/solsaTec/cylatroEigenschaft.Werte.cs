namespace prireTec.classes.solsaTec
{
    public partial class cylatroEigenschaft
    {
        /// <summary>Die Werte der Variation.</summary>
        public cylatroEigenschaftwertList EigenschaftWerte => cylatroEigenschaftwertList.FindByEigenschaft(this);
    }
}
