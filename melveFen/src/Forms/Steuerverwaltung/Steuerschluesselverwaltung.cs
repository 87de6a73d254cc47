/*
 * Keeps the tax keys of dbo.tSteuerschluessel in a bindable list for the management dialog and
 * writes edits back through the tax domain's command handler. Laden reads every key and clears the
 * pending deletions. Hinzufuegen and Loeschen change only the list in memory. Speichern then sends
 * one delete per removed stored key, followed by a create or an update for the listed keys. The
 * list and the deleted ids are the state these calls share, so nothing reaches the database until
 * Speichern runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Steuern.Core.TaxDomain;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Steuerverwaltung.Resources;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using melveFen.Forms.Steuerverwaltung.Views;

namespace melveFen.Forms.Steuerverwaltung
{
    /// <summary>
    /// The tax keys' management (dbo.tSteuerschluessel): reads the keys, adds and removes them in
    /// <see cref="SteuerschluesselverwaltungForm" /> and saves them through the tax domain's commands.
    /// </summary>
    public class Steuerschluesselverwaltung
    {
        /// <summary>
        /// A NULL nAutomatisch reads as false through ISNULL and the cast to BIT. Keys with the
        /// same number are ordered by their key, and in SQL Server a NULL number sorts before any
        /// other.
        /// </summary>
        private const string SteuerschluesselSql =
            "SELECT kSteuerschluessel AS Id, nNummer AS Nummer, cName AS Name, cSachkonto AS Buchungskonto, cSkontokonto AS Skontobuchungskonto,"
            + " CAST(ISNULL(nAutomatisch, 0) AS BIT) AS Automatikkonto FROM dbo.tSteuerschluessel ORDER BY nNummer, kSteuerschluessel";

        private readonly Func<IDatabaseConnection> _connectionFactory;
        /// <summary>
        /// Ids of stored keys removed from the list since the last load or save; only Speichern
        /// turns them into delete commands.
        /// </summary>
        private readonly List<int> _geloeschte = new List<int>();

        public Steuerschluesselverwaltung(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Bound to the dialog; as a BindingList it reports each Add and Remove to the bound
        /// controls.
        /// </summary>
        public BindingList<SteuerschluesselverwaltungViewModel> Steuerschluessel { get; } = new BindingList<SteuerschluesselverwaltungViewModel>();

        /// <summary>Opens the dialog over the main window and returns when it is closed.</summary>
        public static void Run()
        {
            var verwaltung = new Steuerschluesselverwaltung(DiContainer.Instance.GetInstance<Func<IDatabaseConnection>>());
            verwaltung.Laden();
            using (var oDialog = new SteuerschluesselverwaltungForm(verwaltung))
            {
                oDialog.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }

        public void Laden()
        {
            _geloeschte.Clear();
            Steuerschluessel.Clear();
            using (var connection = _connectionFactory())
            {
                foreach (var steuerschluessel in connection.Query<SteuerschluesselverwaltungViewModel>(SteuerschluesselSql))
                {
                    // Reset after reading so that a freshly loaded key counts as unchanged, and
                    // Speichern sends no update for it unless it is edited.
                    steuerschluessel.Geaendert = false;
                    Steuerschluessel.Add(steuerschluessel);
                }
            }
        }

        public SteuerschluesselverwaltungViewModel Hinzufuegen()
        {
            // The new key keeps Id 0, which makes Speichern create it; its number stays null until
            // one is entered.
            var steuerschluessel = new SteuerschluesselverwaltungViewModel
            {
                Name = SteuerverwaltungResources.SteuerschluesselverwaltungViewModel_String_Steuerschluessel,
                Buchungskonto = string.Empty,
            };
            Steuerschluessel.Add(steuerschluessel);
            return steuerschluessel;
        }

        /// <summary>Removes the key; it is deleted on save.</summary>
        public void Loeschen(SteuerschluesselverwaltungViewModel steuerschluessel)
        {
            // Only a stored key (Id above 0) needs a delete command. A key added since the last
            // save, still at Id 0, just leaves the list and so is never created.
            if (steuerschluessel.Id > 0)
            {
                _geloeschte.Add(steuerschluessel.Id);
            }

            Steuerschluessel.Remove(steuerschluessel);
        }

        /// <summary>Deletes the removed keys, creates the new ones and changes the changed ones.</summary>
        public void Speichern()
        {
            using (var connection = _connectionFactory())
            {
                var handler = new TaxCodeCommandHandler(connection);
                // Deletes go out before any create or update, all over the one connection. Each
                // command is awaited with GetAwaiter().GetResult(), so the calling thread waits
                // for it.
                foreach (var id in _geloeschte)
                {
                    handler.HandleAsync(new DeleteTaxCodeCommand { Id = new SteuerschluesselKey(id) }, CancellationToken.None).GetAwaiter().GetResult();
                }

                foreach (var steuerschluessel in Steuerschluessel)
                {
                    if (steuerschluessel.Id == 0)
                    {
                        // The identifier the create returns is written back, so a later Speichern
                        // on the same list sends updates instead of creating the key twice.
                        steuerschluessel.Id = handler.HandleAsync(new CreateTaxCodeCommand
                        {
                            Number = steuerschluessel.Nummer,
                            Name = steuerschluessel.Name,
                            GeneralLedgerAccount = steuerschluessel.Buchungskonto ?? string.Empty,
                            CashDiscountAccount = steuerschluessel.Skontobuchungskonto,
                            IsAutomatic = steuerschluessel.Automatikkonto,
                        }, CancellationToken.None).GetAwaiter().GetResult().GetIdentifier();
                    }
                    else if (steuerschluessel.Geaendert)
                    {
                        handler.HandleAsync(new UpdateTaxCodeCommand
                        {
                            Id = new SteuerschluesselKey(steuerschluessel.Id),
                            // A key without a number keeps the one it has: the command cannot clear it.
                            Number = steuerschluessel.Nummer.HasValue ? steuerschluessel.Nummer.Value : May<int>.NoValue,
                            Name = steuerschluessel.Name,
                            GeneralLedgerAccount = steuerschluessel.Buchungskonto ?? string.Empty,
                            CashDiscountAccount = steuerschluessel.Skontobuchungskonto,
                            IsAutomatic = steuerschluessel.Automatikkonto,
                        }, CancellationToken.None).GetAwaiter().GetResult();
                    }

                    // Cleared for created, updated and untouched keys alike, so only edits after
                    // this save count.
                    steuerschluessel.Geaendert = false;
                }
            }

            // Reached only after every command has returned; if one throws, the ids stay recorded.
            _geloeschte.Clear();
        }
    }
}
