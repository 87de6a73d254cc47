/*
 * Translates the property names used by the returns list view into SQL column names of the returns
 * table. The constructor fills a dictionary once. For each pair, it finds the named property on
 * RetoureEntity by reflection and stores the Name of its Column attribute under the model name. A
 * missing property, a missing attribute or a repeated model name makes construction itself throw,
 * so a broken mapping surfaces as soon as a mapper is created. FromPropertyName is then a plain
 * dictionary read that throws for names never registered.
 */
using prireTec.DbaLayer.Retouren.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;

namespace melveFen.Forms.Retouren.RetourenVerwaltung.Retouren.Models;

internal class RetoureSqlColumnNameMapper
{
    /// <summary>
    /// Keyed by model property name and valued by the attribute's column name. Only AddMapping
    /// writes to it, and only from the constructor, so it is read-only afterwards.
    /// </summary>
    private Dictionary<string, string> _lookup = new Dictionary<string, string>();

    internal RetoureSqlColumnNameMapper()
    {
        // nameof ties each entry to a real RetoureEntity member at compile time. The column text
        // still comes from the attribute at run time, so changing a column name only needs the
        // attribute edited.
        AddMapping("dErstellt", nameof(RetoureEntity.dErstellt));
        AddMapping("RetoureNr", nameof(RetoureEntity.cRetoureNr));
        AddMapping("cBestellNr", nameof(RetoureEntity.cBestellNr));
        AddMapping("RechnungsNr", nameof(RetoureEntity.cRechnungsNr));
        AddMapping("cKundenNr", nameof(RetoureEntity.cKundenNr));
        AddMapping("ExterneAuftragsnummer", nameof(RetoureEntity.ExterneAuftragsnummer));
        AddMapping("GutschriftNr", nameof(RetoureEntity.cGutschriftNr));
        AddMapping("Warenlager", nameof(RetoureEntity.Warenlager));
        AddMapping("cStatus", nameof(RetoureEntity.cStatus));
        AddMapping("kGutschrift", nameof(RetoureEntity.kGutschrift));
        AddMapping("cName", nameof(RetoureEntity.cName));
        AddMapping("cVorname", nameof(RetoureEntity.cVorname));
        AddMapping("cStrasse", nameof(RetoureEntity.cStrasse));
        AddMapping("cPLZ", nameof(RetoureEntity.cPLZ));
        AddMapping("cOrt", nameof(RetoureEntity.cOrt));
        AddMapping("cLand", nameof(RetoureEntity.cLand));
        AddMapping("cTel", nameof(RetoureEntity.cTel));
        AddMapping("Benutzer", nameof(RetoureEntity.cBenutzer));
        AddMapping("cZusatz", nameof(RetoureEntity.cZusatz));
        AddMapping("cAdressZusatz", nameof(RetoureEntity.cAdressZusatz));
        AddMapping("cPostID", nameof(RetoureEntity.cPostID));
        AddMapping("cMobil", nameof(RetoureEntity.cMobil));
        AddMapping("cMail", nameof(RetoureEntity.cMail));
        AddMapping("cFax", nameof(RetoureEntity.cFax));
        AddMapping("cBundesland", nameof(RetoureEntity.cBundesland));
        AddMapping("cISO", nameof(RetoureEntity.cISO));
        AddMapping("Abholadresse_cAnrede", nameof(RetoureEntity.Abholadresse_cAnrede));
        AddMapping("Abholadresse_cTitel", nameof(RetoureEntity.Abholadresse_cTitel));
        AddMapping("Abholadresse_cVorname", nameof(RetoureEntity.Abholadresse_cVorname));
        AddMapping("Abholadresse_cName", nameof(RetoureEntity.Abholadresse_cName));
        AddMapping("Abholadresse_cStrasse", nameof(RetoureEntity.Abholadresse_cStrasse));
        AddMapping("Abholadresse_cPLZ", nameof(RetoureEntity.Abholadresse_cPLZ));
        AddMapping("Abholadresse_cOrt", nameof(RetoureEntity.Abholadresse_cOrt));
        AddMapping("Abholadresse_cLand", nameof(RetoureEntity.Abholadresse_cLand));
        AddMapping("Abholadresse_cTel", nameof(RetoureEntity.Abholadresse_cTel));
        AddMapping("Abholadresse_cZusatz", nameof(RetoureEntity.Abholadresse_cZusatz));
        AddMapping("Abholadresse_cAdressZusatz", nameof(RetoureEntity.Abholadresse_cAdressZusatz));
        AddMapping("Abholadresse_cPostID", nameof(RetoureEntity.Abholadresse_cPostID));
        AddMapping("Abholadresse_cMobil", nameof(RetoureEntity.Abholadresse_cMobil));
        AddMapping("Abholadresse_cMail", nameof(RetoureEntity.Abholadresse_cMail));
        AddMapping("Abholadresse_cFax", nameof(RetoureEntity.Abholadresse_cFax));
        AddMapping("Abholadresse_cBundesland", nameof(RetoureEntity.Abholadresse_cBundesland));
        AddMapping("Abholadresse_cISO", nameof(RetoureEntity.Abholadresse_cISO));
        AddMapping("Abholadresse_cFirma", nameof(RetoureEntity.Abholadresse_cFirma));
        AddMapping("cKundeFirma", nameof(RetoureEntity.cKundeFirma));
        AddMapping("cTitel", nameof(RetoureEntity.cTitel));
        AddMapping("cAnrede", nameof(RetoureEntity.cAnrede));
        AddMapping("TrackingID", nameof(RetoureEntity.cTrackingId));
        AddMapping("EbayUser", nameof(RetoureEntity.EbayUsername));
        AddMapping("cFirma", nameof(RetoureEntity.cFirma));
        AddMapping("AnzahlBestellungen", nameof(RetoureEntity.AnzahlBestellungen));
        AddMapping("AnzahlLieferschein", nameof(RetoureEntity.fAnzahlLieferschein));
        // Shares the kGutschrift column with the entry registered earlier, so both model names
        // resolve to the same SQL column. This is allowed because only the keys must be unique.
        AddMapping("RechnungsKorrekturVorhanden", nameof(RetoureEntity.kGutschrift));
        AddMapping("IsDraderioCustomer", nameof(RetoureEntity.IsDraderioCustomer));
        AddMapping("DraderioReturnId", nameof(RetoureEntity.cDraderioReturnId));
    }

