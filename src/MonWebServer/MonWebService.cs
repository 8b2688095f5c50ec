//------------------------------------------------------------------------------
// Прокси веб-сервиса мониторинга в стиле wsdl.exe: только методы, которые вызывает клиент.
//------------------------------------------------------------------------------
namespace SchoolClient2.MonWebServer
{
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "MonWebServiceSoap", Namespace = "http://tempuri.org/")]
    public partial class MonWebService : SoapHttpClientProtocol
    {
        /// <summary>
        /// The SoapHeader attributes on the methods name this field, so the object it holds at call
        /// time goes out as the UserCredentials header of each of those calls.
        /// </summary>
        public UserCredentials UserCredentialsValue;

        public MonWebService()
        {
            // Default endpoint. Callers and tests change Url on the instance afterwards.
            this.Url = "http://127.0.0.1:8080/mon1/MonWebService.asmx";
        }

        /// <summary>
        /// Document/literal wrapped style: the request body is one element named after the method
        /// in the tempuri namespace, and each argument becomes a child element.
        /// </summary>
        [SoapHeader("UserCredentialsValue")]
        [SoapDocumentMethod("http://tempuri.org/GetMonitoringInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetMonitoringInfo()
        {
            // No arguments are sent. The first result is the method's return value, and the cast
            // throws if the response carries another type.
            object[] results = this.Invoke("GetMonitoringInfo", new object[0]);
            return ((string)(results[0]));
        }

        [SoapHeader("UserCredentialsValue")]
        [SoapDocumentMethod("http://tempuri.org/GetWebServicesList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetWebServicesList()
        {
            // The DataTable is rebuilt from the schema and data that the response carries inside
            // the result element.
            object[] results = this.Invoke("GetWebServicesList", new object[0]);
            return ((DataTable)(results[0]));
        }

        [SoapHeader("UserCredentialsValue")]
        [SoapDocumentMethod("http://tempuri.org/ExecuteDataTableP", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable ExecuteDataTableP(string procName, params object[] parameters)
        {
            // procName and the params array travel as two arguments. The array becomes one
            // parameters element whose items are typed anyType, so each value must be
            // XML-serializable. For example, ExecuteDataTableP(name, id, true) sends a two-item
            // list.
            object[] results = this.Invoke("ExecuteDataTableP", new object[] { procName, parameters });
            return ((DataTable)(results[0]));
        }

        [SoapHeader("UserCredentialsValue")]
        [SoapDocumentMethod("http://tempuri.org/ExecuteNonQueryP", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ExecuteNonQueryP(string procName, params object[] parameters)
        {
            // The reply is cast to int, the count the server returns.
            object[] results = this.Invoke("ExecuteNonQueryP", new object[] { procName, parameters });
            return ((int)(results[0]));
        }

        [SoapHeader("UserCredentialsValue")]
        [SoapDocumentMethod("http://tempuri.org/ExecuteScalarP", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public object ExecuteScalarP(string procName, params object[] parameters)
        {
            // The result's runtime type follows the xsi:type in the response.
            object[] results = this.Invoke("ExecuteScalarP", new object[] { procName, parameters });
            return ((object)(results[0]));
        }
    }

    [XmlType(Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class UserCredentials : SoapHeader
    {
        /// <summary>
        /// Serialized as a child element of the UserCredentials header, as plain string text.
        /// </summary>
        public string userName;

        public string userPassword;
    }
}
