/*
 * Describes one summary cell that works in one of two modes. In database mode it holds an inner
 * and an outer select. In object-list mode it computes Count, CountBigger, CountSmaler or Sum over
 * one member of each object in a list. setObjectListMode stores the member, operation and
 * threshold that GetSummaryValue later reads, and the Round settings are applied to that result.
 * Nothing clears either mode flag, so both can be on at once.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using prireTec;
using System.Windows.Forms.DataVisualization.Charting;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Describes one summary cell. It works either from SQL selects or from a member of an object
    /// list.
    /// </summary>
    public class cylatroListViewExSummary
    {
        private int nSummaryID = 0;
        private string cAnzeigeText = "";
        private bool bObjectListMode = false;
        private bool bDataBaseMode = false;
        private string cSQLInnerSelect = "";
        private string cSQLOuterSelect = "";
        private bool bStdVisible = true;
        private bool bAggregation = true;
        private string cMember = "";
        /// <summary>
        /// Holds the enum's default value until setObjectListMode assigns it, and GetSummaryValue
        /// switches on it.
        /// </summary>
        private cylatroListViewExObjectListOperaton Operation;
        private double OperationValue;
        private bool bRound = false;
        private int nRoundStellen = 0;

        public bool Round
        {
            set { bRound = value; }
            get { return bRound; }
        }
        /// <summary>
        /// The rounding check needs a value above zero, so 0 or a negative number of places turns
        /// rounding off even when Round is true.
        /// </summary>
        public int RoundStellen
        {
            set { nRoundStellen = value; }
            get { return nRoundStellen; }
        }

        /// <summary>
        /// Has no setter; it is turned on only by the select setters or setHandler-style
        /// setSQLHandler, and is never turned back off.
        /// </summary>
        public bool DataBaseMode
        {
            get { return bDataBaseMode;  }
        }

        /// <summary>
        /// Turned on only by setObjectListMode and never reset, even when selects are set later.
        /// </summary>
        public bool ObjectListMode
        {
            get { return bObjectListMode; }
        }

        public string AnzeigeText
        {
            set { cAnzeigeText = value; }
            get { return cAnzeigeText; }
        }

        /// <summary>
        /// DataBaseMode turns on once both selects are non-empty; clearing either select later does
        /// not turn it off.
        /// </summary>
        public string SQLInnerSelect
        {
            set
            {
                cSQLInnerSelect = value;
                if (!string.IsNullOrEmpty(cSQLInnerSelect) && !string.IsNullOrEmpty(cSQLOuterSelect))
                    bDataBaseMode = true;
            }
            get { return cSQLInnerSelect; }
        }

        /// <summary>
        /// Either select can be assigned first. For example, inner "x" with an empty outer keeps
        /// the mode off, and setting outer to "y" afterwards turns it on.
        /// </summary>
        public string SQLOuterSelect
        {
            set
            {
                cSQLOuterSelect = value;
                if (!string.IsNullOrEmpty(cSQLInnerSelect) && !string.IsNullOrEmpty(cSQLOuterSelect))
                    bDataBaseMode = true;
            }
            get { return cSQLOuterSelect; }
        }

        public int SummaryID
        {
            set { nSummaryID = value; }
            get { return nSummaryID; }
        }

        public bool StdVisible
        {
            set { bStdVisible = value; }
            get { return bStdVisible; }
        }

        public bool Aggregation
        {
            set { bAggregation = value; }
            get { return bAggregation; }
        }

        public string Member
        {
            set { cMember = value; }
            get { return cMember; }
        }

        /// <summary>
        /// Both mode flags start false after construction.
        /// </summary>
        public cylatroListViewExSummary(int nSummaryID, string cAnzeigeText, bool bStdVisible = true, bool bAggregation = true)
        {
            this.AnzeigeText = cAnzeigeText;
            this.StdVisible = bStdVisible;
            this.Aggregation = bAggregation;
            this.SummaryID = nSummaryID;
        }

        /// <summary>
        /// Sets DataBaseMode even when both selects are empty.
        /// </summary>
        public void setSQLHandler(string cSQLInnerSelect, string cSQLOuterSelect)
        {
            // Goes through the properties, so the setters' mode check runs before the flag is
            // forced on.
            this.SQLInnerSelect         = cSQLInnerSelect;
            this.SQLOuterSelect         = cSQLOuterSelect;
            this.bDataBaseMode          = true;
        }

        /// <summary>
        /// dOperationValue is the threshold for CountBigger and CountSmaler; Count and Sum ignore
        /// it.
        /// </summary>
        public void setObjectListMode(string cMember, cylatroListViewExObjectListOperaton eOperation, double dOperationValue = 0)
        {
            this.Member = cMember;
            Operation   = eOperation;
            OperationValue = dOperationValue;
            bObjectListMode = true;
        }

        /// <summary>
        /// Converts the typed list with getObjectList and delegates, so operations and rounding
        /// match the other overload.
        /// </summary>
        public double GetSummaryValue<T>(cylatroObjectList<T> lObject) where T : cylatroObject, new()
        {
            return GetSummaryValue(lObject.getObjectList());
        }

        /// <summary>
        /// An empty list gives 0. Comparisons are strict, so with threshold 5, a member value of 5
        /// counts for neither CountBigger nor CountSmaler.
        /// </summary>
        public double GetSummaryValue(List<cylatroObject> lObject) 
        {
            double nSummaryValue = 0;
            // A null list throws here, because foreach needs an enumerable.
            foreach (cylatroObject oObject in lObject)
            {
                // An Operation value outside these four cases adds nothing, so the result stays 0
                // before rounding.
                switch (Operation)
                {
                    // Count never reads the member, so three objects give 3.
                    case cylatroListViewExObjectListOperaton.Count:
                        nSummaryValue++;
                        break;
                    case cylatroListViewExObjectListOperaton.CountBigger:
                        if (oObject.getDouble(cMember, false) > OperationValue)
                            nSummaryValue++;
                        break;
                    case cylatroListViewExObjectListOperaton.CountSmaler:
                        if (oObject.getDouble(cMember, false) < OperationValue)
                            nSummaryValue++;
                        break;
                    case cylatroListViewExObjectListOperaton.Sum:
                        // Each object's member value is added, for example 1.5, 2 and -0.5 give 3.
                        nSummaryValue += oObject.getDouble(cMember, false);
                        break;
                }

            }
            // Rounding applies only when Round is on and RoundStellen > 0; midpoints go away from
            // zero, so 2.345 with 2 places gives 2.35.
            if ((bRound) && nRoundStellen > 0)
                nSummaryValue = Math.Round(nSummaryValue, nRoundStellen, MidpointRounding.AwayFromZero);
            return nSummaryValue;
        }

    }
}
