/*
 * Turns one category custom-field record read from a cylatroObject into read-only properties. Id,
 * group and name are copied directly, and the nTyp column picks which getter reads "value" and so
 * its runtime type.
 */
using System;

namespace melveFen.Models.PropertyProxy.Kategorie.EigeneFelder
{
	public class KategorieEigenesFeld
	{
		public KategorieEigenesFeld(prireTec.cylatroObject obj)
		{
			Id = obj.GetInt32OrDefault("kKategorieEigenesFeld", 0);
			Gruppe = obj.GetStringOrDefault("cGruppe", String.Empty);
			Name = obj.GetStringOrDefault("cName", String.Empty);
			// A missing nTyp yields -1, so any negative type leaves Value as an empty string
			// instead of reading "value".
			int type = obj.GetInt32OrDefault("nTyp", -1);
			if (type > -1)
			{
				// A non-negative number that matches none of the four handled members reaches the
				// final return and gives null.
				Value = GetValueByDataType((prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp)type, obj);
			}
			else
			{
				Value = String.Empty;
			}
		}

		public int Id { get; private set; }
		public string Gruppe { get; private set; }
		public string Name { get; private set; }
		public object Value { get; private set; }

		public override string ToString()
		{
			return $"{Id} - {Gruppe} - {Name} - {Value}";
		}

		private object GetValueByDataType(prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp type, prireTec.cylatroObject obj)
		{
			switch (type)
			{
				case prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp.Text:
					return obj.GetStringOrDefault("value", String.Empty);
				case prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp.Int:
					return obj.GetInt32OrDefault("value", 0);
				case prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp.Float:
					return obj.GetDecimalOrDefault("value", decimal.Zero);
				case prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp.Date:
					return obj.GetDateTimeOrDefault("value", DateTime.MinValue);
			}

			// Here Value becomes null, which the interpolation in ToString prints as nothing.
			return null;
		}
	}
}
