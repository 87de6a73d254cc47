using System;

namespace CYLATRO.Ausgabe.Vorlagensets
{
    /// <summary>
    /// The kinds of templates a template set may hold; a type of template sets allows a combination of them.
    /// </summary>
    [Flags]
    public enum Vorlagentypen
    {
        Keine = 0,
        Drucken = 1,
        Etiketten = 2,
        Faxen = 4,
        Mailen = 8,
        Speichern = 16,
        Exportieren = 32,
        ZUGFeRD = 64,
        Global = 128,
        SMarty = 256,
        /// <summary>Attachments (files) kept for the templates of a type.</summary>
        Binaer = 512,
        /// <summary>Building blocks that the templates of a type include.</summary>
        Vorlagen = 1024,
        /// <summary>Global templates: one template for printing, mailing and saving at once.</summary>
        GlobaleVorlagen = Global | SMarty,
        /// <summary>The standard templates of the address labels (a label).</summary>
        Adressetikett = Etiketten,
        /// <summary>The standard template of the vouchers and returns (printed).</summary>
        Gutscheinvorlage = Drucken,
        /// <summary>The standard template of the mail with a return label (mailed).</summary>
        RetoureEmail = Mailen
    }
}
