/*
 * Class whose nested Id enum lists the slot kinds; each member carries a Description equal to its
 * own name.
 */
using System.ComponentModel;

namespace melveFen.Classes.Encryption
{
	public class Slottype
	{
		public enum Id
		{
			[Description("Zahlungsabgleich")]
			Zahlungsabgleich,

			[Description("Email")]
			Email,

			[Description("TicketsystemEmailPassword")]
			TicketsystemEmailPassword,

            [Description("Vouchers")]
            Vouchers
        }
	}
}
