namespace CYLATRO.Ausgabe.Contracts
{
    /// <summary>
    /// A printer that output can go to: an installed printer by its name, or one of the choices that name none (the
    /// system's default printer, the printer stored in the template, no printer).
    /// </summary>
    public sealed class Drucker
    {
        /// <summary>The system's default printer.</summary>
        public static readonly Drucker Standarddrucker = new Drucker("<Standarddrucker>", "Standarddrucker");

        /// <summary>The printer stored in the template.</summary>
        public static readonly Drucker AusVorlage = new Drucker("<AusVorlage>", "Drucker aus Vorlage");

        /// <summary>No printer.</summary>
        public static readonly Drucker None = new Drucker(string.Empty, "Kein Drucker");

        public Drucker(string value, string name)
        {
            Value = value;
            Name = name;
        }

        /// <summary>The installed printer.</summary>
        public Drucker(string druckername)
            : this(druckername, druckername)
        {
        }

        /// <summary>What is stored for the printer: the printer's name, or the mark of a choice.</summary>
        public string Value { get; }

        /// <summary>What the user sees.</summary>
        public string Name { get; }

        public override bool Equals(object obj) => obj is Drucker other && string.Equals(Value, other.Value);

        public override int GetHashCode() => Value?.GetHashCode() ?? 0;

        public override string ToString() => Name;
    }
}
