/*
 * Attribute holding a Slottype.Id, as used to tag Zahlungsabgleich with its slot.
 */
using System;

namespace melveFen.Classes.Encryption
{
	public sealed class SlotIdAttribute : Attribute
	{
		public SlotIdAttribute(Slottype.Id slotId)
		{
			SlotId = slotId;
		}

		public Slottype.Id SlotId { get; set; }
	}
}
