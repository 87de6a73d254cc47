using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A customer group of the shop: its id in the shop and its names per language.
    /// </summary>
    public class CustomerGroup
    {
        public Identity Id { get; set; } = new Identity();

        public List<CustomerGroupI18n> I18ns { get; set; } = new List<CustomerGroupI18n>();
    }
}
