using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Forms.Versand.Auslieferung.Auftrag.Ausliefern.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Auslieferung
{
    /// <summary>
    /// Pickt die Aufträge des Kontexts: aus dem ersten Lager, dessen freier Bestand einen Auftrag ganz deckt, kommt er auf eine
    /// Pickliste, deren Positionen den Bestand reservieren (<see cref="cylatroPicklistevorlage.Reservieren" />, ohne Vorlage). Die
    /// Aufträge teilen sich eine Pickliste je Lager oder bekommen je eine eigene. Die Aufträge, die nicht gepickt werden, nennt eine
    /// Meldung.
    /// </summary>
    public static class AuslieferungAuftragPickenController
    {
        public static void Run(AuslieferungPickenContext context)
        {
            var offen = context.Auftraege.Where(auftrag => context.GetStatus(auftrag.kAuftrag) == AuslieferungStatus.Picken.NichtGesperrt).Select(auftrag => auftrag.kAuftrag).ToList();
            var gruppen = context.PicklisteProAuftrag ? offen.Select(kAuftrag => new List<int> { kAuftrag }).ToList() : new List<List<int>> { offen };
            foreach (var gruppe in gruppen.Where(gruppe => gruppe.Any()))
            {
                foreach (var lager in context.Warenlager)
                {
                    var vorlage = new cylatroPicklistevorlage { kWarenlager = lager.WarenlagerId, Auftraege = gruppe };
                    int kPickliste = vorlage.Reservieren();
                    if (kPickliste <= 0)
                    {
                        continue;
                    }

                    var gepickt = new cylatroPickliste(kPickliste).Positionen.Select(position => position.kBestellung).ToList();
                    offen.RemoveAll(gepickt.Contains);
                    gruppe.RemoveAll(gepickt.Contains);
                    if (!gruppe.Any())
                    {
                        break;
                    }
                }
            }

            var fehler = context.Auftraege.Where(auftrag => offen.Contains(auftrag.kAuftrag)).Select(auftrag => $"{auftrag.cAuftragsNr}: {AusliefernResources.Text_Picklist_Kein_Bestand}").ToList();
            if (fehler.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(string.Join(Environment.NewLine, fehler), AusliefernResources.Header_Text_Picklist);
            }
        }
    }
}
