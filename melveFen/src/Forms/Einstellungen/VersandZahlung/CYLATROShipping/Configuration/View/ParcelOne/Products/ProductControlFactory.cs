/*
 * Maps a ParcelOne product type to the matching product settings user control. It hands that
 * control the shared shipping configuration view model and returns it docked to fill its parent.
 * Each call creates a new control. DataSource is set in the object initializer, which runs after
 * the control's constructor, so InitializeComponent has already created the checkboxes that the
 * bindings attach to.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products
{
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;

    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Erstellt anhand von <see cref="ParcelOneProductTypes"/> das entsprechende Produkt um die Einstellungen darzustellen
    /// </summary>
    static class ProductControlFactory
    {
        /// <summary>
        /// Gibt das ParcelOne Produkt der jeweiligenOnline-Versanderlasung
        /// </summary>
        /// <param name="parcelOneProductType">Das ParcelOne Produkt</param>
        internal static UserControl GetProductControl(ParcelOneProductTypes parcelOneProductType, ParcelOneShippingConfigurationViewModel dataSource)
        {
            UserControl result;
            // One view model instance feeds every product control. This compiles only because
            // ParcelOneShippingConfigurationViewModel is assignable to each control's DataSource
            // type, for example IParcelOnePlusZViewModel for PlusZ.
            switch (parcelOneProductType)
            {
                case ParcelOneProductTypes.Basic:
                    // Heights are fixed per product: 60 for most, 83 for Plus, and 120 for
                    // BasicLetter and PlusLetter.
                    result = new ParcelBasicControl
                    {
                        DataSource = dataSource,
                        Height = 60
                    };
                    break;
                case ParcelOneProductTypes.BasicLetter:
                    result = new LetterBasicControl
                    {
                        DataSource = dataSource,
                        Height = 120
                    };
                    break;
                case ParcelOneProductTypes.Eco:
                    result = new ParcelEcoControl
                    {
                        DataSource = dataSource,
                        Height = 60
                    };
                    break;
                case ParcelOneProductTypes.EcoLetter:
                    result = new LetterEcoControl
                    {
                        DataSource = dataSource,
                        Height = 60
                    };
                    break;
                case ParcelOneProductTypes.Plus:
                    result = new ParcelPlusControl()
                    {
                        DataSource = dataSource,
                        Height = 83
                    };
                    break;
                case ParcelOneProductTypes.PlusLetter:
                    result = new LetterPlusControl()
                    {
                        DataSource = dataSource,
                        Height = 120
                    };
                    break;
                case ParcelOneProductTypes.BasicZ:
                    result = new ParcelBasicZControl()
                    {
                        DataSource = dataSource,
                        Height = 60
                    };
                    break;
                case ParcelOneProductTypes.EcoZ:
                    result = new ParcelEcoZControl()
                    {
                        DataSource = dataSource,
                        Height = 60
                    };
                    break;
                case ParcelOneProductTypes.PlusZ:
                    // Assigning DataSource here goes through ParcelPlusZControl's override, which
                    // registers the three checkbox bindings before handing the view model to the
                    // binder.
                    result = new ParcelPlusZControl()
                    {
                        DataSource = dataSource,
                        Height = 60
                    };
                    break;

                default:
                    // Any enum value without a case ends here, including one cast from an
                    // undefined integer, and no control is created.
                    throw new ArgumentOutOfRangeException("parcelOneProductType");
            }

            // Applied after the switch so every created control fills its container whatever the
            // product.
            result.Dock = DockStyle.Fill;
            return result;
        }
    }
}
