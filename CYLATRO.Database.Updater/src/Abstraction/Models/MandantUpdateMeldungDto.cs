namespace CYLATRO.Database.Update.Abstraction.Models
{
    /// <summary>
    /// A message of an update or a correction run for one client (Mandant).
    /// </summary>
    public class MandantUpdateMeldungDto
    {
        public MandantUpdateMeldungDto(string mandant, string messageName, UpdateMeldung updateMeldung)
        {
            Mandant = mandant;
            MessageName = messageName;
            UpdateMeldung = updateMeldung;
        }

        public string Mandant { get; }

        public string MessageName { get; }

        public UpdateMeldung UpdateMeldung { get; }
    }
}
