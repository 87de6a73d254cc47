using System;
using CYLATRO.Ausgabe.Elemente;
using evrilix.Reporting.Repository;
using JalteVan.LL;

namespace CYLATRO.Ausgabe.Engines
{
    /// <summary>
    /// The engine of the templates taken over from an older program: their projects name variables of the older data,
    /// which the engine adds before the designer opens.
    /// </summary>
    public class ListLabelProcessEngineOld : ListLabelProcessEngine
    {
        public ListLabelProcessEngineOld(IRepository repository, IAusgabeElement ausgabeElement, Guid vorlageId)
            : base(repository, ausgabeElement, vorlageId)
        {
        }

        protected override void Configure(ListLabelEngine engine)
        {
            engine.FixMissingVariables = true;
        }
    }
}
