/*
 * Wraps an IEbayPreis model for display: most values are passed straight through, an empty offer
 * number marks a template, and price edits are checked before they reach the model.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;

using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Models.MVCModels.ViewModels;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

    internal sealed class EbayPreisVm : BasicViewModel<IEbayPreis>, IEbayPreisVm
    {
        private readonly IArtikeldetailsAggregate _artikel;
        public EbayPreisVm(IEbayPreis model, IArtikeldetailsAggregate artikel) : base(model)
        {
            _artikel = artikel;
        }

        public string Marktplatz => Model.Marktplatz;

        public string Account => Model.Account;

        public string Name => Model.Name;

        /// <summary>
        /// A null, empty or whitespace-only offer number is shown as "Vorlage".
        /// </summary>
        public string Angebotsnummer => IstVorlage ? "Vorlage" : Model.Angebotsnummer;        

        public bool IstVorlage => string.IsNullOrWhiteSpace(Model.Angebotsnummer);

        public bool IstVerkaufsaktion => Model.IstVerkaufsaktion;

        public double Preis
        {
            get => Model.Preis;
            // The checks run in a fixed order: an active sale is rejected first, then a
            // non-positive price; each shows a message and leaves the model unchanged.
            set
            {
                if (IstVerkaufsaktion)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(

                        "Das Angebot befindet sich in einer Verkaufsaktion, deshalb kann der Preis nicht geändert werden.",
                        null,
                        MessageBoxButton.Ok,
                        MessageBoxIcon.Information,
                        false
                    );
                    return;
                }

                // Zero is rejected too; for example, setting 0 shows the message and keeps the old
                // price.
                if (value <= 0)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        "Der Preis darf nicht kleiner als 0 sein!",
                        null,
                        MessageBoxButton.Ok,
                        MessageBoxIcon.Information,
                        false
                    );
                    return;
                }

                // && binds tighter than ||, so this means "unchanged price, or a known article
                // that is a variation parent"; both cases return silently without a message.
                if (value.Equals(Model.Preis)
                    || _artikel != null && _artikel.GetCurrentArtikelDetailsTyp().IsVarkombiVater)
                {
                    return;
                }

                Model.Preis = value;
                // Change notification is raised only after the model has actually been updated.
                RaisePropertyChanged(nameof(Preis));
            }
        }

        public string Waehrung => Model.Waehrung;

        public string Endzeit => Model.Endzeit;

        public int ItemKey => Model.ItemKey;
    }
