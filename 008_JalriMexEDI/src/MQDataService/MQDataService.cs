/*
 * SOAP 1.1 client for the data-exchange web service, built on SoapHttpClientProtocol with
 * document/literal wrapped messages in the tempuri.org namespace. Each method sends one BinaryData
 * envelope and returns the service's answer. Init and Send return a BaseResult, and Get returns
 * the next pending packet. Remove takes the MessageId of a packet already fetched through Get. The
 * endpoint comes from the constructor, and BaseResult and BinaryData are the XML-serialized shapes
 * of the messages.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace JalriMex.EDI.MQDataService
{
    /// <summary>
    /// 数据交换服务(MQDataService.asmx)的 SOAP 1.1 客户端代理
    /// </summary>
    [WebServiceBinding(Name = "MQDataServiceSoap", Namespace = "http://tempuri.org/")]
    public class MQDataService : SoapHttpClientProtocol
    {
        public MQDataService(string url)
        {
            // Every call goes to this URL; the proxy has no other endpoint.
            this.Url = url;
        }

        /// <summary>
        /// 初始化：上传各表nlast为0的请求包，返回初始化包下载地址(Data)
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Init", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public BaseResult Init(BinaryData data)
        {
            // Invoke returns the response parts as an object array; element 0 is the method's
            // return value, cast to the declared type.
            return (BaseResult)this.Invoke("Init", new object[] { data })[0];
        }

        /// <summary>
        /// 取下一个待接收的数据包，没有时返回null
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Get", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public BinaryData Get(BinaryData data)
        {
            // The result must be checked for null before use, because null means nothing is
            // waiting.
            return (BinaryData)this.Invoke("Get", new object[] { data })[0];
        }

        /// <summary>
        /// 发送数据包(query：基本数据请求，update：业务数据)
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Send", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public BaseResult Send(BinaryData data)
        {
            return (BaseResult)this.Invoke("Send", new object[] { data })[0];
        }

        /// <summary>
        /// 移除已接收的数据包(MessageId)
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Remove", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public BaseResult Remove(BinaryData data)
        {
            return (BaseResult)this.Invoke("Remove", new object[] { data })[0];
        }
    }

    /// <summary>
    /// XmlSerializer maps these properties by name to response elements. All three are text, so
    /// State has to be compared as a string.
    /// </summary>
    public class BaseResult
    {
        public string State { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }
    }

    /// <summary>
    /// Request and reply envelope. Every field is a string except Body, which travels
    /// base64-encoded in the XML, and Length, which defaults to 0 when absent.
    /// </summary>
    public class BinaryData
    {
        public string Id { get; set; }
        public string Mode { get; set; }
        public string DataBase { get; set; }
        public string ValidCode { get; set; }
        public string AllowKey { get; set; }
        public string Branch { get; set; }
        public string BranchID { get; set; }
        public string Extension { get; set; }
        public string From { get; set; }
        public string ClientName { get; set; }
        public string MAC { get; set; }
        public string Version { get; set; }
        public string DataProcess { get; set; }
        public string MessageId { get; set; }
        public string Begin { get; set; }
        public string End { get; set; }
        public byte[] Body { get; set; }
        public int Length { get; set; }
    }
}
