/*
 * Makes blocking SOAP requests to the service and writes the replies back into the caller's
 * arguments. Each public method puts its parameters, in declaration order, into an object array
 * and hands it to SoapHttpClientProtocol.Invoke, which sends the SecuritySoapHeaderValue member as
 * a SOAP header and waits for the answer. The returned array holds the nullable status code at
 * index 0, followed by the new values of the ref parameters in the order those parameters are
 * declared. Tables passed without ref are only sent, and the caller's copy is not refreshed from
 * the reply.
 */
namespace TORNEVIO.BllService {
    
    
    public partial class BllService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        // Stored handlers of the completion events: BllService.SectionAuditEdit.cs and
        // BllService.ProgramConfig.cs raise through these, BllService.Events.cs keeps the subscribers
        // of its events in them.
        private TerminalConfigSetScreenUserCompletedEventHandler terminalConfigSetScreenUserCompleted;
        private SectionConfigGetDataCompletedEventHandler sectionConfigGetDataCompleted;
        private SectionConfigGetDataGroupCompletedEventHandler sectionConfigGetDataGroupCompleted;
        private SectionConfigGetScreenInfoByScreenCompletedEventHandler sectionConfigGetScreenInfoByScreenCompleted;
        private SectionConfigGetScreenInfoByGroupCompletedEventHandler sectionConfigGetScreenInfoByGroupCompleted;
        private SectionConfigSetDataByGroupCompletedEventHandler sectionConfigSetDataByGroupCompleted;
        private SectionConfigSetDataByScreenCompletedEventHandler sectionConfigSetDataByScreenCompleted;
        private AuditConfigGetDataCompletedEventHandler auditConfigGetDataCompleted;
        private AuditConfigSetAuditCompletedEventHandler auditConfigSetAuditCompleted;
        private EditConfigGetDataCompletedEventHandler editConfigGetDataCompleted;
        private EditConfigGetDetailCompletedEventHandler editConfigGetDetailCompleted;
        private EditConfigSetDataCompletedEventHandler editConfigSetDataCompleted;
        private EditConfigGetProgramStateCompletedEventHandler editConfigGetProgramStateCompleted;
        private EditConfigSetProgramStateCompletedEventHandler editConfigSetProgramStateCompleted;
        private EditConfigSetProgramNullCompletedEventHandler editConfigSetProgramNullCompleted;
        private CheckGprsCodeCompletedEventHandler checkGprsCodeCompleted;
        private CheckWlanCodeCompletedEventHandler checkWlanCodeCompleted;
        private GetTextFilterCompletedEventHandler getTextFilterCompleted;
        private SetTextFilterCompletedEventHandler setTextFilterCompleted;
        private ClearSendIndexCompletedEventHandler clearSendIndexCompleted;
        private ProgramConfigLoadCompletedEventHandler programConfigLoadCompleted;
        private ProgramConfigLoadACompletedEventHandler programConfigLoadACompleted;
        private ProgramConfigSetTypeCompletedEventHandler programConfigSetTypeCompleted;
        private RuleDialogLoadCompletedEventHandler ruleDialogLoadCompleted;
        private ProgramConfigAddProgramCompletedEventHandler programConfigAddProgramCompleted;
        private ProgramConfigGetDetailCompletedEventHandler programConfigGetDetailCompleted;
        private ProgramConfigSetNullCompletedEventHandler programConfigSetNullCompleted;
        private ProgramConfigSetNullBySingleCompletedEventHandler programConfigSetNullBySingleCompleted;
        private ProgramConfigSetDetailCompletedEventHandler programConfigSetDetailCompleted;
        private ScreenDialogGetListCompletedEventHandler screenDialogGetListCompleted;
        private ProgramConfigSetTerminalCompletedEventHandler programConfigSetTerminalCompleted;
        private ProgramConfigClearIndexCompletedEventHandler programConfigClearIndexCompleted;
        private ProgramConfigSetProgramStateCompletedEventHandler programConfigSetProgramStateCompleted;
        private ProgramConfigDelTerminalCompletedEventHandler programConfigDelTerminalCompleted;
        private EditConfigGetStateCompletedEventHandler editConfigGetStateCompleted;
        private ScreenDialogGetScreenGroupCompletedEventHandler screenDialogGetScreenGroupCompleted;
        
