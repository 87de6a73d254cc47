using System;
using System.Collections.Generic;
using System.Data;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace melveFen.Classes.Rechteverwaltung
{
    /// <summary>
    /// The rights of the logged-in user (the active rights of his rights groups), read once from the database and kept until <see cref="ClearRechte"/>.
    /// </summary>
    public class Rechte
    {
        private static readonly Lazy<Rechte> _instance = new Lazy<Rechte>(() => new Rechte());

        private Dictionary<BenutzerRecht, bool> _dctRechte;
        private int _kBenutzer;

        private Rechte()
        {
        }

        public static Rechte Instance => _instance.Value;

        /// <summary>The rights that the logged-in user holds.</summary>
        public Dictionary<BenutzerRecht, bool> DctRechte
        {
            get
            {
                if (_dctRechte == null || _kBenutzer != DB.kAngemeldeterBenutzer)
                {
                    _kBenutzer = DB.kAngemeldeterBenutzer;
                    _dctRechte = new Dictionary<BenutzerRecht, bool>();
                    foreach (DataRow oZeile in DB.getDataRows("SELECT kRecht FROM dbo.tRechte WHERE nAktiv = 1 AND kRechtBenutzerGruppe IN "
                        + "(SELECT kRechtBenutzerGruppe FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kBenutzer = @kBenutzer)",
                        new pelriTix("kBenutzer", _kBenutzer)).Rows)
                    {
                        _dctRechte[(BenutzerRecht)Convert.ToInt32(oZeile["kRecht"])] = true;
                    }
                }
                return _dctRechte;
            }
        }

        /// <summary>Whether the logged-in user holds the right.</summary>
        public bool CheckRecht(BenutzerRecht recht)
        {
            return DctRechte.ContainsKey(recht);
        }

        /// <summary>Forgets the rights read, so that they are read again (after a change of user or of rights).</summary>
        public void ClearRechte()
        {
            _dctRechte = null;
        }
    }
}
