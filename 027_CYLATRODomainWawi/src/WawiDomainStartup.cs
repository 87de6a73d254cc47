namespace CYLATRO.Domain.Wawi
{
    using System.Resources;
    using CYLATRO.Domain.Contracts;
    using CYLATRO.Shared;

    public class WawiDomainStartup : IDomainLayerStartup
    {
        /// <summary>
        /// Intentionally empty; this domain layer needs no startup work.
        /// </summary>
        public void Bootup()
        {
        }
    }
}
