/*
 * Supplies the position rows of one selected reminder. Setting RueckstandserinnerungBase stores it
 * in the filter and raises DataChanged so a bound list can reload. GetData then queries the
 * repository with that filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Rueckstandserinnerungsliste;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;

namespace melveFen.Forms.Beschaffungsverwaltung.Rückstandserinnerungen.Models;

public class RückstandserinnerungspositionDataSource : IListViewDataSource<RückstandserinnerungspositionViewModel>
{
       private readonly RueckstandserinnerungspositionFilter _positionsfilter = new RueckstandserinnerungspositionFilter();  
       private readonly RueckstandserinnerungspositionRepository _positionsrepository = new RueckstandserinnerungspositionRepository();

       public RueckstandserinnerungBase RueckstandserinnerungBase
       {
           get => _positionsfilter.RueckstandserinnerungBase;
           set
           {
               // Assigning the same value again returns early, so no DataChanged event is raised
               // and no reload is triggered.
               if (_positionsfilter.RueckstandserinnerungBase == value)
               {
                   return;
               }

               _positionsfilter.RueckstandserinnerungBase = value;
               RaiseDataChanged();
           }
       }

       private void OnDataChanged(EventArgs args)
       {
           DataChanged?.Invoke(this, args);
       }

       private void RaiseDataChanged()
       {
           this.OnDataChanged(EventArgs.Empty);
       }

       public IEnumerable<RückstandserinnerungspositionViewModel> GetData()
       {
           // When the filter is not valid, no repository query runs and an empty sequence is
           // returned.
           if (!_positionsfilter.IsValid)
           {
               return Enumerable.Empty<RückstandserinnerungspositionViewModel>();
           }

           // Each GetData call queries the repository again, and the view models are built lazily
           // during enumeration.
           return _positionsrepository.FindAll(_positionsfilter).Select(item =>
           {
               return new RückstandserinnerungspositionViewModel(item);
           });
       }

       public int GetCount()
       {
           // The value -1 is returned regardless of the filter or the data.
           return -1;
       }

       public event EventHandler<EventArgs> DataChanged;
   }
