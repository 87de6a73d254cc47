using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3
{
    /// <summary>
    /// Brings the templates of a kind for a type of template sets up to date after a program update: each way of output
    /// without a project of its own prints with the template's project.
    /// </summary>
    public sealed class Vlg3UpdateService
    {
        private readonly Vlg3VorlageRepository _repository;

        public Vlg3UpdateService(Vlg3VorlageRepository repository)
        {
            _repository = repository;
        }

        public void Update(Vorlagensettyp vorlagensettyp, Vorlagentypen vorlagentypen)
        {
            foreach (IVorlage vorlage in _repository.GetAllVorlagen(vorlagentypen, vorlagensettyp))
            {
                vorlage.UpdateDescriptors();
                _repository.CreateOrUpdateVorlage(vorlage, _repository);
            }
        }
    }
}
