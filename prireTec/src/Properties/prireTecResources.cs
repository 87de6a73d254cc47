using System.Resources;

namespace prireTec.Properties
{
    /// <summary>
    /// Die Texte des alten Kerns, die der Connector-Abgleich liest. Sie stehen in der Ressourcendatei; keine Datei gibt ihren
    /// Text, ihr Wert ist ihr Schlüssel.
    /// </summary>
    public static class prireTecResources
    {
        private static ResourceManager oResourceManager;

        public static ResourceManager ResourceManager => oResourceManager ?? (oResourceManager = new ResourceManager("prireTec.Properties.prireTecResources", typeof(prireTecResources).Assembly));

        /// <summary>Der Name der Kategorie, in die der Connector-Abgleich Artikel ohne Kategorie legt (vor dem Namen des Shops).</summary>
        public static string Connector_Product_Default_Category_Name => ResourceManager.GetString(nameof(Connector_Product_Default_Category_Name));
    }
}
