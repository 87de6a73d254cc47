/*
 * Decides whether a Zustand may be deleted by checking the articles that jallaZaList returns for
 * its kZustand. Reasons that block deletion are appended to the caller's list. The method returns
 * whatever list.IsEmpty() gives afterwards, so any entries already in the list passed in also
 * affect the result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.Rechteverwaltung;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace melveFen.Classes.Artikelzustaende
{
    public class ZustandLoeschenValidator
    {
        /// <summary>
        /// A picklist position counts as open when its nStatus differs from this value.
        /// </summary>
        private const int PicklistenPositionStatusAbgeschlossen = 40;

        private readonly ZustandKey _zustandKey;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZustandLoeschenValidator(ZustandKey zustandKey)
        {
            this._zustandKey = zustandKey;
        }

        public enum ZustandLoeschenValidatorResult
        {
            OffenePickliste,
            BerechtigungArtikelLoeschen,
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PerformCheck(ref List<ZustandLoeschenValidatorResult> list)
        {
            #region Artikel

            // prüfungen zu den Artikel
            var artikelWelche = jallaZaList.FindByZustand(_zustandKey.kZustand).ToList();
            if (artikelWelche.Any())
            {
                // The rights check comes first, and the picklist check runs only when the right is
                // present, so at most one reason is added per call.
                if (!Rechte.Instance.CheckRecht(BenutzerRecht.RECHT_ARTIKEL_LOESCHEN))
                {
                    list.Add(ZustandLoeschenValidatorResult.BerechtigungArtikelLoeschen);
                }
                else if (artikelWelche.Where(a => cylatroPicklisteposList.FindByArtikel(a.kArtikel).Any(x => x.nStatus != PicklistenPositionStatusAbgeschlossen)).Any())
                {
                    list.Add(ZustandLoeschenValidatorResult.OffenePickliste);
                }
            }

            #endregion

            return list.IsEmpty();
        }
    }
}
