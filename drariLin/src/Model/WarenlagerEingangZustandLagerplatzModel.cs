/*
 * Groups WarenlagerEingangZustandModel entries under one kWarenLagerPlatz, together with a count
 * held in nAnzahlGes.
 */
using System.Collections.Generic;
using melveFen.Classes.Retouren.Services;

namespace drariLin.Model
{
    public class WarenlagerEingangZustandLagerplatzModel
    {
        public int kWarenLagerPlatz { get; set; }
        public List<WarenlagerEingangZustandModel> lArtikel;
        public int nAnzahlGes;

    }
}
