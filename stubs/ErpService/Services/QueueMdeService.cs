// Stand-in for the ERP web service: IQueueMde (the task queue of the mobile devices: take the next task, finish it).
using OBDALIA.Mobile.ConnectionModels.Models;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Workflow.QueueMde;

namespace ErpService.Services;

public class QueueMdeService : ServiceBase, IQueueMde
{
    /// <summary>
    /// The open task with the pickup property (any when none is given) that the caller has taken
    /// already, else the most urgent one nobody has taken (Priority, then creation, then Inx); it
    /// is marked in progress for the caller. An empty queue gives no task and says so.
    /// </summary>
    public GetNextTaskFromQueueMdeResponse GetNextTaskFromQueueMde(GetNextTaskFromQueueMdeRequest request)
    {
        GetNextTaskFromQueueMdeResponse response = new GetNextTaskFromQueueMdeResponse();
        string user = Session(request).UserName;
        List<QueueMdeTaskRow> open = Data.QueueMdeTasks
            .Where(t => !t.IsFinished && (string.IsNullOrEmpty(request.PickupOrderProperty) || string.Equals(t.PickupOrderProperty, request.PickupOrderProperty, StringComparison.OrdinalIgnoreCase)))
            .Where(t => t.ProgressingStatus == QueueMdeTaskProgressingStatus.NotInProgress || t.ProgressingUser == user)
            .OrderBy(t => t.ProgressingUser == user ? 0 : 1).ThenBy(t => t.Priority ?? int.MaxValue).ThenBy(t => t.CreationDate).ThenBy(t => t.Inx)
            .ToList();
        if (open.Count == 0)
        {
            response.AddMessage("No open task in the queue" + (string.IsNullOrEmpty(request.PickupOrderProperty) ? "" : " for " + request.PickupOrderProperty) + ".", MessageLevel.Info);
            return response;
        }

        QueueMdeTaskRow task = open[0];
        task.ProgressingStatus = QueueMdeTaskProgressingStatus.InProgress;
        task.ProgressingUser = user;
        task.TaskStartDate ??= DateTime.Now;
        response.Task = Copy<QueueMdeTask>(task);
        return response;
    }

    /// <summary>Finishes a task that the caller has taken.</summary>
    public FinishQueueMdeTaskResponse FinishQueueMdeTask(FinishQueueMdeTaskRequest request)
    {
        FinishQueueMdeTaskResponse response = new FinishQueueMdeTaskResponse();
        QueueMdeTaskRow task = Data.QueueMdeTasks.FirstOrDefault(t => t.Inx == request.TaskInx);
        if (task == null)
            return Fail(response, "Task " + request.TaskInx + " not found.");
        if (task.IsFinished)
            return Fail(response, "Task " + task.Inx + " is finished already.");
        if (task.ProgressingUser != Session(request).UserName)
            return Fail(response, "Task " + task.Inx + " has not been taken by " + Session(request).UserName + ".");

        task.IsFinished = true;
        task.TaskFinishedDate = DateTime.Now;
        task.ProgressingStatus = QueueMdeTaskProgressingStatus.NotInProgress;
        return response;
    }
}
