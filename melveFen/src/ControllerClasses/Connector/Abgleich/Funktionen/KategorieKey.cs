using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.ControllerClasses.Connector.Abgleich.Funktionen
{
  using System.ComponentModel.DataAnnotations.Schema;

  /// <summary>
  /// Maps the kKategorie column of a query result onto a typed key, so category keys can be read
  /// without loading the whole category.
  /// </summary>
  internal class KategorieKey
  {
    /// <summary>
    /// Gets or sets the kKategorie.
    /// </summary>
    /// <value>
    /// The kKategorie.
    /// </value>
    [Column("kKategorie")]
    internal int kKategorie { get; set; }
  }
}
