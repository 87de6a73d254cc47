using System;

namespace WMS.Controls
{
    /// <summary>
    /// Event args of a modal dialog that closed: the dialog and what the user entered in it.
    /// </summary>
    public class cylatroClosed : EventArgs
    {
        public ModalUserControl Dialog { get; }

        public string Eingabe { get; }

        public DateTime Datum { get; }

        public double Zahl { get; }

        public cylatroClosed(ModalUserControl oDialog, string cEingabe, DateTime dtDatum, double fZahl)
        {
            Dialog = oDialog;
            Eingabe = cEingabe;
            Datum = dtDatum;
            Zahl = fZahl;
        }
    }
}
