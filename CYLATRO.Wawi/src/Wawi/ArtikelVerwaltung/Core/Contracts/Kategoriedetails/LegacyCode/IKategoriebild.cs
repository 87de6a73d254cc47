using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode
{
    /// <summary>
    /// A picture of a category on one platform and shop, as the category's picture page lists it.
    /// </summary>
    public interface IKategoriebild
    {
        /// <summary>The platform the picture is assigned for.</summary>
        cylatroPlattform.PlattformTyp InternerPlattformTyp { get; }

        /// <summary>The shop of the platform (0: the Wawi).</summary>
        int InterneShopNummer { get; }

        /// <summary>The picture's place among the category's pictures on that platform and shop.</summary>
        int Nummer { get; set; }
    }
}
