using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Amazon.AmazonGutschriften;

/// <summary>
/// Eine Gutschrift, die zu einer Amazon-Retourenposition erstellt wurde (Amazon.tRetourPosGutschriftMapping mit
/// dbo.tgutschrift): eine Zeile der Auswahl <see cref="AmazonGutschriftSelector"/>.
/// </summary>
public class RetourGutschrift
{
    [Column("kGutschrift")]
    public int GutschriftId { get; set; }

    [ListViewColumn("Gutschriftnummer", DisplayIndex = 0)]
    public string cGutschriftNr { get; set; }

    [ListViewColumn("Betrag", DisplayIndex = 1)]
    public decimal fPreis { get; set; }

    [ListViewColumn("Erstellt", DisplayIndex = 2)]
    public DateTime dErstellt { get; set; }
}
