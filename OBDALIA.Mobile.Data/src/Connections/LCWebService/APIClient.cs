/*
 * Sends typed service requests as JSON over HTTP POST and turns the reply into a FunctionResult.
 * CallServiceMethod derives the endpoint from the worker delegate's return type and builds the
 * request through the prepare delegate. AddGlobalServiceInfo then stamps connection, language and
 * sender onto the request, and PostDataJsonRequest sends it. The response's messages are joined
 * into the result's error text. The success delegate may fill the result only when the service
 * reported success.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using OBDALIA.Mobile.ConnectionModels.Models;
using OBDALIA.Mobile.Data.Functions;
using OBDALIA.Mobile.Auxiliary.Helper;

namespace OBDALIA.Mobile.Data.Connections.LCWebService
{
    /// <summary>
    /// Builds the request object; global connection, language and sender values are written onto it
    /// afterwards.
    /// </summary>
    public delegate TRequest PrepareWebServiceRequestDelegate<TRequest>()
        where TRequest : ServiceRequest;

    /// <summary>
    /// CallServiceMethod reads the endpoint from a delegate of this shape, so its return type must
    /// follow the models namespace and the Response suffix naming.
    /// </summary>
    public delegate TResponse ExecuteWebServiceMethodWorkerDelegate<TRequest, TResponse, TChannel>(TRequest request, TChannel channel)
        where TRequest : ServiceRequest
        where TResponse : ServiceResponse
        where TChannel : IBaseService;

    /// <summary>
    /// Called only when the service replied with Success status; it receives the result already
    /// holding the joined message text.
    /// </summary>
    public delegate void ExecuteWebServiceMethodSuccessDelegate<TResponse, TResult>(TResponse response, TResult result)
        where TResponse : ServiceResponse
        where TResult : FunctionResult, new();

    public class APIClient
    {
        private readonly string serviceURL;
        private readonly string connectionString;

        public APIClient(string serviceURL, string connectionString)
        {
            this.serviceURL = serviceURL;
            this.connectionString = connectionString;
        }

        /// <summary>
        /// If serviceMethod is null, the null-conditional chains yield null and the path becomes
        /// "/TC.Mobile/.svc/". prepareRequestMethod is invoked directly and must not be null.
        /// </summary>
        public TResult CallServiceMethod<TRequest, TResponse, TChannel, TResult>(PrepareWebServiceRequestDelegate<TRequest> prepareRequestMethod, ExecuteWebServiceMethodWorkerDelegate<TRequest, TResponse, TChannel> serviceMethod, ExecuteWebServiceMethodSuccessDelegate<TResponse, TResult> successMethod = null)
            where TRequest : ServiceRequest
            where TResponse : ServiceResponse
            where TChannel : IBaseService
            where TResult : FunctionResult, new()
        {
            TResult result = new TResult();
            // The endpoint comes from the worker delegate's return type: the namespace loses the
            // models prefix and "Areas.", dots become slashes, and the type name loses "Response".
            // For example, a return type Sales.OrderResponse in namespace
            // OBDALIA.Mobile.ConnectionModels.Models.Sales gives "/TC.Mobile/Sales.svc/Order". The
            // worker itself is never invoked; only its signature is read.
            string subServiceEndpoint = "/TC.Mobile/" + serviceMethod?.Method?.ReturnType?.Namespace?.Replace("OBDALIA.Mobile.ConnectionModels.Models.", "").Replace("Areas.", "").Replace(".", "/") + ".svc/" + serviceMethod?.Method?.ReturnType?.Name?.Replace("Response", "");
            TRequest request = prepareRequestMethod();

            // Runs after preparation, so connection, language and sender overwrite anything the
            // prepare delegate set.
            AddGlobalServiceInfo(request);

            FunctionResultType functionResultType = FunctionResultType.Error;
            // The out value is Success only for an HTTP 200 whose body deserialized. It is
            // WebServiceConnectionFailed after any exception, and Error for a non-200 reply that
            // did not throw.
            TResponse response = PostDataJsonRequest<TRequest, TResponse>(serviceURL + subServiceEndpoint, request, out functionResultType);

            if (response?.Messages != null)
            {
                // One error-level message is enough to mark the result as Error; lower-level
                // messages alone do not change the type here.
                if (response.Messages.Where(x => x.MessageLevel == MessageLevel.Error).Any())
                    result.ResultType = FunctionResultType.Error;

                StringBuilder messageText = new StringBuilder();
                foreach (Message msg in response.Messages)
                {
                    // A line break goes between messages, never before the first, so messages "A"
                    // and "B" give "A", a newline, then "B".
                    if (messageText.Length > 0)
                        messageText.AppendLine();

                    messageText.Append(msg.Text);
                }

                // The text is set whenever a message list exists, including lists without errors,
                // and it is empty for an empty list.
                result.ErrorMessage = messageText.ToString();
            }

            // When there is no success callback, or the call did not succeed, the transport
            // outcome is taken, unless the messages already set Error, which is kept.
            if (response != null && response.Status == ResponseStatus.Success && successMethod != null)
            {
                successMethod(response, result);
            }
            else if (result.ResultType != FunctionResultType.Error)
            {
                result.ResultType = functionResultType;
            }

            return result;
        }

        /// <summary>
        /// Overwrites connection, language and sender on the given request. Sender is this client's
        /// ToString, which is the full type name unless a subclass overrides it.
        /// </summary>
        public void AddGlobalServiceInfo(ServiceRequest request)
        {
            request.Connection = connectionString;
            request.Language = LanguageHelper.GetLanguageCode();
            request.Sender = ToString();
        }

        /// <summary>
        /// Serializes the request with DataContractJsonSerializer, posts it, and deserializes a 200
        /// reply into TResponse. Any exception while connecting, writing, reading or parsing
        /// returns null.
        /// </summary>
        private TResponse PostDataJsonRequest<TRequest, TResponse>(string requestUrl, TRequest requestData, out FunctionResultType functionResultType)
            where TRequest : ServiceRequest
            where TResponse : ServiceResponse
        {
            functionResultType = FunctionResultType.Error;
            TResponse returnValue = null;

            HttpWebResponse httpWebResponse = null;
            Stream responseStream = null;
            StreamReader streamReader = null;
            MemoryStream memoryStream = null;

            string responseData = null;

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUrl);

                httpWebRequest.Method = "POST";
                httpWebRequest.AllowAutoRedirect = true;
                httpWebRequest.KeepAlive = true;
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.UseDefaultCredentials = true;
                // A new cookie container is created for each request, so cookies do not carry over
                // between calls.
                httpWebRequest.CookieContainer = new CookieContainer();
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Date = DateTime.Now;
                // Timeout bounds getting the request stream and the response; ReadWriteTimeout
                // bounds each stream read or write. Both are 30 seconds.
                httpWebRequest.Timeout = 30000;
                httpWebRequest.ReadWriteTimeout = 30000;

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(TRequest));

                    memoryStream = new MemoryStream();
                    dataContractJsonSerializer.WriteObject(memoryStream, requestData);

                    // The serializer writes UTF-8 bytes; they are decoded to a string and
                    // re-encoded by the StreamWriter, which uses UTF-8 by default.
                    string requestJson = Encoding.UTF8.GetString(memoryStream.ToArray());

                    streamWriter.Write(requestJson);
                    streamWriter.Flush();
                }

                // GetResponse throws WebException for error statuses such as 404 or 500, so those
                // replies end in the catch block.
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    responseStream = httpWebResponse.GetResponseStream();
                    streamReader = new StreamReader(responseStream, Encoding.UTF8);

                    responseData = streamReader.ReadToEnd();

                    DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(TResponse));

                    // The whole body is read into a string first, then turned back into UTF-8
                    // bytes, because the serializer reads from a stream.
                    memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(responseData));
                    returnValue = (TResponse)dataContractJsonSerializer.ReadObject(memoryStream);

                    functionResultType = FunctionResultType.Success;
                }
            }
            catch (Exception)
            {
                // Every failure, including a malformed JSON body, is reported as a connection
                // failure, and the exception itself is discarded.
                functionResultType = FunctionResultType.WebServiceConnectionFailed;
                returnValue = null;
            }
            finally
            {
                // Each object is checked before closing because an exception can leave any of them
                // unset.
                if (streamReader != null)
                    streamReader.Close();

                if (responseStream != null)
                    responseStream.Close();

                if (httpWebResponse != null)
                    httpWebResponse.Close();

                if (memoryStream != null)
                    memoryStream.Close();
            }

            return returnValue;
        }
    }
}
