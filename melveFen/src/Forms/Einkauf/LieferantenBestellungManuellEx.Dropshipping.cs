/*
 * Event handlers for the drop-shipping part of a manual supplier order form. KundeAuswaehlen opens
 * a customer browser and hands the first pick to LadeKunde, which stores the customer in
 * cJ2HwGRw7Xf and fills the address combo scZHoJO5UvM. Selecting an entry there copies its fields
 * into the delivery address boxes. Firma_SelectedIndexChanged writes to the same boxes, so
 * whichever selection fires last sets the address. The remaining handlers keep placeholder text in
 * two tracking boxes, switch the shipping-service combo on or off, and after confirmation pass
 * booked shipping data to drop-shipping delivery notes.
 */
namespace melveFen.Forms.Einkauf
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using talteNor.cylatroListViewEx;
  using privaNix;
  using melveFen.Classes.Versand.VersanddatenImport.Handler;
  using melveFen.Forms.Browser;
  using prireTec;
  using prireTec.classes.solsaTec;
  using prireTec.classes.solsaTec.Kunde;


  public partial class LieferantenBestellungManuellEx : talteNor.cylatroForm.cylatroForm
  {
    /// <summary>
    /// Shows the browser in customer mode; the using block disposes it however the dialog ends.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void KundeAuswaehlen(object sender, EventArgs e)
    {
      using (var browserGen = new BrowserGen(new BrowserGenParams(
        BrowserGen.jallaZaBrowserReturnMode.Kunden,
        false,
        true,
        BrowserGen.jallaZaLagerAktiv.Alle,
        false,
        false,
        "",
        false,
        false,
        -1,
        false,
        0)))
      if (((Form) browserGen).ShowDialog() == DialogResult.OK &&
          ((List<cylatroKunde>) browserGen.SelectedKunden).Count > 0)
      {
        // Only the first selected customer is loaded, even if several were picked.
        LadeKunde(((cylatroLvkundendatenBase) ((List<cylatroKunde>) browserGen.SelectedKunden)[0]).kKunde);
      }
      else
      {
        // On cancel or an empty selection no customer is loaded, and tJRHHGUnV8B is checked
        // instead.
        tJRHHGUnV8B.Checked = true;
      }
    }

    /// <summary>
    /// Loads one customer by key, shows the name, and rebuilds the address combo so its first entry
    /// is selected.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LadeKunde(int kKunde)
    {
      // The query matches only rows whose cAktiv is 'Y', and the key is passed as a parameter
      // rather than joined into the SQL text.
      cJ2HwGRw7Xf = new cylatroKunde();
      ((cylatroObject) cJ2HwGRw7Xf).fillFromDB("SELECT * FROM tkunde k WHERE k.kKunde = @kKunde AND k.cAktiv = 'Y'",
        true, new[] { new pelriTix("@kKunde", kKunde) });
      // Non-empty parts are joined with spaces. For example, Anrede "Herr", empty Vorname and Name
      // "Muster" give "Herr Muster".
      string text = "";
      if (!string.IsNullOrEmpty(((cylatroLvkundendatenBase) cJ2HwGRw7Xf).cAnrede))
      {
        text = text + ((cylatroLvkundendatenBase) cJ2HwGRw7Xf).cAnrede + " ";
      }

      if (!string.IsNullOrEmpty(((cylatroLvkundendatenBase) cJ2HwGRw7Xf).cVorname))
      {
        text = text + ((cylatroLvkundendatenBase) cJ2HwGRw7Xf).cVorname + " ";
      }

      if (!string.IsNullOrEmpty(((cylatroLvkundendatenBase) cJ2HwGRw7Xf).cName))
      {
        text += ((cylatroLvkundendatenBase) cJ2HwGRw7Xf).cName;
      }

      d6nHHWkkGTe.Text = text;
      ((Control) scZHoJO5UvM).Enabled = true;
      ((ComboBox) scZHoJO5UvM).Items.Clear();
      using (List<cylatroAdresse>.Enumerator enumerator =
             ((List<cylatroAdresse>) new cylatroAdresseList(((cylatroLvkundendatenBase) cJ2HwGRw7Xf).kKunde)).GetEnumerator())
      {
        // Each entry shows "Name, Strasse, Ort" and carries the cylatroAdresse itself as its
        // value, which the selection handler casts back.
        while (enumerator.MoveNext())
        {
          var adresse = enumerator.Current;
          ((ComboBox) scZHoJO5UvM).Items.Add( new cylatroComboBoxFilterItem(string.Format(
            "{0}, {1}, {2}",
            ((cylatroAdresseBase) adresse).cName, ((cylatroAdresseBase) adresse).cStrasse,
            ((cylatroAdresseBase) adresse).cOrt), null, adresse, (Bitmap) null));
        }
      }

      // The customer's own address is always appended last, so the list has at least one entry and
      // index 0 below is valid. Setting the index after Clear counts as a selection change.
      var adresseAlsCylatroAdresse = cJ2HwGRw7Xf.AdresseAlsCylatroAdresse;
      ((ComboBox) scZHoJO5UvM).Items.Add(new cylatroComboBoxFilterItem(
        string.Format("{0}, {1}, {2}", ((cylatroAdresseBase) adresseAlsCylatroAdresse).cName,
          ((cylatroAdresseBase) adresseAlsCylatroAdresse).cStrasse, ((cylatroAdresseBase) adresseAlsCylatroAdresse).cOrt), null,
        (object) adresseAlsCylatroAdresse, (Bitmap) null));
      ((ListControl) scZHoJO5UvM).SelectedIndex = 0;
    }

    /// <summary>
    /// Copies every field of the chosen address into the delivery address boxes, replacing whatever
    /// a customer or company selection wrote before.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void KundenAdresse_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Every item added in LadeKunde carries a cylatroAdresse as its value, so this cast holds for
      // this combo box.
      var adresse = (cylatroAdresse) ((cylatroComboBoxFilterItem) ((ComboBox) scZHoJO5UvM).SelectedItem).ValueObject;
      OFUHH1lHwte.Text = ((cylatroAdresseBase) adresse).cAnrede;
      UyYHHBpoPNU.Text = ((cylatroAdresseBase) adresse).cFirma;
      WRbHoCRpFW8.Text = ((cylatroAdresseBase) adresse).cZusatz;
      x5AHHiy8Y3L.Text = ((cylatroAdresseBase) adresse).cName;
      P52HHVnbelm.Text = ((cylatroAdresseBase) adresse).cPLZ;
      rwwHHwTkTY6.Text = ((cylatroAdresseBase) adresse).cBundesland;
      xYLHH5xrBEJ.Text = ((cylatroAdresseBase) adresse).cMail;
      g8rHHPGhXeN.Text = ((cylatroAdresseBase) adresse).cTel;
      AZxHHvhWVia.Text = ((cylatroAdresseBase) adresse).cTitel;
      aRrHCwIbmEa.Text = ((cylatroAdresseBase) adresse).cVorname;
      APAHHCLSQnn.Text = ((cylatroAdresseBase) adresse).cStrasse;
      YwkHHJ3wkHa.Text = ((cylatroAdresseBase) adresse).cOrt;
      // The country box is set by ISO code, taken from the first country whose name equals the
      // address's cLand.
      JJrHoZCQZoY.SelectedValue = ((cylatroLandBase) lanvaFen.Linq.EnumerableExtensions.FirstOrEmpty(cylatroLandList.FindByName(((cylatroAdresseBase) adresse).cLand)))
        .cISO;
      Pw1HH4rGZMa.Text = ((cylatroAdresseBase) adresse).cFax;
      VFMHHMZJLOw.Text = ((cylatroAdresseBase) adresse).cMobil;
    }

    /// <summary>
    /// Fills the delivery address from a company entry and blanks the person fields that a company
    /// has no value for.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Firma_SelectedIndexChanged(object sender, EventArgs e)
    {
      var filterItem = (cylatroComboBoxFilterItem) ((ComboBox) efkHoPux6r0).SelectedItem;
      // Entries without a value object leave all boxes unchanged.
      if (filterItem.ValueObject != null)
      {
        var firma = (cylatroFirma) filterItem.ValueObject;
        // Anrede, Titel, Vorname, Name, Bundesland and Mobil are cleared so nothing from an
        // earlier customer address stays mixed in.
        OFUHH1lHwte.Text = "";
        AZxHHvhWVia.Text = "";
        aRrHCwIbmEa.Text = "";
        x5AHHiy8Y3L.Text = "";
        APAHHCLSQnn.Text = ((cylatroFirmaBase) firma).cStrasse;
        P52HHVnbelm.Text = ((cylatroFirmaBase) firma).cPLZ;
        YwkHHJ3wkHa.Text = ((cylatroFirmaBase) firma).cOrt;
        rwwHHwTkTY6.Text = "";
        JJrHoZCQZoY.SelectedValue = ((cylatroLandBase) lanvaFen.Linq.EnumerableExtensions.FirstOrEmpty(cylatroLandList.FindByName(((cylatroFirmaBase) firma).cLand)))
          .cISO;
        xYLHH5xrBEJ.Text = ((cylatroFirmaBase) firma).cEMail;
        Pw1HH4rGZMa.Text = ((cylatroFirmaBase) firma).cFax;
        g8rHHPGhXeN.Text = ((cylatroFirmaBase) firma).cTel;
        VFMHHMZJLOw.Text = "";
        // The company name goes into the box that the address handler fills with cFirma, and
        // cUnternehmer goes into the Zusatz box.
        UyYHHBpoPNU.Text = ((cylatroFirmaBase) firma).cName;
        WRbHoCRpFW8.Text = ((cylatroFirmaBase) firma).cUnternehmer;
      }
    }

    /// <summary>
    /// While the box holds exactly the placeholder "TRACKINGNUMMER" it is grey; any other text,
    /// including an empty box, is black.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TrackingNummer_TextChanged(object sender, EventArgs e)
    {
      if (((Control) bFZHHcnra6V).Text == "TRACKINGNUMMER")
      {
        ((Control) bFZHHcnra6V).ForeColor = Color.Gray;
      }
      else
      {
        ((Control) bFZHHcnra6V).ForeColor = Color.Black;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TrackingLink_TextChanged(object sender, EventArgs e)
    {
      if (((Control) sqrHHUpGYwI).Text == "TRACKINGLINK")
      {
        ((Control) sqrHHUpGYwI).ForeColor = Color.Gray;
      }
      else
      {
        ((Control) sqrHHUpGYwI).ForeColor = Color.Black;
      }
    }

    /// <summary>
    /// Leaving the box empty puts the placeholder back, so it never stays blank after losing focus.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TrackingNummer_Leave(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(((Control) bFZHHcnra6V).Text))
      {
        ((Control) bFZHHcnra6V).Text = "TRACKINGNUMMER";
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TrackingLink_Leave(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(((Control) sqrHHUpGYwI).Text))
      {
        ((Control) sqrHHUpGYwI).Text = "TRACKINGLINK";
      }
    }

    /// <summary>
    /// Selecting all on entry lets the first keystroke replace the placeholder or the old value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TrackingNummer_Enter(object sender, EventArgs e)
    {
      ((TextBoxBase) bFZHHcnra6V).SelectAll();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TrackingLink_Enter(object sender, EventArgs e)
    {
      ((TextBoxBase) sqrHHUpGYwI).SelectAll();
    }

    /// <summary>
    /// A click moves the caret, so on the placeholder the text is selected again to keep it easy to
    /// overwrite.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TrackingNummer_Click(object sender, EventArgs e)
    {
      if (((Control) bFZHHcnra6V).Text == "TRACKINGNUMMER")
      {
        ((TextBoxBase) bFZHHcnra6V).SelectAll();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TrackingLink_Click(object sender, EventArgs e)
    {
      if (((Control) sqrHHUpGYwI).Text == "TRACKINGLINK")
      {
        ((TextBoxBase) sqrHHUpGYwI).SelectAll();
      }
    }

    /// <summary>
    /// The combo follows the check box only when there are shipping services to choose from.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Versanddienstleister_CheckedChanged(object sender, EventArgs e)
    {
      if (((ComboBox) ksPHoDZVAdX).Items.Count > 0)
      {
        ((Control) ksPHoDZVAdX).Enabled = kFoHHjEwOMw.Checked;
        return;
      }

      if (kFoHHjEwOMw.Checked)
      {
        // Unchecking raises this handler again. Checked is then false, so the second pass neither
        // enables the combo nor shows the message.
        kFoHHjEwOMw.Checked = false;
        cylatroMessageBox.Show("Es sind keine Versanddienstleister vorhandendienstleister vorhanden.",
          MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Aktualisieren_Handler(object sender, EventArgs e)
    {
      AktualisierePositionen();
    }

    /// <summary>
    /// For some orders, offers to write their booked shipping data to their drop-shipping delivery
    /// notes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void VersanddatenAnDropshippingUebergeben(List<cylatroLieferantenbestellung> bestellungen)
    {
      // Nothing happens unless MhXHwerFq07 is one of the two statuses 600 or 650.
      if (new galviVia.Status[2]
      {
        (galviVia.Status) 600,
        (galviVia.Status) 650
      }.Contains(MhXHwerFq07))
      {
        // ToList builds a new list, so reassigning the parameter leaves the caller's list
        // unfiltered. Only orders passing tMlHwY45pGY remain.
        bestellungen = bestellungen.Where(tMlHwY45pGY).ToList();
        // With no orders left, the user is not asked at all.
        if (bestellungen.Count != 0 && cylatroMessageBox.Show(
              "Möchten Sie die gebuchten Versanddaten an die Lieferscheinlistbox des Lieferanten übergeben?",
              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
        {
          var versandabschlussService = new VersandabschlussService();
          foreach (cylatroLieferantenbestellung item in bestellungen)
          {
            // Each order's own order number is passed with its delivery note, one service call per
            // order.
            versandabschlussService.SetzeVersandDropshipping(item.DropShippingLieferschein,
              ((galviVia) item).cEigeneBestellnummer);
          }
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LeererHandler()
    {
    }
  }
}
