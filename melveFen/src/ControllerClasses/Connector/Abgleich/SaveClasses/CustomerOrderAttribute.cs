/*
 * Plain settable language-tagged name and value pair implementing IAttributeI18n.
 */
using prireTec.classes.ConnectorClasses.Interfaces;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public class CustomerOrderAttribute : IAttributeI18n
    {
		public string LanguageISO { get; set; }
		public object Value { get; set; }
		public string Name { get; set; }
	}
}
