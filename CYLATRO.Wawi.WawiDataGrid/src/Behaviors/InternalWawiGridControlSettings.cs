/*
 * Provides four boolean attached properties that switch behaviors on a GridControl: column chooser
 * binding, cell copying, column generation and the reduced column menu. Each registered name is
 * the field name minus its eight-character "Property" suffix, e.g. "UseColumnChooser". Every
 * change callback casts the target to GridControl. If the cast succeeds, it removes all behaviors
 * of the matching type from the element's Interaction behaviors collection and adds one fresh
 * instance when the new value is true. After each change the grid therefore holds one instance of
 * that type for true and none for false. On non-GridControl targets the value is stored but has no
 * effect.
 */
using System.Linq;
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using CYLATRO.Wawi.Mvvm.DataList.GridControl.Behaviors;

namespace CYLATRO.Wawi.WawiDataGrid.Behaviors
{
    /// <summary>
    /// Defines the <see cref="InternalWawiGridControlSettings" />
    /// </summary>
    public class InternalWawiGridControlSettings
    {
        /// <summary>
        /// Defines the UseColumnChooserProperty
        /// </summary>
        public static readonly DependencyProperty UseColumnChooserProperty = DependencyProperty.RegisterAttached(
            nameof(UseColumnChooserProperty).Substring(0, nameof(UseColumnChooserProperty).Length - 8),
            typeof(bool),
            typeof(InternalWawiGridControlSettings),
            new PropertyMetadata(false, OnColumnChooserChanged));

        /// <summary>
        /// Defines the UseCopyCellBehaviorProperty
        /// </summary>
        public static readonly DependencyProperty UseCopyCellBehaviorProperty = DependencyProperty.RegisterAttached(
            nameof(UseCopyCellBehaviorProperty).Substring(0, nameof(UseCopyCellBehaviorProperty).Length - 8),
            typeof(bool),
            typeof(InternalWawiGridControlSettings),
            new PropertyMetadata(false, OnUseCopyCellBehaviorChanged));

        /// <summary>
        /// Defines the AutoGenerateColumnsProperty
        /// </summary>
        public static readonly DependencyProperty AutoGenerateColumnsProperty = DependencyProperty.RegisterAttached(
            nameof(AutoGenerateColumnsProperty).Substring(0, nameof(AutoGenerateColumnsProperty).Length - 8),
            typeof(bool),
            typeof(InternalWawiGridControlSettings),
            new PropertyMetadata(false, OnUseAutoGenerateColumnsChanged));

        /// <summary>
        /// Defines the UseReducedColumnMenuProperty
        /// </summary>
        public static readonly DependencyProperty UseReducedColumnMenuProperty = DependencyProperty.RegisterAttached(
            nameof(UseReducedColumnMenuProperty).Substring(0, nameof(UseReducedColumnMenuProperty).Length - 8),
            typeof(bool),
            typeof(InternalWawiGridControlSettings),
            new PropertyMetadata(false, OnUseReducedColumnMenuChanged));

        /// <summary>
        /// Sets the UseReducedColumnMenu
        /// </summary>
        /// <param name="element">The <see cref="DependencyObject"/></param>
        /// <param name="value">The <see cref="bool"/></param>
        public static void SetUseReducedColumnMenu(DependencyObject element, bool value) => element.SetValue(UseReducedColumnMenuProperty,  value);

        /// <summary>
        /// Gets the UseReducedColumnMenu
        /// </summary>
        /// <param name="element">The <see cref="DependencyObject"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public static bool GetUseReducedColumnMenu(DependencyObject element) => (bool)element.GetValue(UseReducedColumnMenuProperty);

        /// <summary>
        /// Sets the UseColumnChooser
        /// </summary>
        /// <param name="element">The <see cref="DependencyObject"/></param>
        /// <param name="value">The <see cref="bool"/></param>
        public static void SetUseColumnChooser(DependencyObject element, bool value) => element.SetValue(UseColumnChooserProperty,  value);

        /// <summary>
        /// Gets the UseColumnChooser
        /// </summary>
        /// <param name="element">The <see cref="DependencyObject"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public static bool GetUseColumnChooser(DependencyObject element) => (bool)element.GetValue(UseColumnChooserProperty);

        /// <summary>
        /// Sets the UseCopyCellBehavior
        /// </summary>
        /// <param name="element">The <see cref="DependencyObject"/></param>
        /// <param name="value">The <see cref="bool"/></param>
        public static void SetUseCopyCellBehavior(DependencyObject element, bool value) => element.SetValue(UseCopyCellBehaviorProperty,  value);

        /// <summary>
        /// Gets the UseCopyCellBehavior
        /// </summary>
        /// <param name="element">The <see cref="DependencyObject"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public static bool GetUseCopyCellBehavior(DependencyObject element) => (bool)element.GetValue(UseCopyCellBehaviorProperty);

