/*
 * Client of the payment gateway. Each call posts its parameters as JSON, with the secret key in a
 * request header, and reads the reply into its type. A refused call comes back as an Error and is
 * thrown as SollatroAPIException.
 */
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using SollaTor.Models;
using SollatroDemoApi.Models;

namespace SollaTor
{
    public class SollaTor
    {
        private readonly string _secretKey;
        private readonly string _baseUrl;

        public SollaTor(string secretKey, bool isTest)
        {
            _secretKey = secretKey;
            _baseUrl = ConfigReader.Read(isTest ? "SollatroIV.Api.TestUrl" : "SollatroIV.Api.Url").TrimEnd('/');
        }

        public RatioResponse GetRatios(RatioParameters parameters)
        {
            return Post<RatioResponse>("ratios", parameters);
        }

        public TransactionList GetTransactionList(TransactionListParameters parameters)
        {
            return Post<TransactionList>("transactionlist", parameters);
        }

        public TransactionDetailResponse GetTransactionDetail(TransactionDetailParameters parameters)
        {
            return Post<TransactionDetailResponse>("transactiondetail", parameters);
        }

        /// <summary>
        /// Returns null when the gateway refuses the order.
        /// </summary>
        public MailOrderResult CreateMailOrder(MailOrderParameters parameters)
        {
            // Only SollatroAPIException becomes null here. A WebException that carries no
            // response, such as a failed connection, does not match Post's filter and still
            // propagates from this call.
            try
            {
                return Post<MailOrderResult>("mailorder", parameters);
            }
            catch (SollatroAPIException)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false when the gateway refuses the transfer.
        /// </summary>
        public bool MarkTransferred(MarkTransferParameters parameters)
        {
            try
            {
                // The reply is read into Result and then dropped, so true means only that Post
                // threw nothing.
                Post<Result>("marktransfer", parameters);
                return true;
            }
            catch (SollatroAPIException)
            {
                return false;
            }
        }

        public PaymentResponse Payment(PaymentParameters parameters)
        {
            return Post<PaymentResponse>("payment", parameters);
        }

        public TDSInitialResponse TDSInitial(TDSInitialParameters parameters)
        {
            return Post<TDSInitialResponse>("tdsinitial", parameters);
        }

        public TDSChargeResponse TDSCharge(TDSChargeParameters parameters)
        {
            return Post<TDSChargeResponse>("tdscharge", parameters);
        }

        public ChargeResponse ChargeTransaction(ChargeParameters parameters)
        {
            return Post<ChargeResponse>("charge", parameters);
        }

        private T Post<T>(string action, object parameters)
        {
            var request = (HttpWebRequest)WebRequest.Create(_baseUrl + "/api/" + action);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            request.Headers.Add("X-Secret-Key", _secretKey);
            var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(parameters));
            // Disposing the request stream completes the body, which HttpWebRequest needs before
            // GetResponse sends the request. This write sits outside the try, so WebExceptions
            // raised here are not translated.
            using (var stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            try
            {
                // GetResponse throws WebException for an error status, so only success replies are
                // read into T here.
                using (var response = request.GetResponse())
                    return JsonConvert.DeserializeObject<T>(ReadBody(response));
            }
            catch (WebException ex) when (ex.Response != null)
            {
                Error error = null;
                // A refused call's body is parsed as Error. A body that is not JSON is ignored,
                // which leaves error null.
                try
                {
                    error = JsonConvert.DeserializeObject<Error>(ReadBody(ex.Response));
                }
                catch (JsonException)
                {
                }
                // An Error that has a message becomes the exception's content. Otherwise, as with
                // a non-JSON body or one without a message, only the WebException's own message is
                // kept.
                throw error != null && error.message != null ? new SollatroAPIException(error) : new SollatroAPIException(ex.Message);
            }
        }

        private static string ReadBody(WebResponse response)
        {
            // Disposing the reader also closes the response stream, and the whole body is decoded
            // as UTF-8.
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
