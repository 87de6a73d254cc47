/*
 * Keeps the last loaded collective accounts and raises CurrentSammelkontenVerwaltungChanged after
 * each LoadSammelkonten, on which the controller rebuilds its list rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Steuer;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Domain
{
    public class SammelkontenVerwaltungModel
    {
        private readonly ISammelkontenVerwaltungService _service;

        public SammelkontenVerwaltungModel(ISammelkontenVerwaltungService service)
        {
            _service = service;
        }

        public event EventHandler CurrentSammelkontenVerwaltungChanged;

        /// <summary>
        /// Empty until the first load, so a list built before then shows no rows rather than
        /// failing on null.
        /// </summary>
        public IReadOnlyList<SteuerSammelkontenVerwaltungDto> CurrentSammelkontenVerwaltung { get; private set; } = new SteuerSammelkontenVerwaltungDto[0];

        public void LoadSammelkonten()
        {
            CurrentSammelkontenVerwaltung = _service.GetAvailableSammelkonten().ToList();
            CurrentSammelkontenVerwaltungChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
