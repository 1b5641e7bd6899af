namespace OBDALIA.Mobile.Data.Functions.Workflow;

using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Workflow.QueueMde;
using OBDALIA.Mobile.Settings;

/// <summary>
/// Функциональность для обработки очереди заданий МДП.
/// </summary>
/// <seealso cref="FunctionsBase" />
public class QueueMdeFunctions : FunctionsBase
{
    /// <summary>
    /// Инициализирует новый экземпляр класса <see cref="QueueMdeFunctions" />.
    /// </summary>
    /// <param name="databaseSettings">Настройки подключения к базе данных.</param>
    /// <param name="connectionState">Состояние подключения в данном сеансе работы пользователя.</param>
    public QueueMdeFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState)
        : base(databaseSettings, connectionState)
    {
    }

    /// <summary>
    /// Метод получает следующее задание для обработки МДП.
    /// </summary>
    /// <param name="pickupOrderProperty">Наименование/значение свойства для получения объекта из ЦХ.</param>
    /// <returns>Результат выполнения.</returns>
    public GetNextTaskFromQueueMdeResult GetNextTaskFromQueueMde(string pickupOrderProperty)
    {
        // The three callbacks build the request, invoke the IQueueMde channel and map the response
        // into the result. pickupOrderProperty is forwarded as given, null included, with no check
        // here.
        return Client.CallServiceMethod<GetNextTaskFromQueueMdeRequest, GetNextTaskFromQueueMdeResponse, IQueueMde, GetNextTaskFromQueueMdeResult>(
            () => new GetNextTaskFromQueueMdeRequest
            {
                PickupOrderProperty = pickupOrderProperty
            },
            (request, channel) => channel.GetNextTaskFromQueueMde(request),
            (response, r) =>
            {
                // Task is taken from the response as is, with no null check, so callers get
                // whatever the service returned.
                r.Task = response.Task;
            });
    }

    /// <summary>
    /// Метод указывает завершение обработки задания МДП.
    /// </summary>
    /// <param name="taskInx">Внутренний номер задания из очереди.</param>
    /// <returns>Результат выполнения.</returns>
    public FinishQueueMdeTaskResult FinishQueueMdeTask(long taskInx)
    {
        // The mapping callback is empty because FinishQueueMdeTaskResult adds no members to
        // FunctionResult. taskInx is sent unchecked, so zero or negative numbers reach the
        // service.
        return Client.CallServiceMethod<FinishQueueMdeTaskRequest, FinishQueueMdeTaskResponse, IQueueMde, FinishQueueMdeTaskResult>(
            () => new FinishQueueMdeTaskRequest
            {
                TaskInx = taskInx
            },
            (request, channel) => channel.FinishQueueMdeTask(request),
            (response, r) =>
            {
            });
    }

    /// <summary>
    /// Результат выполнения функции <see cref="GetNextTaskFromQueueMde"/>.
    /// </summary>
    /// <seealso cref="FunctionResult" />
    public class GetNextTaskFromQueueMdeResult : FunctionResult
    {
        /// <summary>
        /// Задание для обработки из очереди.
        /// </summary>
        public QueueMdeTask Task
        {
            get;
            // The setter must stay public because the response-mapping callback in
            // GetNextTaskFromQueueMde assigns it from outside this class.
            set;
        }
    }

    /// <summary>
    /// Результат выполнения функции <see cref="FinishQueueMdeTask"/>.
    /// </summary>
    /// <seealso cref="FunctionResult" />
    public class FinishQueueMdeTaskResult : FunctionResult
    {
    }
}
