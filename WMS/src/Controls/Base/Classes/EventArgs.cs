/*
 * Defines event argument types: one carries a flag fixed at construction and exposed read-only
 * through Initial, the other carries no data.
 */
using System;
using WMS.Core.Hilfsklassen;


namespace WMS.Controls.Base.Classes
{
    #region EventArgs

    public class myEventArg : EventArgs
    {
        private bool bInitial;
        public bool Initial => bInitial;

        public myEventArg(bool bInitial)
        {
            this.bInitial = bInitial;
        }
    }

    public class BeginLoadingData : EventArgs
    {
        public BeginLoadingData()
        {
        }
    }

    #endregion
}
