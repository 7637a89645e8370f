using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace JalriMex.ERP.BLL.MQDataService
{
    /// <summary>
    /// 数据交换服务(MQDataService.asmx)的 SOAP 1.1 客户端代理
    /// </summary>
    [WebServiceBinding(Name = "MQDataServiceSoap", Namespace = "http://tempuri.org/")]
    public class MQDataService : SoapHttpClientProtocol
    {
        public MQDataService(string url)
        {
            this.Url = url;
        }

        /// <summary>
        /// 初始化：上传各表nlast的请求包，返回初始化包下载地址(Data)
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Init", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public BaseResult Init(BinaryData data)
        {
            return (BaseResult)this.Invoke("Init", new object[] { data })[0];
        }
    }

    public class BaseResult
    {
        public string State { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }
    }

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
