/*
 * Generic base user control that routes its typed DataSource through GetDataSource and
 * SetDataSource, signals subclasses after each set, and can walk its whole control tree.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Shared.Extensions;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Forms.Binder
{
    public class UserControlBase<TControl, TData> :
        cylatroUserControl,
        IUserControl<TControl, TData>
        where TControl : Control
        where TData : class, INotifyPropertyChanged
    {
        [Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public TData DataSource
        {
            get => this.GetDataSource();
            set
            {
                this.SetDataSource( value );
                // Runs after SetDataSource, so overrides see the new source.
                OnDataSourceChanged();
            }
        }

        protected virtual void OnDataSourceChanged()
        {
        }

        protected IEnumerable<Control> GetAllControls()
        {
            return GetAllControls( this );

            static IEnumerable<Control> GetAllControls( Control control )
            {
                // Depth-first: each control's Yield output precedes the controls beneath it,
                // recursing through every nested Controls collection.
                return control.Yield().Concat( control.Controls.Cast<Control>().SelectMany( GetAllControls ) );
            }
        }
    }
}
