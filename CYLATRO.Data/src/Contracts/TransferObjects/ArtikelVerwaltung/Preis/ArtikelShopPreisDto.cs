namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    public class ArtikelShopPreisDto
    {
    }
}
