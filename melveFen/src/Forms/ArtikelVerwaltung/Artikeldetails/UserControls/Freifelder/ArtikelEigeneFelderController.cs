/*
 * Connects an article details context to a container controller that edits custom fields. LoadFrom
 * moves the event subscription to the new context and keeps only the field values whose display
 * location equals this controller's _ausgabeweg. It wraps each value in an
 * ArtikelDetailsEigenesFeld and hands the list to the container. WriteBack reads the edited
 * wrappers back from the container and copies their values into the aggregate's field values,
 * matching them by key. WriteBack runs when called directly or when the context raises
 * RequestCommitEigeneFelderChanges. Dispose drops that subscription and disposes the view and the
 * container.
 */
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.EigeneFelder;
using CYLATRO.Wawi.Editors.Contracts;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.EigeneFelder;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.EigeneFelder.ViewModel.Factories.EditorFactories;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.EigeneFelder.ViewModel.Grouping.Chain;
using prireTec.classes.solsaTec.cylatroAttributBase;
using System.Linq;
using ArtikelDetailsEigenesFeldReal =
    melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Freifelder.ArtikelDetailsEigenesFeld;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Freifelder
{
    internal sealed class ArtikelEigeneFelderController : ControllerBase, IArtikelFreifelderController
    {
        #region Fields

        private readonly AttributAusgabeweg _ausgabeweg;
        private readonly IEigeneFelderContainerController<ArtikelDetailsEigenesFeldReal> _eigeneFelderContainerController;

        private IArtikelDetailsContext? _currentContext;

        #endregion Fields

        #region Constructors

        public ArtikelEigeneFelderController(
            IArtikelFreifelderView artikelFreifeldView,
            AttributAusgabeweg ausgabeweg)
        {
            this._ausgabeweg = ausgabeweg;
            // The container comes from InstanceResolver rather than the constructor. Its
            // ContentViewModel is handed to the view, so the view shows whatever the container
            // currently holds.
            this._eigeneFelderContainerController =
                new InstanceResolver().GetInstance<
                    IEigeneFelderContainerController<ArtikelDetailsEigenesFeld>>();
            this.View = artikelFreifeldView;
            this.View.ViewModel = this._eigeneFelderContainerController.ContentViewModel;
        }

        #endregion Constructors

        #region Properties

        private IArtikelFreifelderView View { get; }

        #endregion Properties

        private IReadOnlyList<ArtikelDetailsEigenesFeld>
            CreateFelderWrapperFromContext(List<IArtikelEigenesFeldWert> artikelEigeneFelder)
        {
            var eigeneFelder = new List<ArtikelDetailsEigenesFeldReal>();

            foreach (var artikelEigeneFeld in artikelEigeneFelder)
            {
                var eigenesFeld =
                    new ArtikelDetailsEigenesFeldReal(artikelEigeneFeld.EigenesFeldKey,
                        artikelEigeneFeld.Gruppe);

                // JaNein is stored in the integer slot and Geldbetrag in the decimal slot. The
                // reference types (Artikel, Hersteller, Kunde and the rest) and Zeitintervall go
                // into the string slot. Any other FeldTyp leaves all four slots null. No
                // AcceptChanges is called after this assignment.
                switch (artikelEigeneFeld.FeldTypEnum)
                {
                    case FeldTyp.Integer:
                    case FeldTyp.JaNein:
                        eigenesFeld.IntegerValue = artikelEigeneFeld.FeldWertAsInteger;
                        break;

                    case FeldTyp.Decimal:
                    case FeldTyp.Geldbetrag:
                        eigenesFeld.DecimalValue = artikelEigeneFeld.FeldWertAsDecimal;
                        break;

                    case FeldTyp.String:
                    case FeldTyp.Artikel:
                    case FeldTyp.Hersteller:
                    case FeldTyp.Kunde:
                    case FeldTyp.Kundengruppe:
                    case FeldTyp.Lieferant:
                    case FeldTyp.Zeitintervall:
                        eigenesFeld.StringValue = artikelEigeneFeld.FeldWertAsString;
                        break;

                    case FeldTyp.Datum:
                        eigenesFeld.DateTimeValue = artikelEigeneFeld.FeldWertAsDateTime;
                        break;
                }

                eigeneFelder.Add(eigenesFeld);
            }

            return eigeneFelder;
        }

        private void ApplyChanges(IArtikelDetailsContext context,
            IReadOnlyList<ArtikelDetailsEigenesFeld> currentEigeneFelderSet)
        {
            // Walks every field value of the aggregate, not only the filtered ones. Values whose
            // key is missing from the current set, such as those of another display location, are
            // left untouched.
            foreach (var artikelEigenesFeld in context.ArtikelAggregate.EigeneFelderWerte)
            {
                // A linear search for each aggregate value. If keys are duplicated, the first
                // match wins.
                var feld = currentEigeneFelderSet.FirstOrDefault(x =>
                    x.EigenesFeldKey == artikelEigenesFeld.EigenesFeldKey);

                if (feld != null)
                {
                    // All four slots are passed no matter what the field's type is.
                    artikelEigenesFeld.SetNewFieldValue(feld.StringValue, feld.IntegerValue,
                        feld.DecimalValue, feld.DateTimeValue);
                }
            }
        }

        private void HandleRequestCommitEigeneFelderChanges(object sender, EventArgs eventArgs)
        {
            // The sender is used as the target context, so the values are written into whichever
            // context raised the event.
            var context = sender as IArtikelDetailsContext;
            this.WriteBack(context);
        }

        #region Internal Methods

        internal bool ValidateViewModel()
        {
            // Returns the container's validation result unchanged.
            var validate = this._eigeneFelderContainerController.Validate();
            return validate;
        }

        #endregion Internal Methods

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes first, so the context no longer calls into this controller once it is
            // disposed. The view and the container are disposed whatever the value of disposing.
            if (this._currentContext is not null)
            {
                this._currentContext.RequestCommitEigeneFelderChanges -=
                    this.HandleRequestCommitEigeneFelderChanges;
            }

            this.View.Dispose();
            this._eigeneFelderContainerController.Dispose();
            base.Dispose(disposing);
        }

        #region IArtikelFreifelderController

        public void WriteBack(IArtikelDetailsContext context)
        {
            var currentEigeneFelderSet = this._eigeneFelderContainerController.GetEigeneFelder();

            this.ApplyChanges(context, currentEigeneFelderSet);
        }

        public void LoadFrom(IArtikelDetailsContext context)
        {
            // Resets the container on every load, before the new wrappers are assigned.
            this._eigeneFelderContainerController.Initialize();
            if (this._currentContext is not null)
            {
                this._currentContext.RequestCommitEigeneFelderChanges -=
                    this.HandleRequestCommitEigeneFelderChanges;
            }

            this._currentContext = context;
            // A handler is added on every call. The previous context's handler is removed first,
            // so only the current context stays subscribed.
            context.RequestCommitEigeneFelderChanges += this.HandleRequestCommitEigeneFelderChanges;
            // Compares AnzeigeOrt with the integer value of the enum. For example, if the enum
            // value is 2, only field values whose AnzeigeOrt is 2 are shown.
            var artikelEigeneFelder =
                context.ArtikelAggregate.EigeneFelderWerte.Where(x =>
                        x.AnzeigeOrt == (int)this._ausgabeweg)
                    .ToList();
            var felderWrapper =
                this.CreateFelderWrapperFromContext(artikelEigeneFelder);
            // The fields are assigned with a global reference type and a null third argument.
            this._eigeneFelderContainerController.AssignEigeneFelder(felderWrapper,
                FeldBezugsTyp.Global, null);
        }

        #endregion IArtikelFreifelderController
    }
}
