using System.Collections.Generic;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.ErweiterteSuche
{
    /// <summary>
    /// A user's settings of the article management's property filter, kept as a named layout (tUserLayout).
    /// </summary>
    public class EigenschaftFilterSettingsDto
    {
        public List<EigenschaftFilterSettings> ActiveSettings { get; set; } = new List<EigenschaftFilterSettings>();
    }
}
