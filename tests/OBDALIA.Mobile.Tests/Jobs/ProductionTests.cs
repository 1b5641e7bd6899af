/*
 * Drives the assembly-order and task-queue functions through one ERP data set shared by every test
 * in the class. One test only reads order 3 (FA-1002). Another works order 2 (FA-1001) from its
 * open step to a finished order, and its calls must keep their order because later completions are
 * refused while earlier work is open. The rest assign and cancel serials on position 301, check
 * missing parts and free SQL queries, and drain the queue of area WE.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Workflow.QueueMde;
using OBDALIA.Mobile.Data.Functions;
using OBDALIA.Mobile.Data.Functions.Production.AssemblyOrders;
using Xunit;

namespace OBDALIA.Mobile.Tests.Jobs
{
    /// <summary>
    /// Jobs 22 (assembly orders) and 23 (task queue). FA-1001 is worked through to the end by one
    /// test; FA-1002 is only read, or changed and set back.
    /// </summary>
    public class ProductionTests : IClassFixture<ErpFixture>
    {
        /// <summary>
        /// xUnit creates one fixture per test class and passes that instance to every test, so
        /// changes one test makes are seen by whichever tests run later.
        /// </summary>
        private readonly ErpFixture _fixture;

        public ProductionTests(ErpFixture fixture)
        {
            _fixture = fixture;
        }

        private AssemblyOrderFunctions Orders => _fixture.Functions.AssemblyOrderFunctions;

        [Fact]
        public void AssemblyOrder_SearchAndReadsShowTheCurrentWorkStep()
        {
            // Assert.Single fails unless the number search finds exactly one order; its Inx 3 keys
            // every later call here.
            var order = Assert.Single(Orders.SearchAssemblyOrders(assemblyOrderNumber: "FA-1002").AssemblyOrders);
            Assert.Equal((3L, "Hydraulikpumpe HP-200", true, 2), (order.Inx, order.Description1, order.IsSerialMandatory, order.WorkStepCount));
            Assert.Equal((302L, 303L, "Vormontage und Ölbefüllung"), (order.CurrentWorkStepInx, order.NextWorkStepInx, order.CurrentWorkStepDescription));
            // Progress comes as done and total pairs: one of two records is filled, and none of
            // the one item is done.
            Assert.Equal((1, 2, 0, 1), (order.RecordsData.Done, order.RecordsData.Total, order.ItemsData.Done, order.ItemsData.Total));
            Assert.Equal("FA-1002", Orders.GetAssemblyOrder(3, 301).AssemblyOrder.AssemblyOrderNumber);
            // The expected order is not ascending: 303, the step after 302, comes after 304 and
            // 305.
            Assert.Equal(new long?[] { 301, 302, 304, 305, 303 }, Orders.GetAssemblyOrderProductionLines(3).ProductionLines.Select(p => p.Inx));

            Assert.Equal(302, Orders.GetCurrentWorkStepPosition(3).WorkStepPosition.Inx);
            Assert.Equal(303, Orders.GetNextWorkStepPosition(3, 302).WorkStepPosition.Inx);
            // 303 is the last step, so its successor is a null position, not an error.
            Assert.Null(Orders.GetNextWorkStepPosition(3, 303).WorkStepPosition);

            // Without the flag, step 302 lists no items; with it, items 1001 and 3000 appear.
            Assert.Empty(Orders.GetCurrentWorkStepItems(302).Items);
            var items = Orders.GetCurrentWorkStepItems(302, true);
            Assert.Equal(new[] { "1001", "3000" }, items.Items.Select(i => i.ItemNumber));
            Assert.Equal((3L, 302L, 40L), (items.AssemblyOrderInx, items.AssemblyOrderPositionInx, items.Items[0].NextPosition));
            Assert.Equal("3000", Assert.Single(Orders.GetCurrentWorkStepItems(302, true, 305).Items).ItemNumber);
            Assert.Equal("2000", Assert.Single(Orders.GetCurrentWorkStepItems(303).Items).ItemNumber);

            var records = Orders.GetCurrentWorkStepRecords(302, false);
            // With false, step 302 has two records, and both NextEmptyPosition and LastPosition
            // are 2; with true, only the Ölstand record remains.
            Assert.Equal((2, 2L, 2L, "10"), (records.Records.Count, records.NextEmptyPosition, records.LastPosition, records.Records[0].Wert));
            Assert.Equal("Ölstand", Assert.Single(Orders.GetCurrentWorkStepRecords(302, true).Records).Kriterium);
        }

        [Fact]
        public void AssemblyOrder_WorkedThroughItsStepsIsCompleted()
        {
            // Completing step 202 before its record is filled is refused with an error message.
            Assert.NotNull(Orders.CompleteWorkStep(202).ErrorMessage);
            Assert.True(Orders.UpdateAssemblyOrderPositionRecordValue(1, "15").ResultValue);
            // A value that is stored but not Ok makes completion return WorkStepCompleted false
            // instead of an error.
            Assert.False(Orders.GetCurrentWorkStepRecords(202, false).Records.Single().Ok);
            Assert.False(Orders.CompleteWorkStep(202).WorkStepCompleted);
            // "10,5" with a decimal comma is accepted as Ok, and the search then counts one of one
            // records done.
            Orders.UpdateAssemblyOrderPositionRecordValue(1, "10,5");
            var record = Orders.GetCurrentWorkStepRecords(202, false).Records.Single();
            Assert.Equal(("10,5", true), (record.Wert, record.Ok));
            var order = Orders.SearchAssemblyOrders(assemblyOrderNumber: "FA-1001").AssemblyOrders.Single();
            Assert.Equal((1, 1), (order.RecordsData.Done, order.RecordsData.Total));

            // Completion moves the current step to 205. After that, repeating 202, completing the
            // order, or completing 205 before the lot posting on position 206 are all refused.
            Assert.True(Orders.CompleteWorkStep(202).WorkStepCompleted);
            Assert.Equal(205, Orders.GetCurrentWorkStepPosition(2).WorkStepPosition.Inx);
            Assert.NotNull(Orders.CompleteWorkStep(202).ErrorMessage);
            Assert.NotNull(Orders.CompleteOrder(201).ErrorMessage);
            Assert.NotNull(Orders.CompleteWorkStep(205).ErrorMessage);
            Assert.True(Orders.AssignLotToWorkStepItemAndDoStockPosting(206, "3000", "CH-2406-01", 2).IsDone);
            Assert.True(Orders.CompleteWorkStep(205).WorkStepCompleted);

            // The serial posted on position 201 shows up in the records of step 207, whose next
            // empty record position is 1.
            Assert.True(Orders.AssignSerialToWorkStepItemAndDoStockPosting(201, "2000", "HP200-0002", 1).IsDone);
            var step = Orders.GetCurrentWorkStepRecords(207, false);
            Assert.Equal(("HP200-0002", 1L), (step.Seriennummer, step.NextEmptyPosition));
            Orders.UpdateAssemblyOrderPositionRecordValue(2, "200");
            Orders.UpdateAssemblyOrderPositionRecordValue(3, "dicht");
            // The result is cast to reach ResultValue; the comment text reappears below as
            // CurrentWorkStepLongtext.
            Assert.True(((GenericFunctionResult<bool>)Orders.SetAssemblyOrderPositionComment(207, "Protokoll abgelegt")).ResultValue);

            // While this recording runs, starting it again with the same arguments, or another
            // with 4300 and 2, is refused.
            Assert.Equal(4200, Orders.StartTimeRecording(2, 4200, 10).TimeRecording.CostCenterNumber);
            Assert.NotNull(Orders.StartTimeRecording(2, 4200, 10).ErrorMessage);
            Assert.NotNull(Orders.StartTimeRecording(2, 4300, 2).ErrorMessage);
            order = Orders.GetAssemblyOrder(2).AssemblyOrder;
            Assert.Equal((true, "Jonas Müller", "Protokoll abgelegt"), (order.IsRunning, order.CurrentWorkStepUser, order.CurrentWorkStepLongtext));
            Assert.NotNull(Orders.StopTimeRecording(2, 4200, 10).TimeRecording.ToDateTime);
            Assert.NotNull(Orders.StopTimeRecording(2, 4200, 10).ErrorMessage);
            Assert.False(Orders.GetAssemblyOrder(2).AssemblyOrder.IsRunning);

            // Once 207 completes, no current step remains and the order can complete; the finished
            // order is then found by its serial, and completing it again is refused.
            Assert.True(Orders.CompleteWorkStep(207).WorkStepCompleted);
            Assert.Null(Orders.GetCurrentWorkStepPosition(2).WorkStepPosition);
            Assert.True(Orders.CompleteOrder(201).OrderCompleted);
            var done = Assert.Single(Orders.SearchAssemblyOrders(serialNumber: "HP200-0002", isFinished: true).AssemblyOrders);
            Assert.Equal(("FA-1001", 1m), (done.AssemblyOrderNumber, done.ProducedQuantity));
            Assert.NotNull(Orders.CompleteOrder(201).ErrorMessage);
        }

        [Fact]
        public void Serial_AlreadyUsedIsRefusedAndACancelledPostingFreesIt()
        {
            // The refusal names FA-1000, the order already holding HP200-0001.
            var used = Orders.AssignSerialToWorkStepItemAndDoStockPosting(301, "2000", "HP200-0001", 1);
            Assert.False(used.IsDone);
            Assert.Contains("FA-1000", used.ErrorMessage);

            Assert.True(Orders.AssignSerialToWorkStepItemAndDoStockPosting(301, "2000", "HP200-0101", 1).IsDone);
            var item = Orders.GetWorkStepItem(301).Item;
            Assert.Equal(("HP200-0101", 1, false), (item.SerialNumber, item.CountAssignedSerialNumbers, item.IsNotBooked));

            // Cancelling also unassigns the serial, so it can be assigned again; the last cancel
            // leaves position 301 with no posted serial.
            var cancel = Orders.CancelStockPosting(301);
            Assert.Equal((true, (bool?)true), (cancel.PostingCanceled, cancel.HasBeenUnassigned));
            Assert.Equal(0, Orders.GetWorkStepItem(301).Item.CountAssignedSerialNumbers);
            Assert.True(Orders.AssignSerialToWorkStepItemAndDoStockPosting(301, "2000", "HP200-0101", 1).IsDone);
            Assert.True(Orders.CancelStockPosting(301).PostingCanceled);
        }

        [Fact]
        public void MissingPartsAndQueries_AnswerFromTheData()
        {
            // Only FA-1002 lacks item 1001; an item without shortages gives an empty list, and an
            // unknown item gives an error.
            Assert.Equal(new[] { "FA-1002" }, Orders.GetMissingPartsAssemblyOrders("1001").AssemblyOrderNumbersWithMissingParts);
            Assert.Empty(Orders.GetMissingPartsAssemblyOrders("1000").AssemblyOrderNumbersWithMissingParts);
            Assert.NotNull(Orders.GetMissingPartsAssemblyOrders("4711").ErrorMessage);

            // Counts WorkingProcess positions per order, so each row below reads number:count,
            // with the COUNT column typed as Integer.
            var list = Orders.GetGenericDataList("SELECT o.AssemblyOrderNumber AS Nummer, COUNT(*) AS Schritte FROM AssemblyOrders o "
                + "JOIN AssemblyOrderPositions p ON p.AssemblyOrderInx = o.Inx WHERE p.PositionType = 'WorkingProcess' GROUP BY o.Inx ORDER BY o.Inx");
            Assert.Equal(new[] { "Nummer", "Schritte" }, list.Columns);
            Assert.Equal(new[] { "FA-1000:1", "FA-1001:3", "FA-1002:2" }, list.Rows.Select(r => r.Values[0].Value + ":" + r.Values[1].Value));
            Assert.Equal((GenericDataType.String, GenericDataType.Integer), (list.Rows[0].Values[0].DataType, list.Rows[0].Values[1].DataType));
            // A SOAP host's XML data contract serializer writes the type too.
            new DataContractSerializer(typeof(GenericDataType)).WriteObject(Stream.Null, list.Rows[0].Values[1].DataType);
            Assert.NotNull(Orders.GetGenericDataList("SELECT * FROM Nowhere").ErrorMessage);

        }

        [Fact]
        public void QueueMde_GivesTheOpenTasksInTurnUntilTheQueueIsEmpty()
        {
            var queue = _fixture.Functions.QueueMdeFunctions;
            // The first request for WE hands out task 2 as InProgress, and asking again returns it
            // while it stays unfinished.
            var first = queue.GetNextTaskFromQueueMde("WE").Task;
            Assert.Equal((2L, QueueMdeTaskProgressingStatus.InProgress), (first.Inx, first.ProgressingStatus));
            Assert.Equal(2, queue.GetNextTaskFromQueueMde("WE").Task.Inx);
            // Finishing task 3, which was never handed out, is refused, as are finishing task 2
            // twice and finishing an unknown key.
            Assert.NotNull(queue.FinishQueueMdeTask(3).ErrorMessage);
            Assert.Null(queue.FinishQueueMdeTask(2).ErrorMessage);
            Assert.NotNull(queue.FinishQueueMdeTask(2).ErrorMessage);
            Assert.NotNull(queue.FinishQueueMdeTask(99).ErrorMessage);

            // Task 1 follows. After that, WE yields a null task with a "No open task" message,
            // while area UML still offers task 3.
            Assert.Equal(1, queue.GetNextTaskFromQueueMde("WE").Task.Inx);
            Assert.Null(queue.FinishQueueMdeTask(1).ErrorMessage);
            var empty = queue.GetNextTaskFromQueueMde("WE");
            Assert.Null(empty.Task);
            Assert.Contains("No open task", empty.ErrorMessage);
            Assert.Equal(3, queue.GetNextTaskFromQueueMde("UML").Task.Inx);
        }
    }
}
