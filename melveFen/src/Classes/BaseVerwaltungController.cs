/*
 * A generic dialog controller whose data source is a brireRix<T>, either passed in or filled with
 * every row of T's table. Derived controllers can attach OnDefaultAdd and OnDefaultDelete to
 * actions. New items go through AddNew, which appends one factory-built item, or AddNewIndexed,
 * which retries with rising indexes until the data source accepts one.
 */
using talteNor.Actions;
using prireTec;
using prireTec.Collections;
using System;

namespace melveFen.Classes
{
    public class BaseVerwaltungController<T> 
        : DialogController<brireRix<T>> where T : cylatroObject, new()
    {
        protected BaseVerwaltungController(brireRix<T> dataSource) : base(dataSource)
        { }

        /// <summary>
        /// Loads every record of T's table; a T without a table (one that holds the dialog's data itself) leaves the
        /// list empty.
        /// </summary>
        protected BaseVerwaltungController() : this(LadeAlle())
        { }

        private static brireRix<T> LadeAlle()
        {
            var lAlle = new cylatroObjectList<T>();
            string cTabelle = new T().Tabelle;
            if (string.IsNullOrEmpty(cTabelle))
                return new brireRix<T>();
            lAlle.fillListFromDB("SELECT * FROM " + cTabelle, true);
            return new brireRix<T>(lAlle.lObject);
        }

        protected void OnDefaultDelete(object sender, cylatroActionRunEventArgs<T> args)
        {
            // Refresh of the bound view is suspended for the bulk removal and resumed after it;
            // without a collection, items are removed with no suspension.
            if (args.SelectedItemsCollection != null)
                args.SelectedItemsCollection.Binder.SuspendRefresh();
            DataSource.RemoveAll(args.SelectedItems);
            if (args.SelectedItemsCollection != null)
                args.SelectedItemsCollection.Binder.ResumeRefresh();

        }
        protected void OnDefaultAdd(object sender, cylatroActionRunEventArgs<T> args)
        {
            AddNew(() => new T());
        }

        protected void AddNew(Func<T> oFactory)
        {
            DataSource.Add(oFactory());
        }
        protected void AddNewIndexed(Func<int,T> oFactory)
        {
            // Starting at 0, the index rises by one each time Add throws ConstraintException, e.g.
            // if indexes 0 and 1 collide, the item built with 2 is added; any other exception
            // propagates.
            int nCounter = 0;
            while(true)
            {
                try
                {
                    DataSource.Add(oFactory(nCounter));
                }
                catch (System.Data.ConstraintException)
                {
                    nCounter++;
                    continue;
                }
                break;
            }
        }

    }
}
