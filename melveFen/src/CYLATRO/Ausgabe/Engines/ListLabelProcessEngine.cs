using System;
using System.IO;
using System.Threading;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Database.Ausgabe.Interfaces;
using evrilix.Reporting.Repository;
using JalteVan.LL;

namespace CYLATRO.Ausgabe.Engines
{
    /// <summary>
    /// Runs List &amp; Label on a project of the template repository: the designer opens it with the business object, and
    /// a changed project is written back.
    /// </summary>
    public class ListLabelProcessEngine
    {
        private readonly IRepository _repository;

        public ListLabelProcessEngine(IRepository repository, IAusgabeElement ausgabeElement, Guid vorlageId)
        {
            _repository = repository;
            AusgabeElement = ausgabeElement;
            VorlageId = vorlageId;
        }

        public IAusgabeElement AusgabeElement { get; }

        /// <summary>The business object the project is shown with.</summary>
        public IOutputable AusgabeObjekt { get; set; }

        /// <summary>The title of the designer's window.</summary>
        public string Titel { get; set; }

        /// <summary>The project's id in the repository.</summary>
        public Guid VorlageId { get; set; }

        /// <summary>Opens the designer; true where the project was changed (and written back).</summary>
        public bool Design()
        {
            string datei = Path.Combine(Path.GetTempPath(), $"{VorlageId:N}.lst");
            try
            {
                using (FileStream ziel = File.Create(datei))
                {
                    _repository.LoadItem(VorlageId.ToString(), ziel, CancellationToken.None);
                }

                // The designer functions (CYLATRO_DirectQuery, …) query the program's database, as 001's jalteVan hands it.
                var engine = new ListLabelEngine { ProjectFile = datei, PrintObject = AusgabeObjekt, DesignerTitle = Titel, ConnectionFactory = prireTec.DB.ConnectionFactory };
                Configure(engine);
                if (!engine.Design())
                {
                    return false;
                }

                using (FileStream quelle = File.OpenRead(datei))
                {
                    _repository.CreateOrUpdateItem(new RepositoryItem(VorlageId.ToString(), Titel, "Projekt"), null, quelle);
                }

                return true;
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>Sets the engine's options before it runs.</summary>
        protected virtual void Configure(ListLabelEngine engine)
        {
        }
    }
}
