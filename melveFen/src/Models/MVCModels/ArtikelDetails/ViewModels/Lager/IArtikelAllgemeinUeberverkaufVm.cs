/*
 * Checkable list row with change notification. It exposes one column, Plattform, which is shown
 * under the PlattformIdentifier header and fills the free width.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using prireTec.classes.Models;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Lager;

public interface IArtikelAllgemeinUeberverkaufVm : IListViewCheckableRow, INotifyPropertyChanged
{
    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_DetailTabUeberverkaeufe_Tabelle_SpaltePlattform_Ueberschrift")]
    [ListViewColumn("PlattformIdentifier", FillsFreeSpace = true)]
    string Plattform { get; }
}
