namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// Eine Schaltfläche der Auswahl (<see cref="Controls.ButtonAuswahl" />): ihr Text, der Schlüssel dessen, was sie wählt
    /// (ein Rückgabegrund, ein Zustand), und ihre Farbe (#RRGGBB oder ein Farbname; leer: die Farbe der Schaltflächen).
    /// </summary>
    public class ButtonAuswahl
    {
        public ButtonAuswahl(string name, int id, string color)
        {
            Name = name;
            Id = id;
            Color = color;
        }

        public string Name { get; }
        public int Id { get; }
        public string Color { get; }
    }
}
