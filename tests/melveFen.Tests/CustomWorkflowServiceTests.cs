/*
 * Registers a factory for a made-up object type and attaches a handler to the static event
 * receiver. It then checks that running a custom workflow raises the event once per given key, in
 * list order, duplicates included. The handler is removed in finally, so later tests do not write
 * into this list.
 */
using System.Collections.Generic;
using cyteVo;
using melveFen.Workflows.Core;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using melveFen.Workflows.Services;
using NUnit.Framework;

namespace melveFen.Tests
{
    [TestFixture]
    public class CustomWorkflowServiceTests
    {
        private class Objekt : IDispatchableObjekt
        {
            public int Pk;
            public int BrowsePK => Pk;
        }

        [Test]
        public void ExecuteCustomWorkflow_RaisesTheEventOnEachObjectInOrder()
        {
            const int nObjektArt = 9101;
            evneRelObjektList.Instance.Register((WorkflowObjectId)nObjektArt, nPk => new Objekt { Pk = nPk });
            var lErhalten = new List<string>();
            System.Action<object, int, NotifyArguments> fEmpfaenger = (o, nEreignis, eArg) => lErhalten.Add(((Objekt)o).Pk + ":" + nEreignis);
            cyteVo.cyteVo.Receiver += fEmpfaenger;
            try
            {
                // Key 7 is passed twice and expected twice, so the service does not merge
                // duplicate keys.
                new CustomWorkflowService(nObjektArt).ExecuteCustomWorkflow(77, new List<int> { 12, 7, 7 });
            }
            finally
            {
                cyteVo.cyteVo.Receiver -= fEmpfaenger;
            }

            Assert.That(lErhalten, Is.EqualTo(new[] { "12:77", "7:77", "7:77" }));
        }
    }
}
