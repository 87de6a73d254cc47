/*
 * Rewrites saved extended article search filters so that the criterion StuecklisteInStuecklisten
 * with a boolean value becomes StuecklisteApplicationStateDto with a quoted string value. Each
 * filter value is deserialized, and the criteria string inside it is changed by plain text
 * replacement. The object is then serialized back into the filter, and the whole list is saved
 * once after the loop.
 */
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.ErweiterteSuche;
using CYLATRO.Data.DataGateway.Serialization;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using System.Collections.Generic;

namespace melveFen.Classes.Update.Tasks.WaehrendDesUpdates;

public class ArtikelverwaltungErweiterteSucheIstStuecklisteMigrationTask : IInlineUpdateTask
{
    public int Sort => int.MaxValue;

    public System.Version Version => new System.Version(1, 6, 26, 0);

    public void Run()
    {
        var filters = cylatroBenutzersuchfilterList.FindByFilterTyp(cylatroBenutzersuchfilter.FilterTyp.ErweiterteArtikelSuche);

        // Each entry pairs an old name and an unquoted boolean with a new name and the text it
        // should carry. Only the exact sequence, with no spaces around the colons or the comma, is
        // matched.
        var propertiesToConvert = new List<
            (string OldPropertyName,
            string NewPropertyName,
            string OldPropertyValue,
            string NewPropertyValue)>
        {
            ( "\"PropertyName\":\"StuecklisteInStuecklisten\"", "\"PropertyName\":\"StuecklisteApplicationStateDto\"", "\"PropertyValue\":true", bool.TrueString),
            ( "\"PropertyName\":\"StuecklisteInStuecklisten\"", "\"PropertyName\":\"StuecklisteApplicationStateDto\"", "\"PropertyValue\":false", bool.FalseString)
        };

        PropertyConverter convert = (converter, text) =>
        {
            var oldPropertyAndValue = converter.OldPropertyName + "," + converter.OldPropertyValue;
            // For the first entry, "PropertyName":"StuecklisteInStuecklisten","PropertyValue":true
            // becomes "PropertyName":"StuecklisteApplicationStateDto","PropertyValue":"True",
            // since bool.TrueString is True.
            var newPropertyAndValue = converter.NewPropertyName + ",\"PropertyValue\":\"" + converter.NewPropertyValue + "\"";
            return text.Replace(oldPropertyAndValue, newPropertyAndValue);
        };

        foreach (var filter in filters)
        {
            var filterObject = ErweiterteSucheFilterSerializer.Deserialize<ArtikelErweiterteSucheFilterDto>(filter.cValue);

            // Filters without a criteria string are left unchanged but still belong to the list
            // saved below.
            if (filterObject.AllgemeinFilterDto?.FilterCriteriaString == null) continue;

            var filterCriteriaString = filterObject.AllgemeinFilterDto.FilterCriteriaString;

            foreach (var propertyConverter in propertiesToConvert)
            {
                filterCriteriaString = convert(propertyConverter, filterCriteriaString);
            }
            filterObject.AllgemeinFilterDto.FilterCriteriaString = filterCriteriaString;
            var newFilterValue = ErweiterteSucheFilterSerializer.Serialize(filterObject);
            filter.cValue = newFilterValue;

        }
        filters.Save();
    }

    delegate string PropertyConverter(
        (string OldPropertyName,
        string NewPropertyName,
        string OldPropertyValue,
        string NewPropertyValue) converter,
        string text);
}