        /// <summary>
        /// Sets the AutoGenerateColumns
        /// </summary>
        /// <param name="element">The <see cref="DataControlBase"/></param>
        /// <param name="value">The <see cref="bool"/></param>
        public static void SetAutoGenerateColumns(DataControlBase element, bool value) => element.SetValue(AutoGenerateColumnsProperty,  value);

        /// <summary>
        /// Gets the AutoGenerateColumns
        /// </summary>
        /// <param name="element">The <see cref="DataControlBase"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public static bool GetAutoGenerateColumns(DataControlBase element) => (bool)element.GetValue(AutoGenerateColumnsProperty);

        /// <summary>
        /// The callback runs only when the value actually changes. Here e is the element the
        /// property was set on, and o carries the old and new values.
        /// </summary>
        private static void OnUseReducedColumnMenuChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var gridControl = e as GridControl;
            if (gridControl != null)
            {
                // Because gridControl is typed GridControl, overload resolution picks the private
                // GridControl overload below, not the public DependencyObject setter. The public
                // setter would write the property again instead of updating behaviors.
                SetUseReducedColumnMenu(gridControl, (bool)o.NewValue);
            }
        }

        private static void SetUseReducedColumnMenu(GridControl e, bool o)
        {
            var behaviors = Interaction.GetBehaviors(e);
            // ToList takes a snapshot of the matches, so removing items inside the loop does not
            // change the sequence being enumerated.
            foreach (GridControlReducedColumnMenuBehavior behaviorBase in behaviors.OfType<GridControlReducedColumnMenuBehavior>().ToList())
            {
                behaviors.Remove(behaviorBase);
            }

            // For false nothing is added, so the grid is left without this behavior.
            if (o)
            {
                // Adding the new instance to the collection attaches it to this grid.
                behaviors.Add(new GridControlReducedColumnMenuBehavior());
            }
        }

        /// <summary>
        /// Runs on change of UseColumnChooser and ignores elements that are not a GridControl.
        /// </summary>
        private static void OnColumnChooserChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var gridControl = e as GridControl;
            if (gridControl != null)
            {
                // Resolves to the private GridControl overload, as in the reduced menu callback.
                SetColumnChooser(gridControl, (bool)o.NewValue);
            }
        }

        private static void SetColumnChooser(GridControl e, bool o)
        {
            var behaviors = Interaction.GetBehaviors(e);
            // Every GridControlColumnChooserBindingBehavior is removed first, so switching to true
            // cannot leave duplicates.
            foreach (GridControlColumnChooserBindingBehavior behaviorBase in behaviors.OfType<GridControlColumnChooserBindingBehavior>().ToList())
            {
                behaviors.Remove(behaviorBase);
            }

            if (o)
            {
                // Added only for true; false leaves the grid with no column chooser binding
                // behavior.
                behaviors.Add(new GridControlColumnChooserBindingBehavior());
            }
        }

        /// <summary>
        /// Runs on change of UseCopyCellBehavior; non-GridControl targets keep the value without
        /// any behavior being added.
        /// </summary>
        private static void OnUseCopyCellBehaviorChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var gridControl = e as GridControl;
            if (gridControl != null)
            {
                SetUseCopyCellBehavior(gridControl, (bool)o.NewValue);
            }
        }

        private static void SetUseCopyCellBehavior(GridControl e, bool o)
        {
            var behaviors = Interaction.GetBehaviors(e);

            // Removes all existing copy cell behaviors through a snapshot list before the new
            // value is applied.
            foreach (GridControlCopyCellBehavior behaviorBase in behaviors.OfType<GridControlCopyCellBehavior>().ToList())
            {
                behaviors.Remove(behaviorBase);
            }

            if (o)
            {
                // One new copy cell behavior is attached when enabled.
                behaviors.Add(new GridControlCopyCellBehavior());
            }
        }

        /// <summary>
        /// The public accessors accept any DataControlBase, but this callback acts only on a
        /// GridControl; other DataControlBase subclasses just store the value.
        /// </summary>
        private static void OnUseAutoGenerateColumnsChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var gridControl = e as GridControl;
            if (gridControl != null)
            {
                SetUseAutoGenerateColumns(gridControl, (bool)o.NewValue);
            }
        }

        private static void SetUseAutoGenerateColumns(GridControl e, bool o)
        {
            var behaviors = Interaction.GetBehaviors(e);
            // The matches are copied into a list before removal, for the same enumeration reason
            // as the other setters.
            var gridAutoGenerateColumnsBehaviors = behaviors.OfType<GridControlColumnGenerationBehavior>().ToList();

            foreach (GridControlColumnGenerationBehavior autoGenerateColumnsBehavior in gridAutoGenerateColumnsBehaviors)
            {
                behaviors.Remove(autoGenerateColumnsBehavior);
            }

            if (o)
            {
                // A new column generation behavior is attached only for true.
                behaviors.Add(new GridControlColumnGenerationBehavior());
            }
        }
    }
}
