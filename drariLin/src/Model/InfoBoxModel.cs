/*
 * Takes a snapshot of an Lhm record's order, info, id, place, timestamp, quantity and status
 * columns into settable properties. Text columns missing from the record become empty strings.
 */
using prireTec.classes.solsaTec;
using System;
namespace drariLin.Model
{
	class InfoBoxModel
	{
		public InfoBoxModel(cylatroLhm lhm)
		{
			cBestellung = lhm.GetStringOrDefault("cBestellung", "");
			cInfo = lhm.GetStringOrDefault("cInfo", "");
			cLHMId = lhm.GetStringOrDefault("cLHMId", "");
			cWarenlagerPlatz = lhm.GetStringOrDefault("cWarenlagerPlatz", "");
			// Unlike the text columns, a missing dZeitstempel does not become empty.
			// DateTime.MinValue is formatted with ToShortDateString in the current culture, so a
			// date string is always produced.
			cZeitstempel = lhm.GetDateTimeOrDefault("dZeitstempel", DateTime.MinValue).ToShortDateString();
			fAndereAnz = lhm.GetDoubleOrDefault("fAndereAnz");
			fBestellInBoxAnz = lhm.GetDoubleOrDefault("fBestellInBoxAnz");
			fInBoxGesAnz = lhm.GetDoubleOrDefault("fInBoxGesAnz");
			fPickPosAnz = lhm.GetDoubleOrDefault("fPickPosAnz");
			kLHM = lhm.GetInt32OrDefault("kLHM");
			kWarenLagerPlatz = lhm.GetInt32OrDefault("kWarenLagerPlatz");
			nLhmStatus = lhm.GetInt32OrDefault("nLhmStatus");
			nSperre = lhm.GetInt32OrDefault("nSperre");
			nStatus = lhm.GetInt32OrDefault("nStatus");
		}

		public string cBestellung { get; set; }
		public string cInfo { get; set; }
		public string cLHMId { get; set; }
		public string cWarenlagerPlatz { get; set; }
		public string cZeitstempel { get; set; }
		public double fAndereAnz { get; set; }
		public double fBestellInBoxAnz { get; set; }
		public double fInBoxGesAnz { get; set; }
		public double fPickPosAnz { get; set; }
		public int kLHM { get; set; }
		public int kWarenLagerPlatz { get; set; }
		public int nLhmStatus { get; set; }
		public int nSperre { get; set; }
		public int nStatus { get; set; }
	}
}
