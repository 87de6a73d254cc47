/*
 * Builds a delivery-status text for an article from cached stock figures. LoadDataFromDatabase
 * copies the counts and next delivery date from an IArtikelBestaende into fields.
 * GetLieferstatusText then reads those fields together with the article aggregate and picks one
 * resource format string. LoadDataFromDatabase has to run first; otherwise every count is zero and
 * the date is null, so a stock-keeping article falls through to the lead-time text.
 */
using System;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Bestaende;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelTyp;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;

internal sealed class LieferstatusTextService
{
    private readonly IArtikeldetailsAggregate _artikel;

    private DateTime? _lieferdatum;

    private double _gesperrtCount;

    private double _bestandCount;

    private double _inAuftraegenCount;

    private double _zulaufCount;

    private double _verfuegbarCount;

    private double _naechsteLieferungZulaufCount;

    public LieferstatusTextService(IArtikeldetailsAggregate artikel)
    {
        // The aggregate supplies the article type, sales unit, processing time, buffer and
        // supplier data at the moment the text is requested.
        _artikel = artikel;
    }

    public void LoadDataFromDatabase(IArtikelBestaende artikelBestaende)
    {
        _verfuegbarCount = artikelBestaende.LagerVerfuegbarCount;
        _zulaufCount = artikelBestaende.GesamtLagerZulaufCount;
        _inAuftraegenCount = artikelBestaende.LagerInAuftraegenCount;
        _bestandCount = artikelBestaende.LagerBestandCount;
        _gesperrtCount = artikelBestaende.VerfuegbarGesperrtCount;
        _lieferdatum = artikelBestaende.NaechsteLieferungLieferdatum;
        _naechsteLieferungZulaufCount = artikelBestaende.NaechsteLieferungZulaufCount;
    }

    public string GetLieferstatusText()
    {
        IArtikelDetailsTyp typ = _artikel.GetCurrentArtikelDetailsTyp();
        // A missing sales unit leaves its placeholder in the formatted text empty.
        string verkaufseinheitBezeichnung = _artikel.VerkaufsEinheit?.Bezeichnung ?? "";
        // Articles that do not keep stock get an empty text before any count is checked.
        if (!typ.IsBestandsFuehrend)
        {
            return string.Empty;
        }

        if (_verfuegbarCount > 0.0 && _artikel.Bearbeitungszeit == 0)
        {
            return Forms.ArtikelVerwaltung.Resources.Artikeldetails.Allgemein_Lager_LieferstatusText_SofortVersandfertig;
        }

        if (_verfuegbarCount > 0.0)
        {
            return string.Format(Forms.ArtikelVerwaltung.Resources.Artikeldetails.Allgemein_Lager_LieferstatusText_Versandfertig_MitBearbeitungszeit, _artikel.Bearbeitungszeit);
        }

        // Net expected stock is inbound plus stock minus quantities in orders minus blocked stock.
        // For example, 10 inbound, 5 in orders, 2 in stock and 0 blocked gives 7, so the code goes
        // on to the inbound-date texts.
        if (_zulaufCount - _inAuftraegenCount + _bestandCount - _gesperrtCount <= 0.0)
        {
            return MengeVerfuegbarLieferStatusText();
        }

        // A date equal to DateTime.MinValue counts as no date.
        if (!typ.IsStueckliste && _lieferdatum.HasValue && _lieferdatum.Value != DateTime.MinValue)
        {
            // Free quantity of the next delivery is its inbound quantity minus the buffer minus
            // any order shortfall, clamped at zero. For example, 10 − 2 − max(5 − 2, 0) = 5.
            decimal num = Math.Max(Convert.ToDecimal(_naechsteLieferungZulaufCount) - (decimal)_artikel.Puffer - Convert.ToDecimal(Math.Max(_inAuftraegenCount - _bestandCount, 0.0)), 0m);
            DateTime? lieferdatum = _lieferdatum;
            return string.Format(Forms.ArtikelVerwaltung.Resources.Artikeldetails.Allgemein_Lager_LieferstatusText_WennInZulauf, num, verkaufseinheitBezeichnung, lieferdatum);
        }

        if (typ.IsStueckliste && _lieferdatum.HasValue && _lieferdatum.Value != DateTime.MinValue)
        {
            // Bill-of-material parents show the short date and the total inbound quantity rather
            // than a computed free quantity.
            return string.Format(Forms.ArtikelVerwaltung.Resources.Artikeldetails.Allgemein_Lager_LieferstatusText_WennInZulauf_Stuecklistenvater, _lieferdatum.Value.ToShortDateString(), _zulaufCount, verkaufseinheitBezeichnung);
        }

        if (_verfuegbarCount <= 0.0)
        {
            return MengeVerfuegbarLieferStatusText();
        }

        return Forms.ArtikelVerwaltung.Resources.Artikeldetails.Allgemein_Lager_LieferstatusText_WennNichtBerechenbar;
    }

    private string MengeVerfuegbarLieferStatusText()
    {
        if (_artikel.AutomatischeLiefertageberechnung)
        {
            int tage;
            if (_artikel.IsStueckliste)
            {
                tage = _artikel.LiefertageWennAusverkauft;
            }
            else
            {
                if (_artikel.Lieferanten.StandardLieferant == null)
                {
                    return Forms.ArtikelVerwaltung.Resources.Artikeldetails.Allgemein_Lager_LieferstatusText_WennAutoBerechnung_KeinStandardlieferant;
                }

                // The flag chooses between the supplier's own lead time and the locally entered
                // one.
                tage = (_artikel.Lieferanten.StandardLieferant.LieferzeitVomLieferantenBeziehen ? _artikel.Lieferanten.StandardLieferant.LieferantLieferzeitInTagen : _artikel.Lieferanten.StandardLieferant.LieferzeitInTagen);
            }

            return string.Format(Forms.ArtikelVerwaltung.Resources.Artikeldetails.Allgemein_Lager_LieferstatusText_WennAutoBerechnung_Lieferzeit, _artikel.Bearbeitungszeit + tage);
        }

        // Without automatic calculation, the shown days are the processing time plus
        // LiefertageWennAusverkauft, so 2 + 5 gives 7.
        return string.Format(Forms.ArtikelVerwaltung.Resources.Artikeldetails.Allgemein_Lager_LieferstatusText_WennAutoBerechnung_Lieferzeit, _artikel.Bearbeitungszeit + _artikel.LiefertageWennAusverkauft);
    }
}
