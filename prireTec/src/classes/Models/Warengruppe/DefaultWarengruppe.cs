namespace prireTec.classes.Models.Warengruppe
{
    /// <summary>
    /// Steht für die Artikel ohne Warengruppe (Schlüssel 0); ein eigenes Feld, das sie enthält, gilt auch für diese Artikel.
    /// </summary>
    public class DefaultWarengruppe : IWarengruppe
    {
        public int Pk => 0;

        public string Name => "";

        public override string ToString() => Name;
    }
}
