namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// The texts of the variation combinations' overview, read by <see cref="VariationsKombinationUebersichtDefinition"/>
    /// (status texts, and names it raises as changed properties). No resource file holds them: each text is its key.
    /// </summary>
    internal static class Translations
    {
        internal static string Variations_Overview_Preview_Status_New => nameof(Variations_Overview_Preview_Status_New);

        internal static string Variations_Overview_Preview_Status_Existing => nameof(Variations_Overview_Preview_Status_Existing);

        internal static string ListView_SelectiveRedraw_All => nameof(ListView_SelectiveRedraw_All);

        internal static string Variations_Overview_Preview_Price => nameof(Variations_Overview_Preview_Price);

        internal static string Variations_Overview_Preview_Price_Netto => nameof(Variations_Overview_Preview_Price_Netto);

        internal static string CanvasDataGridPlugin_ColumnsChanged => nameof(CanvasDataGridPlugin_ColumnsChanged);

        internal static string CartController_CreateOrder_Submenge => nameof(CartController_CreateOrder_Submenge);

        internal static string Dependencies_Items_All => nameof(Dependencies_Items_All);

        internal static string Variations_Overview_Preview_Stock_Warning => nameof(Variations_Overview_Preview_Stock_Warning);
    }
}
