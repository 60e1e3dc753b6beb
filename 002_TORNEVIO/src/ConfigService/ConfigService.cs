/*
 * Client proxy for a SOAP configuration service. Each web method packs the user name, password and
 * any typed tables into an array in parameter order and sends it through Invoke, with
 * SecuritySoapHeaderValue attached as a header. It then reads a nullable integer code from slot 0
 * and puts the returned tables from the later slots into the caller's ref variables. The endpoint
 * comes from application settings. The Url and UseDefaultCredentials overrides share a flag, so
 * default credentials switch on automatically only for a local development host and switch off
 * again when the URL moves elsewhere, unless a caller set them directly.
 */
namespace TORNEVIO.ConfigService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConfigServiceSoap", Namespace="http://tempuri.org/")]
    public partial class ConfigService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each web method here names this property in its SoapHeader attribute, so whatever it
        /// holds at call time is what gets sent; assign it before calling.
        /// </summary>
        private SecuritySoapHeader securitySoapHeaderValueField;
        
        /// <summary>
        /// False only while default credentials were switched on automatically for a local URL,
        /// which is the one state in which the Url setter reverts them. It becomes true whenever a
        /// caller sets UseDefaultCredentials or the starting URL is not local.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ConfigService() {
            // Goes through the new Url setter, which checks the previous base URL;
            // IsLocalFileSystemWebService treats a null or empty one as non-local, so nothing is
            // reverted here.
            this.Url = global::TORNEVIO.Properties.Settings.Default.Client_ConfigService_ConfigService;
            // Example: host localhost on port 8080 counts as local and enables default
            // credentials; the same host on port 80 does not, since only ports 1024 and up
            // qualify.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                // Must come after the line above: the new UseDefaultCredentials setter has just
                // set the flag to true, and clearing it records the choice as automatic so a later
                // non-local Url can undo it.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // A non-local starting URL marks the credentials as settled, so later Url changes
                // never touch them.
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
                // All three must hold: the old URL was local, the credentials were set
                // automatically, and the new URL is not local. Moving between two local URLs keeps
                // default credentials on.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property directly so the flag stays false and the change is
                    // still recorded as automatic.
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                // Any caller assignment, even of the value already in place, stops the Url setter
                // from changing credentials afterwards.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserLogin(string user, string password, ref S_Menu.P_UserMenuDataTable table) {
            // The ref table is serialized and sent as input too; the array order must match the
            // parameter order of the service method.
            object[] results = this.Invoke("UserLogin", new object[] {
                        user,
                        password,
                        table});
            // Invoke returns the return value first and then the ref values in parameter order, so
            // slot 1 holds the table. The caller's variable is reassigned to the response table,
            // not merged into it.
            table = ((S_Menu.P_UserMenuDataTable)(results[1]));
            // A null response element unboxes to a Nullable<int> without a value, so callers must
            // check HasValue before reading the code.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserSetPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserSetPassword(string user, string password, string newPassword) {
            object[] results = this.Invoke("UserSetPassword", new object[] {
                        user,
                        password,
                        newPassword});
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserGetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserGetData(string user, string password, ref S_User.S_UserDataTable dtUser, ref S_Role.S_RoleDataTable dtRole, ref S_Role.S_RoleDataTable dtRoleByUser) {
            object[] results = this.Invoke("UserGetData", new object[] {
                        user,
                        password,
                        dtUser,
                        dtRole,
                        dtRoleByUser});
            // Slots 1 to 3 follow the ref parameters in order: dtUser, dtRole, then dtRoleByUser.
            // Reordering the parameters would assign the tables to the wrong variables.
            dtUser = ((S_User.S_UserDataTable)(results[1]));
            dtRole = ((S_Role.S_RoleDataTable)(results[2]));
            dtRoleByUser = ((S_Role.S_RoleDataTable)(results[3]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserGetRoleByUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserGetRoleByUser(string user, string password, string userID, ref S_Role.S_RoleDataTable dtRole, ref S_Role.S_RoleDataTable dtRoleByUser) {
            object[] results = this.Invoke("UserGetRoleByUser", new object[] {
                        user,
                        password,
                        userID,
                        dtRole,
                        dtRoleByUser});
            // userID is input only, so the two ref tables are in slots 1 and 2.
            dtRole = ((S_Role.S_RoleDataTable)(results[1]));
            dtRoleByUser = ((S_Role.S_RoleDataTable)(results[2]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserSetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserSetData(string user, string password, ref S_User.S_UserDataTable dtUser) {
            object[] results = this.Invoke("UserSetData", new object[] {
                        user,
                        password,
                        dtUser});
            dtUser = ((S_User.S_UserDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserSetUserRole", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserSetUserRole(string user, string password, string userID, ref R_UserRole.R_UserRoleDataTable dtView) {
            object[] results = this.Invoke("UserSetUserRole", new object[] {
                        user,
                        password,
                        userID,
                        dtView});
            // userID is input only, so the returned dtView is in slot 1.
            dtView = ((R_UserRole.R_UserRoleDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <summary>
        /// Returns true only when the host is localhost, compared without regard to case, and the
        /// port is 1024 or higher.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty URLs count as non-local and never reach the Uri constructor.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A non-empty relative or malformed URL makes the Uri constructor throw, and that
            // exception escapes to the Url setter or the constructor.
            System.Uri wsUri = new System.Uri(url);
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
