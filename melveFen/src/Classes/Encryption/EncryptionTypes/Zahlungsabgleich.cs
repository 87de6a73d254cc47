/*
 * Serializable container tagged with the Zahlungsabgleich slot id; its CredentialData list starts
 * empty and can only be replaced inside the class.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace melveFen.Classes.Encryption.EncryptionTypes
{
	[Serializable]
	[SlotId(Slottype.Id.Zahlungsabgleich)]
	public class Zahlungsabgleich
	{
		public Zahlungsabgleich()
		{
			Data = new List<Forms.Zahlungsabgleich.Verschlüsselung.CredentialData>();
		}

		[NotNull]
		public List<Forms.Zahlungsabgleich.Verschlüsselung.CredentialData> Data { get; private set; }
	}
}
