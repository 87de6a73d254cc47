using System.Collections.Generic;

namespace prireTec.classes.Models.Shipping.Configuration.Exception
{
    /// <summary>
    /// Die Versandart nennt kein Versenderkonto, mit dem ein Etikett erstellt werden kann: Titel und Zeilen der Meldung.
    /// </summary>
    public class ShipperAccountNotFoundException : System.Exception
    {
        public ShipperAccountNotFoundException(string title, IList<string> description)
            : base(title)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; }

        public IList<string> Description { get; }
    }
}
