using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Editors.Contracts.Adresse;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Editors.Adresse
{
    /// <summary>
    /// Opens the address editor as a modal dialog. Where the user cancels, or confirms the address unchanged, the old and the
    /// new value are the same object, so the caller saves nothing.
    /// </summary>
    public class AdresseEditorService : IAdresseEditorService
    {
        public AdresseEditorResult Edit(KundeKey kundeKey, AdresseEditModel model, AdresseEditorOptions options)
        {
            var alt = new TypisierteAdresseDto { AdressTyp = model.AdressTyp };
            if (model.Adresse != null)
            {
                alt.ApplyProperties(model.Adresse);
            }

            using (var form = new AdresseEditorForm(new AdresseEditModel(alt, model.AdressTyp), options))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return new AdresseEditorResult(false, alt, alt);
                }

                return new AdresseEditorResult(true, alt, Gleich(alt, form.Adresse) ? alt : form.Adresse);
            }
        }

        /// <summary>Equal where the type and every field are equal; an empty field counts as equal to none.</summary>
        private static bool Gleich(ITypisierteAdresse a, ITypisierteAdresse b)
        {
            bool G(string x, string y) => (x ?? string.Empty) == (y ?? string.Empty);
            return a.AdressTyp == b.AdressTyp && G(a.Firma, b.Firma) && G(a.FirmaZusatz, b.FirmaZusatz) && G(a.Anrede, b.Anrede)
                && G(a.Titel, b.Titel) && G(a.Vorname, b.Vorname) && G(a.Name, b.Name) && G(a.Strasse, b.Strasse)
                && G(a.AdresseZusatz, b.AdresseZusatz) && G(a.Postleitzahl, b.Postleitzahl) && G(a.Ort, b.Ort)
                && G(a.Bundesland, b.Bundesland) && G(a.Land, b.Land) && G(a.LandIso, b.LandIso) && G(a.Telefon, b.Telefon)
                && G(a.Mobil, b.Mobil) && G(a.Fax, b.Fax) && G(a.EMailAdresse, b.EMailAdresse) && G(a.UstId, b.UstId);
        }
    }
}
