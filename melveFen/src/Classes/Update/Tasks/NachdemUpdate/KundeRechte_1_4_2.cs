/*
 * Replaces the percentage-discount right with customer-related rights, as a task tied to version
 * 1.4.2.0. Each user group that held the discount right receives the customer, customer group and
 * customer conditions rights with the same active flag, plus an always-active customer edit right.
 * Each discount assignment is then deleted, followed by the list structure and finally the right
 * definition itself. Sort reads the never-assigned _sort field, so it is 0.
 */
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// 20978-P41-M41 Rabatt
    /// Rabattrecht entfernen und dag Paar Kunden- und Kundengruppenrecht verschieben
    /// </summary>
    public class KundeRechte_1_4_2 : IPostVersionedUpdateTask
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // Loads every group assignment of the discount right, whether active or not, so
            // inactive assignments are migrated as well.
            cylatroRechteList rechteListe = cylatroRechteList.FindByRecht((int)BenutzerRecht.RabattInProzent);

            foreach (cylatroRechte recht in rechteListe)
            {
                // An inactive discount assignment (nAktiv 0) produces three inactive rights here,
                // but the edit right below is still active.
                CreateRecht(recht, BenutzerRecht.Kunde);
                CreateRecht(recht, BenutzerRecht.Kundengruppe);
                CreateRecht(recht, BenutzerRecht.Kundenkonditionen);

                // Wir muessen das Recht setzen,
                // egal wo ein rabattrecht gesetzt war
                CreateRechtKundeBearbeiten(recht);

                // The old assignment is deleted only after all four replacements have been saved
                // from its group key and flag.
                recht.Delete();
            }

            // Wir muessen auch die Recht-Struktur loeschen
            rechteListe.deleteInDB(true);

            // The right definition is removed last, once no assignment in the loaded list still
            // refers to it.
            DeleteToRecht();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DeleteToRecht()
        {
            cylatroRecht recht = new cylatroRecht((int)BenutzerRecht.RabattInProzent);
            recht.Delete();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CreateRecht(cylatroRechte existierendesRecht, BenutzerRecht recht)
        {
            // Copies only the user group key and nAktiv from the old assignment, so each call
            // creates one new row per group and right.
            cylatroRechte neu = new cylatroRechte { kRecht = (int)recht, kRechtBenutzerGruppe = existierendesRecht.kRechtBenutzerGruppe, nAktiv = existierendesRecht.nAktiv };
            neu.Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CreateRechtKundeBearbeiten(cylatroRechte existierendesRecht)
        {
            // nAktiv is fixed at 1 here, unlike CreateRecht, which copies the old flag.
            cylatroRechte kundeBearbeiten = new cylatroRechte { kRecht = (int)BenutzerRecht.Kunde_bearbeiten, kRechtBenutzerGruppe = existierendesRecht.kRechtBenutzerGruppe, nAktiv = 1 };
            kundeBearbeiten.Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KundeRechte_1_4_2()
        {
            _startVersion = new Version(1, 4, 2, 0);
        }

        public int Sort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _sort; }
        }

        public Version StartVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _startVersion; }
        }
        private readonly int _sort;
        private readonly Version _startVersion;
    }
}
