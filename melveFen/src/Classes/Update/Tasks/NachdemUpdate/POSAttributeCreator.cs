/*
 * Creates a fixed set of POS article attributes, each with a language-neutral name entry, if it
 * does not exist yet. Each entry in _posAttributes is looked up by name, and only missing ones are
 * created. An entry is written as an attribute with group "POS" plus a name row with kSprache 0.
 * Existing attributes are left unchanged, so a second run creates nothing new.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Update.Interface;
using prireTec.classes.Models.Attribute.Repositories;
using prireTec.classes.solsaTec;
using melveFen.Classes.Update.Services;
using CYLATRO.Data.Contracts.TransferObjects.Attribute;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	internal sealed class POSAttributeCreator : IPostVersionedUpdateTask
	{
		public int Sort { get; }

		public Version StartVersion => new Version(1, 4, 31, 0);

		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
            //Pflichtattribute bekommen im feld cGruppeName = "POS" 

            foreach (var standardValue in _posAttributes)
            {
                // A name match counts only if its language key is 0 or below, so a name that
                // exists only in a specific language does not stop creation.
                var attributeData = cylatroAttributspracheList.FindByName(standardValue.Key).FirstOrDefault(z => z.kSprache <= 0);
                if (attributeData == null)
                {
                    var newStandardValue = new cylatroAttribut
                    {
                        IstMehrsprachig = false,
                        nIstFreifeld = 0,
                        nSortierung = standardValue.Value.Item1,
                        nBezugstyp = cylatroAttributBase.Bezugstyp.Artikel,
                        nAusgabeweg = cylatroAttributBase.AttributAusgabeweg.NichtOrdern,
                        nIstStandard = 0,
                        kFeldTyp = (int)standardValue.Value.Item2,
                        cGruppeName = "POS",
                        nReadOnly = 0,
                    };
                    
                    // The attribute is saved first because the name row below takes its kAttribut.
                    newStandardValue.Save();

                    // kSprache 0 is the same language key that the lookup above accepts.
                    var sprache = new cylatroAttributsprache
                    {
                        kAttribut = newStandardValue.kAttribut,
                        cName = standardValue.Key,
                        kSprache = 0
                    };
                    sprache.Save();
                }
            }
        }

        /// <summary>
        /// Maps attribute name to sort position (Item1) and field type (Item2). For example, "POS
        /// Preis" gets nSortierung 3 and a number field type.
        /// </summary>
        private readonly Dictionary<string, Tuple<int, FeldTyp>> _posAttributes =
            new Dictionary<string, Tuple<int, FeldTyp>>
            {
                {"POS Exportieren", new Tuple<int, FeldTyp>(1, FeldTyp.Bool) },
                {"POS Fokus", new Tuple<int, FeldTyp>(2, FeldTyp.Zahl) },
                {"POS Preis", new Tuple<int, FeldTyp>(3, FeldTyp.Zahl) },
                {"POS Rot", new Tuple<int, FeldTyp>(4, FeldTyp.Zahl) },
                {"POS Gelb", new Tuple<int, FeldTyp>(5, FeldTyp.Zahl) },
                {"POS Grün", new Tuple<int, FeldTyp>(6, FeldTyp.Zahl) },
                {"POS Orange", new Tuple<int, FeldTyp>(7, FeldTyp.Bool) },
                {"ZBT", new Tuple<int, FeldTyp>(8, FeldTyp.FreiText) }
            };
	}
}