    internal string FromPropertyName(string propertyName)
    {
        // Uses the default ordinal, case-sensitive comparer, so "cname" does not find "cName". A
        // null name makes TryGetValue throw ArgumentNullException.
        if (!_lookup.TryGetValue(propertyName, out var value))
        {
            // Carries the unregistered name as the exception message.
            throw new KeyNotFoundException(propertyName);
        }

        return value;
    }

    private void AddMapping(string modelPropertyName, string dbPropertyName)
    {
        
        // Given only a name, Type.GetProperty searches public instance and static properties and
        // matches the name case-sensitively.
        var propertyInfo = typeof(RetoureEntity).GetProperty(dbPropertyName);
        
        if (propertyInfo == null)
        {
            throw new InvalidOperationException("property not found");
        }

        // Takes the first Column attribute found. A property without one is rejected instead of
        // falling back to the property's own name.
        if (propertyInfo
                .GetCustomAttributes(typeof(ColumnAttribute), true)
                .FirstOrDefault() is not ColumnAttribute columnAttribute)
        {
            throw new InvalidOperationException("column not found");
        }
        
        // Dictionary.Add throws ArgumentException if a model name is registered twice. A Column
        // attribute declared without a name stores null here, and FromPropertyName would then
        // return that null.
        _lookup.Add(modelPropertyName, columnAttribute.Name);
    }
}
