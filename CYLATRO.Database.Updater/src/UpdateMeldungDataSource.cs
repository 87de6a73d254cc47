/*
 * Wraps a sequence of update message DTOs in a BindingList of MandantUpdateMeldung objects for
 * data binding, and exposes the SkipMeldungsframework option as IsDebug, read once when the object
 * is built.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Database.Update.Abstraction.Models;
using prireTec.classes;

namespace CYLATRO.Database.Updater
{
    public class UpdateMeldungDataSource
    {
        public UpdateMeldungDataSource(IEnumerable<MandantUpdateMeldungDto> torsatornMeldungen)
        {
            // Each DTO becomes one MandantUpdateMeldung, in input order; an empty sequence gives
            // an empty list.
            MandantUpdateMeldungen = new BindingList<MandantUpdateMeldung>(
                torsatornMeldungen
                    .Select(x =>
                    {
                        return new MandantUpdateMeldung(x);
                    })
                    .ToList());
            IsDebug = GlobalOptions.SkipMeldungsframework;
        }

        public bool IsDebug { get; private set; }

        public BindingList<MandantUpdateMeldung> MandantUpdateMeldungen { get; }
    }
}
