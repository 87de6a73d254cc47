/*
 * Read and write surface for a displayed price, including tiered prices looked up by order number
 * and two visibility flags.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Preise;

public interface IDisplayPreis
{
    double AktPreis { get;  }
    string IndividuellerVk { get; set; }
    string GetStaffelPreisByOrderNo(int orderNo);
    bool Sichtbarkeit { get; set; }
    bool HatKeinenEinzelpreis{ get; set; }
}
