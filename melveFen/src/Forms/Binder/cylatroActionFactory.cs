/*
 * Creates cylatroAction<T> instances, each built around a predicate over the list of selected
 * items that decides when the action applies. Add and Delete reuse the generic count-based
 * factories. MoveUp and MoveDown instead read the owning binder's SelectedIndex. They do this
 * through cylatroListViewExBinder<T>.SelectedItemsCollection, so they depend on being handed that
 * collection type.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using melveFen.Forms.Binder;

namespace talteNor.Actions
{
    public static class cylatroActionFactory
    {
        /// <summary>
        /// Add goes through ForAnyArguments, so it is built with null instead of a predicate.
        /// </summary>
        public static cylatroAction<T> Add<T>()
        {
            return ForAnyArguments<T>();
        }

        /// <summary>
        /// Delete requires a non-empty selection via HasAtLeastOneArgument.
        /// </summary>
        public static cylatroAction<T> Delete<T>()
        {
            return ForAtLeastOneArgument<T>();
        }

        /// <summary>
        /// MoveUp applies only when the selected index is above 0; for example, index 0 (the first
        /// row) gives false.
        /// </summary>
        public static cylatroAction<T> MoveUp<T>()
        {
            return new cylatroAction<T>(IsFirstItemSelected);
        }

        public static cylatroAction<T> MoveDown<T>()
        {
            return new cylatroAction<T>(IsLastItemSelected);
        }

        public static cylatroAction<T> ForSingleArgument<T>()
        {
            return new cylatroAction<T>(HasSingleArgument);
        }

        public static cylatroAction<T> ForAnyArguments<T>()
        {
            return new cylatroAction<T>(null);
        }

        public static cylatroAction<T> ForTwoArguments<T>()
        {
            return new cylatroAction<T>(HasTwoArguments);
        }

        public static cylatroAction<T> ForAtLeastOneArgument<T>()
        {
            return new cylatroAction<T>(HasAtLeastOneArgument);
        }




        private static bool IsFirstItemSelected<T>(IList<T> selectedItems)
        {
            // Only works with the binder's own SelectedItemsCollection; with any other list fac is
            // null and the action is reported as not enabled.
            var fac = selectedItems as cylatroListViewExBinder<T>.SelectedItemsCollection;
            // Debug.Assert only fires in DEBUG builds; in release builds the null checks in the
            // return statement alone decide the result.
            Debug.Assert(fac != null, "selectedItems ist keine SelectedItemsCollection");
            Debug.Assert(fac == null || fac.Binder != null, "SelectedItemsCollection hat keinen Binder");

            return fac != null && fac.Binder.SelectedIndex > 0;
        }

        /// <summary>
        /// Despite its name, this returns true when the selection is not on the last row. With
        /// DataSource.Count 5, index 3 gives 3 &lt; 4, which is true; index 4 gives false, and
        /// index -1 (no selection) gives false.
        /// </summary>
        private static bool IsLastItemSelected<T>(IList<T> selectedItems)
        {
            var fac = selectedItems as cylatroListViewExBinder<T>.SelectedItemsCollection;
            Debug.Assert(fac != null, "selectedItems ist keine SelectedItemsCollection");
            Debug.Assert(fac == null || fac.Binder != null, "SelectedItemsCollection hat keinen Binder");

            return fac != null && fac.Binder.SelectedIndex >= 0 &&
                   fac.Binder.SelectedIndex < (fac.Binder.DataSource.Count - 1);
        }

        private static bool HasSingleArgument<T>(IList<T> selectedItems)
        {
            return selectedItems.Count == 1;
        }

        /// <summary>
        /// This checks for exactly two items, so three selected items also give false.
        /// </summary>
        private static bool HasTwoArguments<T>(IList<T> selectedItems)
        {
            return selectedItems.Count == 2;
        }

        /// <summary>
        /// An empty selection gives false.
        /// </summary>
        private static bool HasAtLeastOneArgument<T>(IList<T> selectedItems)
        {
            return selectedItems.Any();
        }
    }
}
