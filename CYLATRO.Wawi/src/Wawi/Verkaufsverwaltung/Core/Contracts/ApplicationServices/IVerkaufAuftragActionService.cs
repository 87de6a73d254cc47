using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// The actions on sales orders.
    /// </summary>
    public interface IVerkaufAuftragActionService
    {
        /// <summary>Deletes the orders with their positions, for the reason <paramref name="grund" />.</summary>
        void AuftragLoeschen(IEnumerable<VerkaufAuftragKey> auftraege, string grund, IDatabaseConnection connection = null);

        /// <summary>Cancels the order of the parameter with its reason; an order refused is the result's error.</summary>
        AuftragStornoResult Stornieren(AuftragStornoParameter parameter, IDatabaseConnection connection = null);

        /// <summary>Takes back the cancellation of each order; the orders refused are the result's errors.</summary>
        AuftragStornoRueckgaengigResult StornierenRueckgaengig(IEnumerable<VerkaufAuftragKey> auftraege);

        /// <summary>Holds the orders back for the reason: they are not picked or packed until it is taken off.</summary>
        void Zurueckhalten(IEnumerable<VerkaufAuftragKey> auftraege, RueckhaltegrundKey rueckhaltegrund);

        /// <summary>Works out the orders' key figures (values, states) anew.</summary>
        void EckdatenBerechnen(IEnumerable<VerkaufAuftragKey> auftraege);

        /// <inheritdoc cref="EckdatenBerechnen(IEnumerable{VerkaufAuftragKey})" />
        void EckdatenBerechnen(VerkaufAuftragKey auftrag);

        /// <summary>Gives the documents of the kind the delivery state (nKomplettAusgeliefert); on the connection given, else on the program's.</summary>
        void SetKomplettAusgeliefertStatus(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, KomplettAusgeliefertStatus status, IDatabaseConnection connection = null);

        /// <summary>Gives the documents of the kind the delivery priority.</summary>
        void SetPrioritaet(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, int prioritaet);

        /// <summary>Gives the documents of the kind the colour (dbo.tBestellungColor); none takes their colour away.</summary>
        void SetFarbe(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, int? kColor);

        /// <summary>Gives the documents of the kind the note (Hinweis) of their texts.</summary>
        void SetTextHinweis(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, string text);

        /// <summary>Gives the documents of the kind the remark (Anmerkung) of their texts.</summary>
        void SetTextAnmerkung(IEnumerable<VerkaufAuftragKey> auftraege, Auftragstyp typ, string text);

        /// <summary>Gives the orders' positions the sales tax key of their tax class's rate.</summary>
        void UpdateSteuerschluessel(IEnumerable<VerkaufAuftragKey> auftraege);

        /// <summary>The order's address of the type (Verkauf.tAuftragAdresse); an empty one of the type where the order has none.</summary>
        TypisierteAdresseDto LoadAuftragAdresse(VerkaufAuftragKey auftrag, AdressTyp adressTyp);

        /// <summary>Writes the order's address of the type; <paramref name="option" /> says what happens to the customer's addresses.</summary>
        void SaveAuftragAdresse(ITypisierteAdresse adresse, VerkaufAuftragKey auftrag, AdressTyp adressTyp, SaveAddressOption option);
    }
}
