/*
 * Declares a change-notifying view model contract: a bindable list of
 * AmazonRetourenColumnDefinition rows, filter properties, and operations on AmazonRetoure and
 * cylatroBestellung objects. The three GetAllActual methods return string sequences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Forms.Amazon.BestellungSyncSettings;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Amazon.Retouren;

namespace melveFen.Forms.Amazon.AmazonRetouren
{
    internal interface IAmazonRetourenViewModel : INotifyPropertyChanged
    {

        SimpleDeltaBindingList<AmazonRetourenColumnDefinition> AmazonRetourenList { get; }

        #region Filter

        string StatusFilter { get; set; }

        string FulfillmentcenterFilter { get; set; }

        string ZustandFilter { get; set; }

        string GrundFilter { get; set; }

        string Artikelfilter { get; set; }

        string Bestellungfilter { get; set; }

        DateTime Datetimefilter { get; set; }

        bool IsResetModus { get; set; }


        #endregion

        /// <summary>
        /// InitStatus defaults to an empty string, so callers may omit the argument.
        /// </summary>
        void RefreshData(string InitStatus = "");

        IEnumerable<string> GetAllActualFulfillmentCenter();

        IEnumerable<string> GetAllActualGrund();

        IEnumerable<string> GetAllActualZustand();

        AmazonRetourenRepository.GutSchriftStornoReturnObjekt SetRetourenToStornoOrGutschrift(List<AmazonRetoure> lBestellungen);

        void AuftragBearbeiten(cylatroBestellung oBestellung);

        void GutschriftBearbeiten(int kGurschrift);

    }
}
