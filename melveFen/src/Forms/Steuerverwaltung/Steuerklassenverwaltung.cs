using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Steuern.Core.TaxDomain;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Steuerverwaltung.Resources;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using melveFen.Forms.Steuerverwaltung.Views;

namespace melveFen.Forms.Steuerverwaltung
{
    /// <summary>
    /// The tax classes' management (dbo.tSteuerklasse): reads the classes, adds and removes them in
    /// <see cref="SteuerklassenverwaltungForm" /> and saves them through the tax domain's commands. There is exactly one
    /// standard class, and a tax type belongs to one class at most.
    /// </summary>
    public class Steuerklassenverwaltung
    {
        private const string SteuerklassenSql =
            "SELECT kSteuerklasse AS Id, cName AS Name, CAST(nSteuertyp AS INT) AS Typ, CAST(nStandard AS BIT) AS Standard"
            + " FROM dbo.tSteuerklasse ORDER BY kSteuerklasse";

        private readonly Func<IDatabaseConnection> _connectionFactory;
        private readonly IMessageWindowService _messageWindowService;
        private readonly List<int> _geloeschte = new List<int>();

        public Steuerklassenverwaltung(Func<IDatabaseConnection> connectionFactory, IMessageWindowService messageWindowService)
        {
            _connectionFactory = connectionFactory;
            _messageWindowService = messageWindowService;
        }

        public BindingList<SteuerklassenverwaltungViewModel> Steuerklassen { get; } = new BindingList<SteuerklassenverwaltungViewModel>();

        /// <summary>Opens the dialog over the main window and returns when it is closed.</summary>
        public static void Run()
        {
            var verwaltung = new Steuerklassenverwaltung(DiContainer.Instance.GetInstance<Func<IDatabaseConnection>>(),
                DiContainer.Instance.GetInstance<IMessageWindowService>());
            verwaltung.Laden();
            using (var oDialog = new SteuerklassenverwaltungForm(verwaltung))
            {
                oDialog.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }

        public void Laden()
        {
            _geloeschte.Clear();
            Steuerklassen.Clear();
            using (var connection = _connectionFactory())
            {
                foreach (var steuerklasse in connection.Query<SteuerklassenverwaltungViewModel>(SteuerklassenSql))
                {
                    steuerklasse.Geaendert = false;
                    Steuerklassen.Add(steuerklasse);
                }
            }
        }

        public SteuerklassenverwaltungViewModel Anlegen()
        {
            var steuerklasse = new SteuerklassenverwaltungViewModel { Name = SteuerverwaltungResources.Steuerklassenverwaltung_String_Neue_Steuerklasse };
            Steuerklassen.Add(steuerklasse);
            return steuerklasse;
        }

        /// <summary>Removes the class (deleted on save); the standard class stays.</summary>
        public bool Loeschen(SteuerklassenverwaltungViewModel steuerklasse)
        {
            if (steuerklasse.Standard)
            {
                Meldung(SteuerverwaltungResources.Steuerklassenverwaltung_MessageBox_Steuerklasse_Nicht_Loeschen);
                return false;
            }

            if (steuerklasse.Id > 0)
            {
                _geloeschte.Add(steuerklasse.Id);
            }

            Steuerklassen.Remove(steuerklasse);
            return true;
        }

        /// <summary>Marks the class as the standard one and takes the mark from the others.</summary>
        public void AlsStandardSetzen(SteuerklassenverwaltungViewModel steuerklasse)
        {
            foreach (var andere in Steuerklassen)
            {
                andere.Standard = ReferenceEquals(andere, steuerklasse);
            }
        }

        /// <summary>
        /// Sets the type of the class, unless another class has it already (the type "none" any number may have).
        /// </summary>
        public bool TypSetzen(SteuerklassenverwaltungViewModel steuerklasse, TaxType typ)
        {
            if (typ != TaxType.None && Steuerklassen.Any(andere => !ReferenceEquals(andere, steuerklasse) && andere.Typ == typ))
            {
                Meldung(SteuerverwaltungResources.SteuerklassenverwaltungControl_MessageBox_Steuerklassentyp_Bereits_Zugewiesen);
                return false;
            }

            steuerklasse.Typ = typ;
            return true;
        }

        /// <summary>
        /// Deletes the removed classes, creates the new ones and changes the changed ones; refuses without a standard class.
        /// </summary>
        public bool Speichern()
        {
            if (!Steuerklassen.Any(steuerklasse => steuerklasse.Standard))
            {
                Meldung(SteuerverwaltungResources.Steuerklassenverwaltung_MessageBox_Standard_Steuerklasse_Fehlt);
                return false;
            }

            using (var connection = _connectionFactory())
            {
                var handler = new TaxClassCommandHandler(connection);
                foreach (var id in _geloeschte)
                {
                    handler.HandleAsync(new DeleteTaxClassCommand { Id = new SteuerklasseKey(id) }, CancellationToken.None).GetAwaiter().GetResult();
                }

                // The standard class last: saving it takes the mark from all others.
                foreach (var steuerklasse in Steuerklassen.OrderBy(steuerklasse => steuerklasse.Standard))
                {
                    if (steuerklasse.Id == 0)
                    {
                        steuerklasse.Id = handler.HandleAsync(new CreateTaxClassCommand { Name = steuerklasse.Name, TaxType = steuerklasse.Typ, IsStandard = steuerklasse.Standard },
                            CancellationToken.None).GetAwaiter().GetResult().GetIdentifier();
                    }
                    else if (steuerklasse.Geaendert)
                    {
                        handler.HandleAsync(new UpdateTaxClassCommand { Id = new SteuerklasseKey(steuerklasse.Id), Name = steuerklasse.Name, TaxType = steuerklasse.Typ, IsStandard = steuerklasse.Standard },
                            CancellationToken.None).GetAwaiter().GetResult();
                    }

                    steuerklasse.Geaendert = false;
                }
            }

            _geloeschte.Clear();
            return true;
        }

        private void Meldung(string text)
        {
            _messageWindowService.ShowMessage(text, SteuerverwaltungResources.SteuerklassenverwaltungForm_Header_HeadertTitle, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
        }
    }
}
