/*
 * Holds list-view rows in a dictionary that maps a zero-based row position to a cylatroObject. The
 * fill overloads either rebuild that dictionary, writing each object's position into its "rownum"
 * member, or merge rows in, taking the key from "rownum". add overwrites single slots, and
 * deleteDataRow closes a gap by shifting later rows down. Shifting and Count-based keys both rely
 * on keys running from 0 to Count minus one with no gaps.
 */
using prireTec;
using System.Collections.Generic;
using System.Data;

namespace talteNor.cylatroListViewEx
{
    class cylatroDataSetEx
    {
        private Dictionary<int, cylatroObject> dDataRow = new Dictionary<int, cylatroObject>();

        public cylatroDataSetEx()
        {

        }

        /// <summary>
        /// Number of stored rows; this equals the highest key plus one only while the keys have no
        /// gaps.
        /// </summary>
        public int Count
        {
            get
            {
                return this.dDataRow.Count;
            }
        }

        /// <summary>
        /// Returns the live dictionary, so changes a caller makes to it change this set's rows
        /// directly.
        /// </summary>
        public Dictionary<int, cylatroObject> getDataRowList()
        {
            return this.dDataRow;
        }

        public void fill(IEnumerable<cylatroObject> lObject)
        {
            // Starting from an empty dictionary drops earlier rows, so keys run 0, 1, 2 in
            // enumeration order.
            this.dDataRow = new Dictionary<int, cylatroObject>();
            int nCounter = 0;
            foreach (cylatroObject oObject in lObject)
            {
                // Writes the zero-based position into the caller's own objects, changing them in
                // place.
                oObject.addOrSetMember("rownum", nCounter.ToString(), SqlDbType.Int);
                if (!this.dDataRow.ContainsKey(nCounter))
                {
                    this.dDataRow.Add(nCounter, oObject);
                }
                else
                {
                    this.dDataRow[nCounter] = oObject;
                }
                nCounter++;
            }
        }

        public void fill<T>(cylatroObjectList<T> lObject, bool bNew = false, System.Type tCylatroObject = null) where T : cylatroObject, new()
        {
            if (tCylatroObject == null)
            {
                // Merge mode puts each row at key rownum minus one, so a row with rownum 3 lands
                // at key 2. It overwrites any row already there and leaves all other keys
                // untouched.
                if (!bNew)
                {
                    foreach (cylatroObject oObject in lObject)
                    {
                        if (!this.dDataRow.ContainsKey(oObject.getInt("rownum", false) - 1))
                        {
                            this.dDataRow.Add(oObject.getInt("rownum", false) - 1, oObject);
                        }
                        else
                        {
                            dDataRow[oObject.getInt("rownum", false) - 1] = oObject;
                        }
                    }
                }
                else
                {
                    this.dDataRow = new Dictionary<int, cylatroObject>();
                    // Rebuild mode writes position i into rownum and stores the row under key
                    // Count. Count equals i here because keys are added in order to an empty
                    // dictionary.
                    for (int i = 0; i < lObject.getCount(); i++)
                    {
                        T t = lObject[i];
                        t.addOrSetMember("rownum", i.ToString(), SqlDbType.Int);
                        if (!this.dDataRow.ContainsKey(i))
                        {
                            this.dDataRow.Add(this.dDataRow.Count, lObject.lObject[i]);
                        }
                        else
                        {
                            this.dDataRow[i] = lObject.lObject[i];
                        }
                    }
                }
            }
            else
            {
                if (!bNew)
                {
                    // Same merge as above, but the stored value is a new instance of
                    // tCylatroObject filled from the source row; the source object itself is not
                    // stored.
                    foreach (cylatroObject oObject in lObject)
                    {
                        // tCylatroObject must have a public parameterless constructor. Each
                        // source row is copied into a new instance of that type.
                        cylatroObject oObjectNew = (cylatroObject)tCylatroObject.GetConstructor(new System.Type[0]).Invoke(new object[0]);
                        oObjectNew.fillFromCylatroObject(oObject);
                        if (!this.dDataRow.ContainsKey(oObjectNew.getInt("rownum", false) - 1))
                        {
                            this.dDataRow.Add(oObject.getInt("rownum", false) - 1, oObjectNew);
                        }
                        else
                        {
                            dDataRow[oObject.getInt("rownum", false) - 1] = oObjectNew;
                        }
                    }
                }
                else
                {
                    this.dDataRow = new Dictionary<int, cylatroObject>();
                    for (int i = 0; i < lObject.getCount(); i++)
                    {
                        T t = lObject[i];
                        // rownum is set on the source row before copying, so the copy carries the
                        // new position.
                        t.addOrSetMember("rownum", i.ToString(), SqlDbType.Int);
                        cylatroObject oObject = (cylatroObject)tCylatroObject.GetConstructor(new System.Type[0]).Invoke(new object[0]);
                        oObject.fillFromCylatroObject(lObject[i]);
                        if (!this.dDataRow.ContainsKey(i))
                        {
                            this.dDataRow.Add(this.dDataRow.Count, oObject);
                        }
                        else
                        {
                            this.dDataRow[i] = oObject;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets one slot without shifting the others; an index beyond Count leaves a gap that
        /// deleteDataRow's shifting does not expect.
        /// </summary>
        public void add(int nIndex, cylatroObject oObject)
        {
            if (!this.dDataRow.ContainsKey(nIndex))
            {
                this.dDataRow.Add(nIndex, oObject);
            }
            else
            {
                this.dDataRow[nIndex] = oObject;
            }
        }

        public void clearDataRows()
        {
            this.dDataRow.Clear();
        }

        public void deleteDataRow(int nRowNum)
        {
            // An index at or beyond Count changes nothing.
            if (nRowNum >= dDataRow.Count)
            {
                return;
            }
            // Each later row moves down one key, then the last key is removed. With Count 4 and
            // nRowNum 1, keys 1 and 2 take rows 2 and 3 and key 3 is dropped. The moved rows'
            // rownum members are not renumbered.
            for (int i = nRowNum; i < dDataRow.Count - 1; i++)
            {
                dDataRow[i] = dDataRow[i + 1];
            }
            this.dDataRow.Remove(dDataRow.Count - 1);
        }
    }
}
