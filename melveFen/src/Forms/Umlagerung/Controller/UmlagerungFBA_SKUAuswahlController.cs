/*
 * Shows a selection dialog listing the Amazon FBA offers of one article for one user and
 * warehouse, and returns the seller SKU the user picks. Run opens the dialog, which
 * ComputeDataSource fills from a single SQL query. The three keys passed to the constructor are
 * inserted into that query. An empty string means the dialog was not confirmed or no row was
 * selected.
 */
using melveFen.Forms.Umlagerung.Model;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using System.Collections.Generic;


namespace melveFen.Forms.Umlagerung.Controller;

internal class UmlagerungFBA_SKUAuswahlController
{
    public string _SelectedSellerSKU;

    private readonly int _kArtikel;
    private readonly int _kUser;
    private readonly int _kWarenlager;

    public UmlagerungFBA_SKUAuswahlController(int kArtikel, int kUser, int kWarenlager)
    {
        _kArtikel = kArtikel;
        _kUser = kUser;
        _kWarenlager = kWarenlager;
    }

    [TesterVisible]
    public string Run()
    {
        return ShowDialog();
    }

    private string ShowDialog()
    {
        using (var dialog = new UmlagerungFBA_SKUAuswahl())
        {
            dialog.DataSource = ComputeDataSource();
            
            // Both checks are needed: pressing OK with no row selected still yields an empty
            // string instead of reading a null item.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && dialog.SelectedItem != null)
            {
                return dialog.SelectedItem.AmazonSKU;
            }
           
            return string.Empty;
        }
    }
    
    private List<UmlagerungFBA_SKUAuswahlModel> ComputeDataSource()
    {
        var response = new List<UmlagerungFBA_SKUAuswahlModel>();
        var list = new cylatroPf_amazon_angebot_fbaList();
       
        // The inner query joins each mapped offer to its FBA stock and to the marketplace mappings
        // of the warehouse. ROW_NUMBER keeps one row per seller SKU and region, so joins that
        // repeat a region do not count its quantity twice. The outer query then sums over regions:
        // an SKU with 5 units in a region matched twice and 3 in another region gives 8. Missing
        // quantities count as 0.
        list.fillListFromDB(
            $@"SELECT
	BestandFBA.cSellerSKU,
	BestandFBA.cFNSKU,
	SUM(BestandFBA.fAnzahl) AS fAnzahl
FROM
(
	SELECT
		pf_amazon_angebot_fba.cSellerSKU,
		pf_amazon_angebot_fba.cFNSKU,
		ISNULL(pf_amazon_angebot_fba.nQuantity, 0.0)  AS fAnzahl,
		ROW_NUMBER() OVER (PARTITION BY pf_amazon_angebot_fba.cSellerSKU, pf_amazon_angebot_fba.cRegion ORDER BY pf_amazon_angebot_mapping.cSellerSKU) AS RowNum
	 FROM dbo.pf_amazon_angebot_mapping
	 JOIN dbo.pf_amazon_angebot_fba ON pf_amazon_angebot_fba.cSellerSKU = pf_amazon_angebot_mapping.cSellerSKU
	 JOIN Amazon.WarenlagerMarktplatzMapping ON WarenlagerMarktplatzMapping.cRegion = pf_amazon_angebot_fba.cRegion
	 WHERE pf_amazon_angebot_mapping.kArtikel = {_kArtikel} 
		AND pf_amazon_angebot_mapping.kUser = {_kUser}
		AND pf_amazon_angebot_fba.kUser = pf_amazon_angebot_mapping.kUser
		AND WarenlagerMarktplatzMapping.kWarenlager = {_kWarenlager}
) AS BestandFBA
WHERE BestandFba.RowNum = 1
GROUP BY BestandFba.cSellerSKU,
	BestandFba.cFNSKU;");

        foreach (cylatroPf_amazon_angebot_fba angebot in list)
        {
            response.Add(new UmlagerungFBA_SKUAuswahlModel
            {
                AmazonSKU = angebot.cSellerSKU,
                AmazonFNSKU = angebot.cFNSKU,
                BestandAmazon = angebot.GetInt32OrDefault("fAnzahl", 0)
            });
        }

        return response;
    }
}
