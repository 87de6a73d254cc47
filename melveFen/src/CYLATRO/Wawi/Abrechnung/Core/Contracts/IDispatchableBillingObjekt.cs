using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
using cyteVo;

namespace CYLATRO.Wawi.Abrechnung.Core.Contracts
{
    /// <summary>
    /// A workflow object that the fulfiller bills its merchant for: the workflow's billing actions collect on it the articles
    /// or the free position, price, note and whether it is free of charge, and <see cref="IBillingService.AddBillingPos"/>
    /// writes them into the merchant's billing.
    /// </summary>
    public interface IDispatchableBillingObjekt : IDispatchableObjekt
    {
        HinzufuegeModus HinzufuegeModus { get; }

        /// <summary>The articles added, with their quantities.</summary>
        Dictionary<ArtikelKey, double> ArtikelKeys { get; }

        string FreipositionBezeichnung { get; }

        double MengeFreipositionen { get; }

        bool PreisNettoManuell { get; }

        bool MwstManuell { get; }

        decimal PreisNetto { get; }

        /// <summary>The tax rate (percent).</summary>
        decimal PreisMwst { get; }

        bool Kostenlos { get; }

        string Hinweis { get; }

        /// <summary>The kind of the object, as its billing's itemised entries name it.</summary>
        WorkflowObjectId WorkflowObjectId { get; }

        /// <summary>The fulfilment customer (the merchant) that the object is billed to.</summary>
        KundeInfo GetFulfillmentKundeInfo();

        /// <summary>Starts a new collection: no articles, no free position, no manual price.</summary>
        void InitBillingObjekt();

        void AddArtikel(ArtikelKey artikel, double anzahl);

        void AddFreiposition(string bezeichnung, double menge);

        void SetPreisNetto(decimal preisNetto, decimal preisMwst);

        void SetKostenlos();

        void SetHinweis(string hinweis);
    }
}