        private bool IsLocalFileSystemWebService(string url) {
            // Null and empty strings return false here, because the Uri constructor below would
            // throw on them rather than give an answer.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // Any other string that is not an absolute URI, such as a relative path, makes this
            // constructor throw UriFormatException instead of returning false.
            System.Uri wsUri = new System.Uri(url);
            // Port 1024 itself passes. The host comparison ignores case, so LOCALHOST and
            // localhost both match.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ScreenConfigGetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ScreenConfigGetData(string user, string password, ref M_Group.F_GroupDataTable dtGroupTree, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo) {
            // The name string must equal this method's own name, because Invoke finds the method
            // by that name to read its SOAP attributes. The array must follow the parameter order,
            // and both ref tables go out with their current rows.
            object[] results = this.Invoke("ScreenConfigGetData", new object[] {
                        user,
                        password,
                        dtGroupTree,
                        dtScreenInfo});
            // Reply values after index 0 follow the ref parameters only, because user and password
            // are not echoed. So dtGroupTree is at 1 and dtScreenInfo at 2, though they were third
            // and fourth in the request.
            dtGroupTree = ((M_Group.F_GroupDataTable)(results[1]));
            dtScreenInfo = ((M_Screen.M_ScreenInfoDataTable)(results[2]));
            // The return element is marked nullable, so a nil status arrives as null and this cast
            // yields an empty int? instead of throwing.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ScreenConfigGetScreenInfoUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ScreenConfigGetScreenInfoUser(string user, string password, int group, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo) {
            // The group number is sent by value; only dtScreenInfo is both sent and returned.
            object[] results = this.Invoke("ScreenConfigGetScreenInfoUser", new object[] {
                        user,
                        password,
                        group,
                        dtScreenInfo});
            // With a single ref parameter, its new value sits at index 1, and the caller's
            // variable is pointed at the table read from the reply.
            dtScreenInfo = ((M_Screen.M_ScreenInfoDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TerminalConfigGetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TerminalConfigGetData(string user, string password, ref M_Group.F_GroupDataTable dtGroupTree, ref R_ScreenUser.R_ScreenUserInfoDataTable dtScreenUser) {
            // Same shape as ScreenConfigGetData: two ref tables, the group tree and the
            // screen-user table, travel out and back.
            object[] results = this.Invoke("TerminalConfigGetData", new object[] {
                        user,
                        password,
                        dtGroupTree,
                        dtScreenUser});
            // dtGroupTree is read from index 1 and dtScreenUser from index 2, matching their order
            // among the ref parameters.
            dtGroupTree = ((M_Group.F_GroupDataTable)(results[1]));
            dtScreenUser = ((R_ScreenUser.R_ScreenUserInfoDataTable)(results[2]));
            // The status is read last, so the ref tables above are already replaced when it
            // returns, whatever its value.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TerminalConfigGetScreenUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TerminalConfigGetScreenUser(string user, string password, int group, ref R_ScreenUser.R_ScreenUserInfoDataTable dtScreenUser) {
            // A scalar group plus one ref table, like ScreenConfigGetScreenInfoUser but carrying a
            // screen-user table.
            object[] results = this.Invoke("TerminalConfigGetScreenUser", new object[] {
                        user,
                        password,
                        group,
                        dtScreenUser});
            // The screen-user table from the reply replaces the caller's reference at index 1.
            dtScreenUser = ((R_ScreenUser.R_ScreenUserInfoDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserDialogGetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserDialogGetData(string user, string password, string menuID, string menu1ID, ref S_User.S_UserInfoDataTable dtUserInfo) {
            // Both menu identifiers are strings sent in the order menuID, then menu1ID. Swapping
            // them in this array would swap them on the wire without any compile error.
            object[] results = this.Invoke("UserDialogGetData", new object[] {
                        user,
                        password,
                        menuID,
                        menu1ID,
                        dtUserInfo});
            // dtUserInfo is the fifth argument sent but the first ref parameter, so it comes back
            // at index 1.
            dtUserInfo = ((S_User.S_UserInfoDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigGetState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EditConfigGetState(string user, string password, int screenID, int sectionID, ref M_Program.M_ProgramDataTable dtProgram, ref int auditState) {
            // auditState is a ref int: its current value is sent, and the server's value replaces
            // it alongside the program table.
            object[] results = this.Invoke("EditConfigGetState", new object[] {
                        user,
                        password,
                        screenID,
                        sectionID,
                        dtProgram,
                        auditState});
            // The program table is the first ref parameter, so its reply value is at index 1.
            dtProgram = ((M_Program.M_ProgramDataTable)(results[1]));
            // Element 2 is unboxed to int. This needs a boxed int there; a null element throws
            // NullReferenceException instead of leaving auditState as it was.
            auditState = ((int)(results[2]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigSetDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigSetDetail(string user, string password, int programID, M_Program.M_ProgramDetailDataTable dtDetail) {
            // dtDetail is passed by value, so it is sent to the server but nothing from the reply
            // is written back into it.
            object[] results = this.Invoke("ProgramConfigSetDetail", new object[] {
                        user,
                        password,
                        programID,
                        dtDetail});
            // Only the status is read here; no further reply element is used by this method.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ScreenDialogGetList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ScreenDialogGetList(string user, string password, int width, int height, int deviceType, int screenType, string screenName, int sectionIndex, ref M_Screen.M_ScreenSearchDataTable dtSearch, int auditIndex, int typeA) {
            // Eleven arguments go out in declaration order. dtSearch is ninth in the request but,
            // as the only ref parameter, comes first after the status in the reply. Adding a
            // parameter means putting it into this array at the same position.
            object[] results = this.Invoke("ScreenDialogGetList", new object[] {
                        user,
                        password,
                        width,
                        height,
                        deviceType,
                        screenType,
                        screenName,
                        sectionIndex,
                        dtSearch,
                        auditIndex,
                        typeA});
            // The search table from the reply replaces the caller's reference at index 1.
            dtSearch = ((M_Screen.M_ScreenSearchDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigSetTerminal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigSetTerminal(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram) {
            // The screen-program table is sent without ref, so the caller keeps its own rows
            // whatever the server does with them.
            object[] results = this.Invoke("ProgramConfigSetTerminal", new object[] {
                        user,
                        password,
                        dtScreenProgram});
            // The result is just the status; a nil status stays null in the returned int?.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigDelTerminal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigDelTerminal(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram) {
            // Same request shape as ProgramConfigSetTerminal; only the operation name handed to
            // Invoke differs.
            object[] results = this.Invoke("ProgramConfigDelTerminal", new object[] {
                        user,
                        password,
                        dtScreenProgram});
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigSetProgramState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigSetProgramState(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram) {
            // Again only user, password and the screen-program table are sent, and the operation
            // name selects the server method.
            object[] results = this.Invoke("ProgramConfigSetProgramState", new object[] {
                        user,
                        password,
                        dtScreenProgram});
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigClearIndex", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigClearIndex(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram) {
            // The request matches the three table-only calls above, and only the status comes
            // back.
            object[] results = this.Invoke("ProgramConfigClearIndex", new object[] {
                        user,
                        password,
                        dtScreenProgram});
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AutoConfigGetAutoFitRule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AutoConfigGetAutoFitRule(string user, string password, ref M_AutoFitRule.M_AutoFitRuleDataTable dtView) {
            // dtView goes out with its current rows and comes back in the reply.
            object[] results = this.Invoke("AutoConfigGetAutoFitRule", new object[] {
                        user,
                        password,
                        dtView});
            // The table read from reply index 1 takes the place of the one passed in.
            dtView = ((M_AutoFitRule.M_AutoFitRuleDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AutoConfigSetAutoFitRule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AutoConfigSetAutoFitRule(string user, string password, ref M_AutoFitRule.M_AutoFitRuleDataTable dtView) {
            // Though this is a set call, dtView is ref: it is sent and then replaced by the table
            // the server returns. Other references to the table passed in still hold the object
            // from before the call.
            object[] results = this.Invoke("AutoConfigSetAutoFitRule", new object[] {
                        user,
                        password,
                        dtView});
            // Replacement happens before the status is examined, so the caller's variable changes
            // even when the status is null.
            dtView = ((M_AutoFitRule.M_AutoFitRuleDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdByTypeA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UpdByTypeA(string user, string password, int programID, int typeA, string programName, int width, int height, int screenType, int deviceType) {
            // Nine arguments, all integers or strings and none ref: programID, typeA, programName,
            // width, height, screenType and deviceType follow user and password in exactly this
            // order.
            object[] results = this.Invoke("UpdByTypeA", new object[] {
                        user,
                        password,
                        programID,
                        typeA,
                        programName,
                        width,
                        height,
                        screenType,
                        deviceType});
            // Only the status comes back, so the caller learns nothing else about the update from
            // the reply.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendConfigGetSendProgram", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SendConfigGetSendProgram(string user, string password, int type, ref R_ScreenProgram.R_SendProgramDataTable dtView) {
            // type is sent by value; dtView is the one ref table.
            object[] results = this.Invoke("SendConfigGetSendProgram", new object[] {
                        user,
                        password,
                        type,
                        dtView});
            // The returned send-program table is taken from index 1.
            dtView = ((R_ScreenProgram.R_SendProgramDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendConfigSetSendAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SendConfigSetSendAll(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram, T_Send.T_SendDataTable dtSend) {
            // Both tables travel in one request, the screen-program table first and the send table
            // second; neither is returned.
            object[] results = this.Invoke("SendConfigSetSendAll", new object[] {
                        user,
                        password,
                        dtScreenProgram,
                        dtSend});
            // The status is the only value read from the reply.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendConfigSetCancelAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SendConfigSetCancelAll(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram) {
            // Takes only the screen-program table, unlike SendConfigSetSendAll, which also sends a
            // send table.
            object[] results = this.Invoke("SendConfigSetCancelAll", new object[] {
                        user,
                        password,
                        dtScreenProgram});
            // The status alone is returned to the caller.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendConfigGetProgramState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SendConfigGetProgramState(string user, string password, ref R_ScreenProgram.R_SendProgramDataTable dtView) {
            // No scalar argument here, unlike SendConfigGetSendProgram; the view table alone goes
            // out and comes back.
            object[] results = this.Invoke("SendConfigGetProgramState", new object[] {
                        user,
                        password,
                        dtView});
            // The view table comes back at index 1 and replaces the caller's reference before the
            // status from index 0 is returned.
            dtView = ((R_ScreenProgram.R_SendProgramDataTable)(results[1]));
            return ((System.Nullable<int>)(results[0]));
        }
    }
}
