using System;

namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>An attachment that is a file kept in the template repository.</summary>
    public sealed class VorlageAnhangBinär : IVorlageAnhang
    {
        public VorlageAnhangBinär(Guid vorlageBinaerId, string name)
        {
            VorlageBinaerId = vorlageBinaerId;
            Name = name;
        }

        public Guid VorlageBinaerId { get; }

        public string Name { get; }
    }
}
