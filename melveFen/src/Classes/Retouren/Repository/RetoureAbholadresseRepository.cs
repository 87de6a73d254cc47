/*
 * Stores and reads the pickup address of a return. Save compares the address key with New to
 * choose between creating and updating a record. Both paths copy the model's fields onto a record
 * object through AdoptValues and then call its Save. Get looks up a return-edit view row by the
 * return's key and builds the address model from that row, including the customer number, which
 * AdoptValues does not write.
 */
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Keys;
using CYLATRO.Wawi.Retouren.Contracts.Models;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.RM;

namespace melveFen.Classes.Retouren.Repository;

/// <inheritdoc />
public class RetoureAbholadresseRepository : IRetoureAbholadresseRepository
{
    /// <inheritdoc />
    public RetoureAbholadresseKey Save(RetoureAbholadresse abholadresse)
    {
        // An address whose key still equals New has no record yet; any other key is treated as an
        // existing record to overwrite.
        if(abholadresse.AbholdAdresseId == RetoureAbholadresseKey.New)
        {
            return CreateNewAbholadresse(abholadresse);
        }

        return UpdateAbholadresse(abholadresse);
    }

    /// <inheritdoc />
    public RetoureAbholadresse Get(RetoureKey retoureKey)
    {
        // A new or empty return key skips the lookup and returns null, the same result as when no
        // row is found.
        if(retoureKey.IsNewOrEmpty())
        {
            return null;
        }

        // If several view rows match the return, only the first one is used.
        var lvRetoureBearbeiten = cylatroLvretourebearbeitenList.FindByRMRetoure(retoureKey.kRmRetoure).FirstOrDefault();
        if(lvRetoureBearbeiten is null)
        {
            return null;
        }

        return new RetoureAbholadresse(
            new KundeKey(lvRetoureBearbeiten.kKunde),
            new RetoureAbholadresseKey(lvRetoureBearbeiten.kRMRetoureAbholAdresse),
            lvRetoureBearbeiten.cMail,
            lvRetoureBearbeiten.cFax,
            lvRetoureBearbeiten.cMobil,
            lvRetoureBearbeiten.cName,
            lvRetoureBearbeiten.cOrt,
            lvRetoureBearbeiten.cPLZ,
            lvRetoureBearbeiten.cStrasse,
            lvRetoureBearbeiten.cTel,
            lvRetoureBearbeiten.cVorname,
            lvRetoureBearbeiten.cAnrede,
            lvRetoureBearbeiten.cTitel,
            lvRetoureBearbeiten.cFirma,
            lvRetoureBearbeiten.cLand,
            lvRetoureBearbeiten.cZusatz,
            lvRetoureBearbeiten.cAdressZusatz,
            lvRetoureBearbeiten.cPostID,
            lvRetoureBearbeiten.cBundesland,
            lvRetoureBearbeiten.cISO,
            lvRetoureBearbeiten.cKundenNr);
    }

    private RetoureAbholadresseKey UpdateAbholadresse(RetoureAbholadresse abholadresse)
    {
        // The record object is built from the existing key, so its Save applies to that record.
        var abholAdresse = new cylatroRmretoureabholadresse(abholadresse.AbholdAdresseId.kRMRetoureAbholAdresse);
        AdoptValues(abholadresse, abholAdresse);
        abholAdresse.Save();

        return new RetoureAbholadresseKey(abholAdresse.kRMRetoureAbholAdresse);
    }

    private RetoureAbholadresseKey CreateNewAbholadresse(RetoureAbholadresse abholadresse)
    {
        // The key is read from the record only after Save, so the caller gets whatever key Save
        // leaves on it.
        var abholAdresse = new cylatroRmretoureabholadresse();
        AdoptValues(abholadresse, abholAdresse);
        abholAdresse.Save();

        return new RetoureAbholadresseKey(abholAdresse.kRMRetoureAbholAdresse);
    }

    private void AdoptValues(RetoureAbholadresse from, cylatroRmretoureabholadresse to)
    {
        // Every field is assigned unconditionally, so a null in the model is copied as null and no
        // field is skipped.
        to.kKunde = from.Kunde.kKunde;
        to.cMail = from.EMail;
        to.cFax = from.Fax;
        to.cMobil = from.Mobil;
        to.cName = from.Name;
        to.cOrt = from.Ort;
        to.cPLZ = from.PLZ;
        to.cStrasse = from.Strasse;
        to.cTel = from.Telefon;
        to.cVorname = from.Vorname;
        to.cAnrede = from.Anrede;
        to.cTitel = from.Titel;
        to.cFirma = from.Firma;
        to.cLand = from.Land;
        to.cZusatz = from.Zusatz;
        to.cAdressZusatz = from.AdressZusatz;
        to.cPostID = from.PostId;
        to.cBundesland = from.Bundesland;
        to.cISO = from.Iso;
    }
}
