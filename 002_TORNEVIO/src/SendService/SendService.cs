/*
 * SOAP client for the send service. Each operation method packs its arguments into an object
 * array, calls Invoke under the operation's name with the SecuritySoapHeaderValue header attached,
 * and unpacks the reply array: index 0 is the return value and later entries are the new values of
 * the ref parameters, in order. The constructor takes the address from application settings. The
 * Url and UseDefaultCredentials setters share one flag, so default credentials switched on
 * automatically for a localhost address are switched off when the address moves to another host.
 * SecuritySoapHeader carries SecurityCode plus any XML attributes of the header element that map
 * to no member.
 */
namespace TORNEVIO.SendService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SendServiceSoap", Namespace="http://tempuri.org/")]
    public partial class SendService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Header object that every operation below names in its SoapHeader attribute. Set
        /// SecuritySoapHeaderValue before the first call so the header goes out with each request.
        /// </summary>
        private SecuritySoapHeader securitySoapHeaderValueField;
        
        /// <summary>
        /// False only while default credentials were switched on by the constructor for a local
        /// address. In that state the Url setter may still switch them off on its own.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public SendService() {
            // The address comes from the application settings entry and passes through the Url
            // setter defined below.
            this.Url = global::TORNEVIO.Properties.Settings.Default.Client_SendService_SendService;
            // A localhost address on port 1024 or above switches default credentials on but leaves
            // the flag false, so a later move to a remote Url switches them off again. Any other
            // address sets the flag, and the Url setter then never touches the credentials.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public SecuritySoapHeader SecuritySoapHeaderValue {
            get {
                return this.securitySoapHeaderValueField;
            }
            set {
                this.securitySoapHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // Credentials are dropped only when all three conditions hold: the current address
                // is local, the credentials were switched on automatically, and the new address is
                // not local. Example: built with host localhost on port 8080, then Url set to a
                // host named server on port 80, all three hold, so UseDefaultCredentials becomes
                // false.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property directly so the flag stays false. Going through
                    // this class's setter would mark the choice as explicit.
                    base.UseDefaultCredentials = false;
                }
                // The check above must read base.Url before this assignment replaces it.
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                // Any explicit set, true or false, stops the Url setter from changing the value
                // later.
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExceSQL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ExceSQL(string sql, ref string errorInfo) {
            // Invoke sends the request with the header attached. The reply array holds the return
            // value at index 0 and the new value of each ref parameter after it, so errorInfo
            // comes back at index 1.
            object[] results = this.Invoke("ExceSQL", new object[] {
                        sql,
                        errorInfo});
            // Whatever errorInfo the caller passed in is overwritten by the value in the reply.
            errorInfo = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExceSQLEx", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ExceSQLEx(string sql, ref string errorInfo) {
            // Same argument and reply layout as ExceSQL, under its own operation name.
            object[] results = this.Invoke("ExceSQLEx", new object[] {
                        sql,
                        errorInfo});
            errorInfo = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExceSQLBin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ExceSQLBin(string sql, ref string errorInfo) {
            // The result travels as base64 text in the XML, and the serializer turns it into a
            // byte array, as the return attribute declares.
            object[] results = this.Invoke("ExceSQLBin", new object[] {
                        sql,
                        errorInfo});
            errorInfo = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExceSQLExBin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ExceSQLExBin([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] sql, ref string errorInfo) {
            // Both the query and the result travel as base64. The query is passed as raw bytes, so
            // its text encoding is chosen by the caller.
            object[] results = this.Invoke("ExceSQLExBin", new object[] {
                        sql,
                        errorInfo});
            errorInfo = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExceSQLPage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ExceSQLPage(string sql, int startRowNo, int rowCount, ref string errorInfo) {
            // startRowNo and rowCount are sent as plain ints, not ref, so the reply still carries
            // errorInfo at index 1.
            object[] results = this.Invoke("ExceSQLPage", new object[] {
                        sql,
                        startRowNo,
                        rowCount,
                        errorInfo});
            errorInfo = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExceSQLInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ExceSQLInsert(string sql, ref string errorInfo) {
            // The return element is declared nullable, so a nil reply casts to a null int? instead
            // of throwing.
            object[] results = this.Invoke("ExceSQLInsert", new object[] {
                        sql,
                        errorInfo});
            errorInfo = ((string)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteGroupCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteGroupCode(string groupCode, ref string errorInfo) {
            object[] results = this.Invoke("DeleteGroupCode", new object[] {
                        groupCode,
                        errorInfo});
            errorInfo = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServerDateTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetServerDateTime() {
            // No arguments and no ref parameters, so the reply carries only the return value.
            object[] results = this.Invoke("GetServerDateTime", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetSends", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SetSends(ref T_Send.T_SendDataTable dtSends, string user, string password) {
            // user and password go in the message body on top of the header. dtSends is both sent
            // and replaced: afterwards the caller's variable points to the table deserialized from
            // index 1 of the reply, not the one passed in.
            object[] results = this.Invoke("SetSends", new object[] {
                        dtSends,
                        user,
                        password});
            dtSends = ((T_Send.T_SendDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetScreen", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GetScreen(ref M_Program.M_ProgramCMDDataTable dtView, string user, string password) {
            // dtView goes out with the request, and the server's version at index 1 replaces it.
            // The int? result is null when the reply element is nil.
            object[] results = this.Invoke("GetScreen", new object[] {
                        dtView,
                        user,
                        password});
            dtView = ((M_Program.M_ProgramCMDDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetSend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SetSend(ref T_Send.T_SendDataTable dtSends, ref M_Program.M_ProgramCMDDataTable dtProgram, string user, string password) {
            // Two ref tables: the reply carries dtSends at index 1 and dtProgram at index 2,
            // matching the order of the ref parameters.
            object[] results = this.Invoke("SetSend", new object[] {
                        dtSends,
                        dtProgram,
                        user,
                        password});
            dtSends = ((T_Send.T_SendDataTable)(results[1]));
            dtProgram = ((M_Program.M_ProgramCMDDataTable)(results[2]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetSendCancel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SetSendCancel(ref T_Send.T_SendDataTable dtSends, ref M_Program.M_ProgramCMDDataTable dtProgram, string user, string password) {
            // Same argument and reply layout as SetSend. If parameters are added or reordered,
            // indexes 1 and 2 must follow the ref parameter order.
            object[] results = this.Invoke("SetSendCancel", new object[] {
                        dtSends,
                        dtProgram,
                        user,
                        password});
            dtSends = ((T_Send.T_SendDataTable)(results[1]));
            dtProgram = ((M_Program.M_ProgramCMDDataTable)(results[2]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <summary>
        /// Decides whether an address counts as local. Null or empty gives false; otherwise the
        /// address must parse as an absolute URI.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // new Uri throws UriFormatException for a relative or malformed address, so a bad
            // address in the settings makes the constructor throw at its local check.
            System.Uri wsUri = new System.Uri(url);
            // Port falls back to the scheme default when none is written, so an http address on
            // localhost without a port (port 80) is not local, while localhost on port 8080 is.
            // The host match ignores case, but only the name localhost counts, not a loopback IP
            // address.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class SecuritySoapHeader : System.Web.Services.Protocols.SoapHeader {
        
        /// <remarks/>
        public string SecurityCode { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
