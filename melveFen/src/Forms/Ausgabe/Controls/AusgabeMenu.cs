/*
 * Builds and runs the output menu for one element. Build turns the element's allowed template
 * types into entries; each entry's click calls Ausgeben with its element and mode, and the
 * extended entry calls Erweitert with the combined modes. Both paths go through the
 * AusgabeController singleton. On an exception they show the error through the error handler and
 * return without a report, so the callback hears only about output that went through. The menu
 * keeps no element of its own: each click lambda captures the element it was built for, so Build
 * must run again after the selection changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;
using lormeDor;
using melveFen.Classes.Ausgabe;
using prireTec.Attributes;

namespace melveFen.Forms.Ausgabe.Controls
{
    /// <summary>
    /// The output menu of an output element, shared by <see cref="AusgabeControl"/> and <see cref="AusgabeToolStripItem"/>:
    /// an entry for each way of output that the element's type of template sets allows, the same for each child element
    /// (labels grouped), the extended output settings ("Erweitert…"), and an empty entry without an element. An entry puts
    /// the element out through <see cref="AusgabeController"/> and then reports it.
    /// </summary>
    internal sealed class AusgabeMenu
    {
        /// <summary>
        /// The host passes the entry texts in, so it labels the entries from its own resources; the
        /// child submenus use the same texts.
        /// </summary>
        private readonly string _drucken, _vorschau, _mailen, _faxen, _speichern, _exportieren, _erweitert;
        /// <summary>
        /// Called once for each mode that put the element out; a host that needs no report can pass
        /// an empty action.
        /// </summary>
        private readonly Action<AusgabeControlAusgabeEventArgs> _ausgegeben;

        public AusgabeMenu(string drucken, string vorschau, string mailen, string faxen, string speichern, string exportieren, string erweitert, Action<AusgabeControlAusgabeEventArgs> ausgegeben)
        {
            _drucken = drucken;
            _vorschau = vorschau;
            _mailen = mailen;
            _faxen = faxen;
            _speichern = speichern;
            _exportieren = exportieren;
            _erweitert = erweitert;
            _ausgegeben = ausgegeben;
        }

        /// <summary>Fills the items with the menu of the element.</summary>
        public void Build(ToolStripItemCollection items, IAusgabeElement ausgabeElement)
        {
            // Clearing first lets Build run each time the menu opens without piling up entries
            // from earlier builds.
            items.Clear();
            if (ausgabeElement == null)
            {
                // A disabled placeholder, so the menu is not empty when there is no element.
                items.Add(new ToolStripMenuItem(AusgabeDialogeResources.AusgabeControl_CreateEmptyToolStripItem_Empty) { Enabled = false });
                return;
            }

            items.AddRange(CreateItems(ausgabeElement));
            var etiketten = new ToolStripMenuItem(AusgabeDialogeResources.AusgabeControl_CreateChildItems_Etiketten);
            // Each child gets a submenu with the same entries as the parent, built from the
            // child's own template set type. A child with a count of zero is shown disabled, but
            // its submenu is still filled.
            foreach (IAusgabeKindElement kindElement in ausgabeElement.GetKindElemente())
            {
                var item = new ToolStripMenuItem(kindElement.ToString()) { Enabled = kindElement.Count > 0 };
                item.DropDownItems.AddRange(CreateItems(kindElement));
                // Children whose template set type is a child of the label type go under one
                // labels entry instead of the top level.
                if (Vorlagensettyp.Etiketten.Children.Contains(kindElement.Vorlagensettyp))
                    etiketten.DropDownItems.Add(item);
                else
                    items.Add(item);
            }

            // The labels group is added only when at least one child went into it, so no empty
            // group appears.
            if (etiketten.DropDownItems.Count > 0)
                items.Add(etiketten);

            // A missing template set type counts as no allowed types; that gives no modes and so
            // no extended entry.
            Vorlagentypen erlaubt = ausgabeElement.Vorlagensettyp?.ErlaubteVorlagentypen ?? Vorlagentypen.Keine;
            // Labels are printed, so Drucken or Etiketten gives Drucken; preview is not one of the
            // extended modes. Example: allowed Etiketten and Mailen gives Drucken | Email, so the
            // extended entry is added.
            AusgabeModus modi = (erlaubt.HasFlag(Vorlagentypen.Drucken) || erlaubt.HasFlag(Vorlagentypen.Etiketten) ? AusgabeModus.Drucken : AusgabeModus.Keine)
                                | (erlaubt.HasFlag(Vorlagentypen.Faxen) ? AusgabeModus.Fax : AusgabeModus.Keine)
                                | (erlaubt.HasFlag(Vorlagentypen.Mailen) ? AusgabeModus.Email : AusgabeModus.Keine)
                                | (erlaubt.HasFlag(Vorlagentypen.Speichern) ? AusgabeModus.Speichern : AusgabeModus.Keine)
                                | (erlaubt.HasFlag(Vorlagentypen.Exportieren) ? AusgabeModus.Export : AusgabeModus.Keine);
            if (modi != AusgabeModus.Keine)
            {
                items.Add(new ToolStripSeparator());
                var item = new ToolStripMenuItem(_erweitert);
                item.Click += (sender, e) => Erweitert(ausgabeElement, modi);
                items.Add(item);
            }
        }

        /// <summary>
        /// Opens the extended output settings with each way of output that the element's type allows, printing on and the
        /// others off, and reports the ways that put the element out.
        /// </summary>
        public void Erweitert(IAusgabeElement ausgabeElement, AusgabeModus modi)
        {
            // Settings are made for all given modes. Fax, mail, save and export are switched off
            // before the dialog, so the user turns on what is wanted; a null settings object is
            // skipped.
            var einstellungen = new AusgabeEinstellungen(ausgabeElement, modi);
            foreach (AusgabeEinstellungenBase einstellung in new AusgabeEinstellungenBase[] { einstellungen.Faxen, einstellungen.Mailen, einstellungen.Speichern, einstellungen.Exportieren })
            {
                if (einstellung != null)
                    einstellung.IstAktiv = false;
            }

            try
            {
                // A false result means the dialog ended without output, so nothing is reported.
                if (!AusgabeController.Instance.Erweitert(ausgabeElement, einstellungen))
                    return;
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return;
            }

            // After a confirmed dialog, each way still active is reported separately, in the order
            // print, fax, mail, save, export.
            foreach ((AusgabeEinstellungenBase einstellung, AusgabeModus modus) in new (AusgabeEinstellungenBase, AusgabeModus)[]
                     {
                         (einstellungen.Drucken, AusgabeModus.Drucken), (einstellungen.Faxen, AusgabeModus.Fax), (einstellungen.Mailen, AusgabeModus.Email),
                         (einstellungen.Speichern, AusgabeModus.Speichern), (einstellungen.Exportieren, AusgabeModus.Export)
                     })
            {
                if (einstellung != null && einstellung.IstAktiv)
                    _ausgegeben(new AusgabeControlAusgabeEventArgs(ausgabeElement, modus));
            }
        }

        private ToolStripItem[] CreateItems(IAusgabeElement ausgabeElement)
        {
            Vorlagentypen erlaubt = ausgabeElement.Vorlagensettyp?.ErlaubteVorlagentypen ?? Vorlagentypen.Keine;
            // The entries are made in a fixed order. Disallowed ones come back as null and are
            // filtered out, so only allowed ways show, in that order. Print and preview share one
            // condition.
            return new[]
                {
                    CreateItem(_drucken, ausgabeElement, AusgabeModus.Drucken, erlaubt.HasFlag(Vorlagentypen.Drucken) || erlaubt.HasFlag(Vorlagentypen.Etiketten)),
                    CreateItem(_vorschau, ausgabeElement, AusgabeModus.Preview, erlaubt.HasFlag(Vorlagentypen.Drucken) || erlaubt.HasFlag(Vorlagentypen.Etiketten)),
                    CreateItem(_mailen, ausgabeElement, AusgabeModus.Email, erlaubt.HasFlag(Vorlagentypen.Mailen)),
                    CreateItem(_faxen, ausgabeElement, AusgabeModus.Fax, erlaubt.HasFlag(Vorlagentypen.Faxen)),
                    CreateItem(_speichern, ausgabeElement, AusgabeModus.Speichern, erlaubt.HasFlag(Vorlagentypen.Speichern)),
                    CreateItem(_exportieren, ausgabeElement, AusgabeModus.Export, erlaubt.HasFlag(Vorlagentypen.Exportieren))
                }
                .Where(item => item != null)
                .ToArray();
        }

        private ToolStripItem CreateItem(string text, IAusgabeElement ausgabeElement, AusgabeModus modus, bool erlaubt)
        {
            if (!erlaubt)
                return null;
            // The entry carries its mode in Tag.
            var item = new ToolStripMenuItem(text) { Tag = modus };
            item.Click += (sender, e) => Ausgeben(ausgabeElement, modus);
            return item;
        }

        /// <summary>Puts the element out in the mode; a save or an export asks for the file first.</summary>
        public void Ausgeben(IAusgabeElement ausgabeElement, AusgabeModus modus)
        {
            // The settings cover only the mode that was clicked.
            var einstellungen = new AusgabeEinstellungen(ausgabeElement, modus);
            // Only save and export need a target path. Save offers PDF, export offers text or
            // MHTML, and the element's text is the suggested file name.
            if (modus == AusgabeModus.Speichern || modus == AusgabeModus.Export)
            {
                using (var dialog = new SaveFileDialog { FileName = ausgabeElement.ToString(), Filter = modus == AusgabeModus.Speichern ? "PDF (*.pdf)|*.pdf" : "Text (*.txt)|*.txt|MHTML (*.mht)|*.mht" })
                {
                    // Cancelling the file dialog ends here, with no output and no report.
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    einstellungen.Pfad = dialog.FileName;
                }
            }

            try
            {
                AusgabeController.Instance.Execute(ausgabeElement, einstellungen);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
                return;
            }

            _ausgegeben(new AusgabeControlAusgabeEventArgs(ausgabeElement, modus));
        }
    }
}
