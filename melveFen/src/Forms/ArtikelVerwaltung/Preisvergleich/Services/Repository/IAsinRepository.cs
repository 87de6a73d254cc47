/*
 * Contract for reading the ASIN strings of an article by its key and building a
 * PreisvergleichArtikel from an article view model.
 */
using melveFen.Forms.ArtikelVerwaltung.Preisvergleich.Models;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels;
using System.Collections.Generic;

namespace melveFen.Forms.ArtikelVerwaltung.Preisvergleich.Services.Repository
{
    public interface IAsinRepository
    {
        List<string> GetAsinList(int kArtikel);
        PreisvergleichArtikel CreateArtikel(IArtikelVm artikel);
    }
}
