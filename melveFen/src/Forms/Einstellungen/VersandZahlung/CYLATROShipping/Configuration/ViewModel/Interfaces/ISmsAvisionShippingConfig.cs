/*
 * Change-notifying setting for UseSmsAvisio: an on switch, a sender phone with its
 * string-returning validator, and an ident code.
 */
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface ISmsAvisionShippingConfig : INotifyPropertyChanged
	{
		string ValidateSenderPhone();

		bool UseSmsAvisio { get; set; }

		string SenderPhone { get; set; }

		string IdentCode { get; set; }
	}
}
