/*
 * Holds one article key and name as returned by the article lookup for a shipping method.
 */
namespace melveFen.Workflows.Services.Kartons
{
    using System.ComponentModel.DataAnnotations.Schema;
    
    internal class KartonInfo
    {
        public KartonInfo()
        {
            this.ArtikelPk = 0;
            this.Name = null;
        }

        public KartonInfo(int pk, string name)
        {
            this.ArtikelPk = pk;
            this.Name = name;
        }
        
        /// <summary>
        /// These attributes name the result columns kArtikel and cName that the query selects.
        /// </summary>
        [Column("kArtikel")]
        public int ArtikelPk { get; set; }

        [Column("cName")]
        public string Name { get; set; }
    }
}
