/*
 * View model over an IAusgabeWeg that can also be compared for equality with other IAusgabeWegVm
 * instances. Name is its only settable member and carries the display metadata: a resource-based
 * header and a non-editable list column that fills free space. Order, Pk, AusgabeWegTyp and
 * ShopTyp are get-only.
 */
using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using prireTec.classes.Interfaces;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Models.MVCModels.ViewModels;

public interface IAusgabeWegVm : IBasicViewModel<IAusgabeWeg>, IEquatable<IAusgabeWegVm>
{
    int Order { get; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabBeschreibung_AusgabewegeTabelleLinks_Header_Name")]
    [ListViewColumn("Name", IsEditable = false, FillsFreeSpace = true)]
    string Name { get; set; }
    int Pk { get;}
    CylatroAusgabeWegTyp AusgabeWegTyp { get; }

    ShopTyp ShopTyp { get; }
}
