using System;

namespace WMS.Controls
{
    /// <summary>
    /// Event Args des cylatroLagerplatz
    /// </summary>
    public class cylatroLagerplatzClosed : EventArgs
    {
        /// <summary>
        /// Set once in the constructor; there are no setters, so handlers receive fixed values.
        /// </summary>
        private string cWarenlagerPlatz;
        /// <summary>
        /// Name des Platzes wo der Artikel hin bewegt wird
        /// </summary>
        public string Value
        {
            get { return cWarenlagerPlatz; }
        }

        private int kWarenlagerPlatz;
        /// <summary>
        /// kWarenLagerPlatz PrimaryKey des Platzes wo der Artikel hin bewegt wird
        /// </summary>
        public int ValuePK
        {
            get { return kWarenlagerPlatz; }
        }

        /// <summary>
        /// Constructor des Event Args
        /// </summary>
        /// <param name="cWarenlagerPlatz"></param>
        /// <param name="kWarenlagerPlatz"></param>
        public cylatroLagerplatzClosed(string cWarenlagerPlatz, int kWarenlagerPlatz)
        {
            this.cWarenlagerPlatz = cWarenlagerPlatz;
            this.kWarenlagerPlatz = kWarenlagerPlatz;
        }
    }
}
