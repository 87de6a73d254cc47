/*
 * Each test builds substituted sync steps of one type and gives them, with shop 7, to
 * OnlineshopAbgleichDetailViewModel. It then reads the row's per-direction text in the form
 * "(processed/total)".
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Sync.Core.Services;
using melveFen.Forms.OnlineshopAbgleich;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The shop sync dialog's step rows (Forms/OnlineshopAbgleich): one row per kind of step, its counts summed per direction.
    /// </summary>
    [TestFixture]
    public class OnlineshopAbgleichTests
    {
        [Test]
        public void StepRow_SumsItsStepsPerDirection_AndLeavesDirectionsNoStepWorksInEmpty()
        {
            // The sent column adds both steps: processed 2 + 1 = 3 and total 5 + 1 = 6, giving
            // "(3/6)". Geloescht stays empty because no step has a delete mode.
            var empfangenUndGesendet = Step(SyncStepMode.EMPFANGEN | SyncStepMode.GESENDET, new SyncStepInformation { ProcessedReceiveItems = 3, TotalSendItems = 5, ProcessedSendItems = 2 });
            var gesendet = Step(SyncStepMode.GESENDET, new SyncStepInformation { TotalSendItems = 1, ProcessedSendItems = 1 });

            var row = new OnlineshopAbgleichDetailViewModel(new List<ISyncStep> { empfangenUndGesendet, gesendet }, 7);

            // A step working in two directions counts in both; the sent column sums every step that sends.
            Assert.AreEqual("(3/3)", row.Empfangen);
            Assert.AreEqual("(3/6)", row.Gesendet);
            Assert.AreEqual(string.Empty, row.Geloescht);
            Assert.AreEqual(7, row.ShopId);
        }

        [Test]
        public void StepRow_SumsEveryStepOfADirection_WhenTheStepWorkingInTwoDirectionsComesLast()
        {
            // The same steps in reverse order must give the same sum, so the result does not
            // depend on where the two-direction step stands.
            var gesendet = Step(SyncStepMode.GESENDET, new SyncStepInformation { TotalSendItems = 1, ProcessedSendItems = 1 });
            var empfangenUndGesendet = Step(SyncStepMode.EMPFANGEN | SyncStepMode.GESENDET, new SyncStepInformation { ProcessedReceiveItems = 3, TotalSendItems = 5, ProcessedSendItems = 2 });

            var row = new OnlineshopAbgleichDetailViewModel(new List<ISyncStep> { gesendet, empfangenUndGesendet }, 7);

            Assert.AreEqual("(3/6)", row.Gesendet);
        }

        /// <summary>
        /// Every step gets SyncStepType.Order, so all of them fall into the same row.
        /// </summary>
        private static ISyncStep Step(SyncStepMode mode, SyncStepInformation information)
        {
            var step = Substitute.For<ISyncStep>();
            step.SyncStepType.Returns(SyncStepType.Order);
            step.SyncStepMode.Returns(mode);
            step.StepInformation.Returns(information);
            return step;
        }
    }
}
