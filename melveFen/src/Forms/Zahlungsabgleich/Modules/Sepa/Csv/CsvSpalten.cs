/*
 * Defines the kinds of content a CSV column can be mapped to, each labelled by a resource key for
 * display. It also names the subset of these kinds that a profile must map.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv;

public class CsvSpalten
{
    /// <summary>
    /// Ignorieren has the value 0, so a column whose type was never set counts as ignored. The
    /// order here is not the order offered in the column editor, which builds its own list.
    /// </summary>
    public enum CsvSpaltentyp
    {
        [Display(Name = "CsvForm_ComboBox_Column_Ignore", ResourceType = typeof(ZahlungResources))]
        Ignorieren,
        [Display(Name = "CsvForm_ComboBox_Column_BookingDate", ResourceType = typeof(ZahlungResources))]
        Buchungsdatum,
        [Display(Name = "CsvForm_ComboBox_Column_Umsatz", ResourceType = typeof(ZahlungResources))]
        Umsatz,
        [Display(Name = "CsvForm_ComboBox_Column_Verwendungszweck1", ResourceType = typeof(ZahlungResources))]
        Verwendungszweck1,
        [Display(Name = "CsvForm_ComboBox_Column_Verwendungszweck2", ResourceType = typeof(ZahlungResources))]
        Verwendungszweck2,
        [Display(Name = "CsvForm_ComboBox_Column_Verwendungszweck3", ResourceType = typeof(ZahlungResources))]
        Verwendungszweck3,
        [Display(Name = "CsvForm_ComboBox_Column_Verwendungszweck4", ResourceType = typeof(ZahlungResources))]
        Verwendungszweck4,
        [Display(Name = "CsvForm_ComboBox_Column_Verwendungszweck5", ResourceType = typeof(ZahlungResources))]
        Verwendungszweck5,
        [Display(Name = "CsvForm_ComboBox_Column_Verwendungszweck6", ResourceType = typeof(ZahlungResources))]
        Verwendungszweck6,
        [Display(Name = "CsvForm_ComboBox_Column_Name", ResourceType = typeof(ZahlungResources))]
        UmsatzNameName,
        [Display(Name = "CsvForm_ComboBox_Column_Prename", ResourceType = typeof(ZahlungResources))]
        UmsatzNameVorname,
        [Display(Name = "CsvForm_ComboBox_Column_AcctNo", ResourceType = typeof(ZahlungResources))]
        UmsatzKonto,
        [Display(Name = "CsvForm_ComboBox_Column_AcctInfo", ResourceType = typeof(ZahlungResources))]
        UmsatzKontozusatz,
        [Display(Name = "CsvForm_ComboBox_Column_Currency", ResourceType = typeof(ZahlungResources))]
        WaehrungIso
    }

    public static IList<CsvSpaltentyp> GetPflichtspalten()
    {
        var pflichtspalten = new List<CsvSpaltentyp>
        {
            CsvSpaltentyp.Buchungsdatum,
            CsvSpaltentyp.Umsatz,
            CsvSpaltentyp.UmsatzNameName,
            CsvSpaltentyp.Verwendungszweck1,
        };

        return pflichtspalten;
    }
}
