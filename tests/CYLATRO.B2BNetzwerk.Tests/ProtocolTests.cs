/*
 * Checks small protocol types: how Newtonsoft reads task numbers into GetTaskResponse, how
 * DbLogItem appends or replaces messages, when ServiceResponse and DraderioGatewayResult count as
 * faulted, and how OutboundPosResult builds its error text from its code.
 */
using System;
using CYLATRO.Domain.Contracts.Services.Base;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using Newtonsoft.Json;
using NUnit.Framework;

namespace CYLATRO.B2BNetzwerk.Tests
{
    [TestFixture]
    public class ProtocolTests
    {
        /// <summary>
        /// Pins the numbers 1, 2, 5 and 11 received in JSON to these TaskType members, so the
        /// enum's numeric values must stay as they are.
        /// </summary>
        [TestCase(1, TaskType.NewFulfillmentSupplier)]
        [TestCase(2, TaskType.NewWarehouse)]
        [TestCase(5, TaskType.FulfillmentWorkOrder)]
        [TestCase(11, TaskType.MerchantStockAdjustment)]
        public void GetTaskResponse_TaskNumbersReadAsTheHandlersTaskTypes(int number, TaskType expected)
        {
            var json = "{\"Result\":0,\"MerchantTasks\":[{\"Id\":\"t1\",\"TaskType\":" + number + "}]}";

            var response = JsonConvert.DeserializeObject<GetTaskResponse>(json);

            Assert.That(response.MerchantTasks[0].TaskType, Is.EqualTo(expected));
            // Result 0 reads as Success.
            Assert.That(response.Result, Is.EqualTo(CallResult.Success));
            // The JSON carries no Proceed field, and the response still reports Proceed.
            Assert.That(response.Proceed, Is.EqualTo(CallProceed.Proceed));
        }

        [Test]
        public void DbLogItem_AddMessageAppendsLinesOrReplacesTheText()
        {
            var item = new DbLogItem(LogLevel.Notice, DbLogItem.MessageFromEnum.B2BAPI, Guid.NewGuid());

            item.AddMessage("eins");
            item.AddMessage("zwei");
            // Append is the default, and each added message goes on a new line.
            Assert.That(item.LogMessage, Is.EqualTo("eins" + Environment.NewLine + "zwei"));

            // With false the whole text is replaced.
            item.AddMessage("drei", false);
            Assert.That(item.LogMessage, Is.EqualTo("drei"));
        }

        [Test]
        public void ServiceResponse_IsFaultedByExceptionOrNonBlankMessage()
        {
            Assert.That(new ServiceResponse<int>(1).IsFaulted, Is.False);
            // A message that is only whitespace does not count as a fault.
            Assert.That(new ServiceResponse<int>(1, " ").IsFaulted, Is.False);
            Assert.That(new ServiceResponse<int>(1, "Fehler").IsFaulted, Is.True);
            // An exception makes the response faulted and supplies ErrorMessage.
            var failed = new ServiceResponse<int>(1, new InvalidOperationException("kaputt"));
            Assert.That(failed.IsFaulted, Is.True);
            Assert.That(failed.ErrorMessage, Is.EqualTo("kaputt"));
        }

        [Test]
        public void DraderioGatewayResult_IsFaultedByMessageAndBuildsTheExceptionFromIt()
        {
            Assert.That(new DraderioGatewayResult<int>(2).IsFaulted, Is.False);
            // A message alone makes the result faulted, and Exception is built from that message.
            var failed = new DraderioGatewayResult<int>(0, "keine Verbindung");
            Assert.That(failed.IsFaulted, Is.True);
            Assert.That(failed.Exception.Message, Is.EqualTo("keine Verbindung"));
        }

        [Test]
        public void OutboundPosResult_ErrorTextComesFromTheCodesDescription()
        {
            // With no error code set the message is empty.
            Assert.That(new OutboundPosResult().ErrorMessage, Is.Empty);
            var result = new OutboundPosResult { ErrorCode = OutboundPosResult.PosErrorCode.NotEnoughStock };
            // ErrorType is the code's enum name, while ErrorMessage is the code's description
            // text.
            Assert.That(result.ErrorType, Is.EqualTo("NotEnoughStock"));
            Assert.That(result.ErrorMessage, Is.EqualTo("There is not enough inventory for this product"));
        }
    }
}
