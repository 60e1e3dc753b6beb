/*
 * Client-side SOAP proxy calls for terminal screen users, section configuration, audit
 * configuration and edit configuration, each sent to a web method of the same name with user and
 * password first. Every operation has a blocking form built on Invoke, which returns an object
 * array whose slot 0 holds the nullable int result and whose later slots hold the ref parameters
 * in signature order. Each operation also has a pair of Async overloads built on InvokeAsync. The
 * first Async call of an operation creates a SendOrPostCallback and keeps it in a field; on
 * completion it wraps InvokeCompletedEventArgs in that operation's typed arguments and passes them
 * to the matching handler field if one is set. The member named SecuritySoapHeaderValue is
 * serialized as a SOAP header on every operation here.
 */
namespace TORNEVIO.BllService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class BllService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TerminalConfigSetScreenUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TerminalConfigSetScreenUser(string user, string password, int group, ref R_ScreenUser.R_ScreenUserInfoDataTable dtScreenUser) {
            // Invoke serializes these elements as the request body in this exact order, matched by
            // position to the web method's parameters, and blocks until the response arrives; a
            // SOAP fault surfaces here as a SoapException rather than as a return value.
            object[] results = this.Invoke("TerminalConfigSetScreenUser", new object[] {
                        user,
                        password,
                        group,
                        dtScreenUser});
            // The caller's variable is replaced with the table deserialized from the response, not
            // merged into the object passed in, so any other reference the caller still holds to
            // the old table does not see the server's rows.
            dtScreenUser = ((R_ScreenUser.R_ScreenUserInfoDataTable)(results[1]));
            // Slot 0 is the web method's return value; the return element is declared nillable, so
            // a nil response becomes a null int? instead of failing the cast.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void TerminalConfigSetScreenUserAsync(string user, string password, int group, R_ScreenUser.R_ScreenUserInfoDataTable dtScreenUser) {
            // Forwards with a null userState, so the completed event's UserState is null and
            // handlers cannot tell overlapping calls of this operation apart by it.
            this.TerminalConfigSetScreenUserAsync(user, password, group, dtScreenUser, null);
        }

        /// <remarks/>
        public void TerminalConfigSetScreenUserAsync(string user, string password, int group, R_ScreenUser.R_ScreenUserInfoDataTable dtScreenUser, object userState) {
            // The callback delegate is built on the first async call and reused by every later
            // one, so all async calls of this operation report through the same handler method.
            if ((this.TerminalConfigSetScreenUserOperationCompleted == null)) {
                this.TerminalConfigSetScreenUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTerminalConfigSetScreenUserOperationCompleted);
            }
            // dtScreenUser is passed by value here. The server's updated table reaches the caller
            // only inside the Results carried to the completed event, never in the caller's own
            // variable.
            this.InvokeAsync("TerminalConfigSetScreenUser", new object[] {
                        user,
                        password,
                        group,
                        dtScreenUser}, this.TerminalConfigSetScreenUserOperationCompleted, userState);
        }

        /// <summary>
        /// Invoked once per finished async request of this operation; arg is the
        /// InvokeCompletedEventArgs the protocol base class builds for the callback registered
        /// above.
        /// </summary>
        private void OnTerminalConfigSetScreenUserOperationCompleted(object arg) {
            // Nothing is raised when terminalConfigSetScreenUserCompleted is null, so the result and any Error carried in invokeArgs
            // are dropped without notice.
            if ((this.terminalConfigSetScreenUserCompleted != null)) {
                // The cast relies on this method being reached only through the callback
                // registered in the Async overload, which always supplies
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw Results array, which is laid out like the blocking call's array,
                // together with Error, Cancelled and the caller's UserState. The typed arguments
                // unpack the slots.
                this.terminalConfigSetScreenUserCompleted(this, new TerminalConfigSetScreenUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SectionConfigGetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SectionConfigGetData(string user, string password, ref M_Group.F_GroupDataTable dtGroupTree, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo, ref R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // The three tables are sent in the request as well as returned, so whatever rows the
            // caller already put in them travel to the server.
            object[] results = this.Invoke("SectionConfigGetData", new object[] {
                        user,
                        password,
                        dtGroupTree,
                        dtScreenInfo,
                        dtSectionUserInfo});
            // Slots follow the ref parameters' order in the signature. Slot 1 is dtGroupTree, slot
            // 2 is dtScreenInfo and slot 3 is dtSectionUserInfo. Adding or reordering a ref
            // parameter shifts every later index.
            dtGroupTree = ((M_Group.F_GroupDataTable)(results[1]));
            dtScreenInfo = ((M_Screen.M_ScreenInfoDataTable)(results[2]));
            dtSectionUserInfo = ((R_SectionUser.R_SectionUserInfoDataTable)(results[3]));
            // Read last, after the tables are reassigned, so a null result still leaves the caller
            // with whatever tables the response carried.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void SectionConfigGetDataAsync(string user, string password, M_Group.F_GroupDataTable dtGroupTree, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // Same forwarding as the other operations: a null userState is supplied, so callers
            // needing to correlate results must use the six-argument overload.
            this.SectionConfigGetDataAsync(user, password, dtGroupTree, dtScreenInfo, dtSectionUserInfo, null);
        }
        
        /// <remarks/>
        public void SectionConfigGetDataAsync(string user, string password, M_Group.F_GroupDataTable dtGroupTree, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo, object userState) {
            // This field belongs to this operation alone, so completions of different operations
            // never go to each other's handlers.
            if ((this.SectionConfigGetDataOperationCompleted == null)) {
                this.SectionConfigGetDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSectionConfigGetDataOperationCompleted);
            }
            // The element order must match the blocking call's array, because both bind by
            // position to the same web method parameters.
            this.InvokeAsync("SectionConfigGetData", new object[] {
                    user,
                    password,
                    dtGroupTree,
                    dtScreenInfo,
                    dtSectionUserInfo}, this.SectionConfigGetDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async SectionConfigGetData request finishes, whether it succeeded, failed
        /// or was cancelled.
        /// </summary>
        private void OnSectionConfigGetDataOperationCompleted(object arg) {
            // When no handler is attached, the returned tables and the result code are dropped.
            if ((this.sectionConfigGetDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments receive the three updated tables at Results slots 1 to 3 and
                // the result code at slot 0, matching the blocking call.
                this.sectionConfigGetDataCompleted(this, new SectionConfigGetDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SectionConfigGetDataGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SectionConfigGetDataGroup(string user, string password, int groupID, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo, ref R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // groupID travels as a plain int in third position. Only the two tables after it are
            // returned, since it is not a ref parameter.
            object[] results = this.Invoke("SectionConfigGetDataGroup", new object[] {
                        user,
                        password,
                        groupID,
                        dtScreenInfo,
                        dtSectionUserInfo});
            // With no group tree in this call, the tables sit one slot lower than in
            // SectionConfigGetData: slot 1 is dtScreenInfo and slot 2 is dtSectionUserInfo.
            dtScreenInfo = ((M_Screen.M_ScreenInfoDataTable)(results[1]));
            dtSectionUserInfo = ((R_SectionUser.R_SectionUserInfoDataTable)(results[2]));
            // A null here means a nil return element; the tables above have already been
            // reassigned by then.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void SectionConfigGetDataGroupAsync(string user, string password, int groupID, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // Supplies a null userState to the full overload.
            this.SectionConfigGetDataGroupAsync(user, password, groupID, dtScreenInfo, dtSectionUserInfo, null);
        }
        
        /// <remarks/>
        public void SectionConfigGetDataGroupAsync(string user, string password, int groupID, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo, object userState) {
            // Lazily creates this operation's completion callback the first time any async
            // SectionConfigGetDataGroup call is made.
            if ((this.SectionConfigGetDataGroupOperationCompleted == null)) {
                this.SectionConfigGetDataGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSectionConfigGetDataGroupOperationCompleted);
            }
            // The tables go by value; their updated contents come back only through the completed
            // event's Results.
            this.InvokeAsync("SectionConfigGetDataGroup", new object[] {
                    user,
                    password,
                    groupID,
                    dtScreenInfo,
                    dtSectionUserInfo}, this.SectionConfigGetDataGroupOperationCompleted, userState);
        }
        
        private void OnSectionConfigGetDataGroupOperationCompleted(object arg) {
            // Without a handler the completion is lost, including any Error the request produced.
            if ((this.sectionConfigGetDataGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results slot 1 holds the screen table and slot 2 the section-user table, as in
                // the blocking form.
                this.sectionConfigGetDataGroupCompleted(this, new SectionConfigGetDataGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SectionConfigGetScreenInfoByScreen", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SectionConfigGetScreenInfoByScreen(string user, string password, int screen, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo, ref R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // Same wire shape as SectionConfigGetDataGroup, with the screen number in third
            // position instead of a group id.
            object[] results = this.Invoke("SectionConfigGetScreenInfoByScreen", new object[] {
                        user,
                        password,
                        screen,
                        dtScreenInfo,
                        dtSectionUserInfo});
            // Slot 1 is the screen table returned by the server, replacing the caller's reference.
            dtScreenInfo = ((M_Screen.M_ScreenInfoDataTable)(results[1]));
            // Slot 2 is the section-user table, likewise replacing the caller's reference rather
            // than filling the old object.
            dtSectionUserInfo = ((R_SectionUser.R_SectionUserInfoDataTable)(results[2]));
            // The nullable result is returned after both ref tables are updated.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void SectionConfigGetScreenInfoByScreenAsync(string user, string password, int screen, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // Forwards with null as userState.
            this.SectionConfigGetScreenInfoByScreenAsync(user, password, screen, dtScreenInfo, dtSectionUserInfo, null);
        }
        
        /// <remarks/>
        public void SectionConfigGetScreenInfoByScreenAsync(string user, string password, int screen, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo, object userState) {
            // One callback per operation, created on first use and kept for later calls.
            if ((this.SectionConfigGetScreenInfoByScreenOperationCompleted == null)) {
                this.SectionConfigGetScreenInfoByScreenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSectionConfigGetScreenInfoByScreenOperationCompleted);
            }
            // screen is sent by value; the two tables are serialized in the same order as the
            // blocking call.
            this.InvokeAsync("SectionConfigGetScreenInfoByScreen", new object[] {
                    user,
                    password,
                    screen,
                    dtScreenInfo,
                    dtSectionUserInfo}, this.SectionConfigGetScreenInfoByScreenOperationCompleted, userState);
        }
        
        private void OnSectionConfigGetScreenInfoByScreenOperationCompleted(object arg) {
            // No handler means the result of this request is discarded.
            if ((this.sectionConfigGetScreenInfoByScreenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion data is handed over unchanged; the typed arguments read the tables
                // from Results slots 1 and 2.
                this.sectionConfigGetScreenInfoByScreenCompleted(this, new SectionConfigGetScreenInfoByScreenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SectionConfigGetScreenInfoByGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SectionConfigGetScreenInfoByGroup(string user, string password, int group, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo, ref R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // The request shape matches SectionConfigGetScreenInfoByScreen apart from the web
            // method name; the int in third position is sent as the element named group.
            object[] results = this.Invoke("SectionConfigGetScreenInfoByGroup", new object[] {
                        user,
                        password,
                        group,
                        dtScreenInfo,
                        dtSectionUserInfo});
            // Updated screen table from slot 1.
            dtScreenInfo = ((M_Screen.M_ScreenInfoDataTable)(results[1]));
            // Updated section-user table from slot 2.
            dtSectionUserInfo = ((R_SectionUser.R_SectionUserInfoDataTable)(results[2]));
            // Returns slot 0; a nil result element gives null.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void SectionConfigGetScreenInfoByGroupAsync(string user, string password, int group, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // Convenience overload that passes a null userState.
            this.SectionConfigGetScreenInfoByGroupAsync(user, password, group, dtScreenInfo, dtSectionUserInfo, null);
        }
        
        /// <remarks/>
        public void SectionConfigGetScreenInfoByGroupAsync(string user, string password, int group, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo, object userState) {
            // Builds the completion callback only once; later calls reuse it.
            if ((this.SectionConfigGetScreenInfoByGroupOperationCompleted == null)) {
                this.SectionConfigGetScreenInfoByGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSectionConfigGetScreenInfoByGroupOperationCompleted);
            }
            // Elements in the same order as the blocking call, so both forms bind to the same
            // parameters.
            this.InvokeAsync("SectionConfigGetScreenInfoByGroup", new object[] {
                    user,
                    password,
                    group,
                    dtScreenInfo,
                    dtSectionUserInfo}, this.SectionConfigGetScreenInfoByGroupOperationCompleted, userState);
        }
        
        private void OnSectionConfigGetScreenInfoByGroupOperationCompleted(object arg) {
            // Handler absent means no notification.
            if ((this.sectionConfigGetScreenInfoByGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments expose the same slots as the blocking call returns.
                this.sectionConfigGetScreenInfoByGroupCompleted(this, new SectionConfigGetScreenInfoByGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SectionConfigSetDataByGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SectionConfigSetDataByGroup(string user, string password, int group, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo, ref R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // The caller's tables carry the data to be stored; both are sent in the request and
            // replaced from the response, so the caller ends up with the server's version.
            object[] results = this.Invoke("SectionConfigSetDataByGroup", new object[] {
                        user,
                        password,
                        group,
                        dtScreenInfo,
                        dtSectionUserInfo});
            // After a successful call dtScreenInfo refers to a new table from the response, so
            // edits made to the old object before the call are not in it unless the server sent
            // them back.
            dtScreenInfo = ((M_Screen.M_ScreenInfoDataTable)(results[1]));
            // dtSectionUserInfo is swapped the same way.
            dtSectionUserInfo = ((R_SectionUser.R_SectionUserInfoDataTable)(results[2]));
            // The int? result is the only status the blocking form exposes besides exceptions from
            // Invoke.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void SectionConfigSetDataByGroupAsync(string user, string password, int group, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // Null userState forward.
            this.SectionConfigSetDataByGroupAsync(user, password, group, dtScreenInfo, dtSectionUserInfo, null);
        }
        
        /// <remarks/>
        public void SectionConfigSetDataByGroupAsync(string user, string password, int group, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo, object userState) {
            // First async call creates the callback; it is reused afterwards.
            if ((this.SectionConfigSetDataByGroupOperationCompleted == null)) {
                this.SectionConfigSetDataByGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSectionConfigSetDataByGroupOperationCompleted);
            }
            // The tables are sent by value and not updated in place; the server's copies arrive in
            // the completed event.
            this.InvokeAsync("SectionConfigSetDataByGroup", new object[] {
                    user,
                    password,
                    group,
                    dtScreenInfo,
                    dtSectionUserInfo}, this.SectionConfigSetDataByGroupOperationCompleted, userState);
        }
        
        private void OnSectionConfigSetDataByGroupOperationCompleted(object arg) {
            // If no handler is set, nothing reports whether the save succeeded.
            if ((this.sectionConfigSetDataByGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results slot 0 holds the result code and slots 1 and 2 the returned tables.
                this.sectionConfigSetDataByGroupCompleted(this, new SectionConfigSetDataByGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SectionConfigSetDataByScreen", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SectionConfigSetDataByScreen(string user, string password, int screen, ref M_Screen.M_ScreenInfoDataTable dtScreenInfo, ref R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // Same layout as SectionConfigSetDataByGroup, but the int in third position is sent as
            // the element named screen.
            object[] results = this.Invoke("SectionConfigSetDataByScreen", new object[] {
                        user,
                        password,
                        screen,
                        dtScreenInfo,
                        dtSectionUserInfo});
            // Slot 1 replaces the caller's screen table.
            dtScreenInfo = ((M_Screen.M_ScreenInfoDataTable)(results[1]));
            // Slot 2 replaces the caller's section-user table.
            dtSectionUserInfo = ((R_SectionUser.R_SectionUserInfoDataTable)(results[2]));
            // Returns slot 0, null when the response element was nil.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void SectionConfigSetDataByScreenAsync(string user, string password, int screen, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo) {
            // Forwards with a null userState.
            this.SectionConfigSetDataByScreenAsync(user, password, screen, dtScreenInfo, dtSectionUserInfo, null);
        }
        
        /// <remarks/>
        public void SectionConfigSetDataByScreenAsync(string user, string password, int screen, M_Screen.M_ScreenInfoDataTable dtScreenInfo, R_SectionUser.R_SectionUserInfoDataTable dtSectionUserInfo, object userState) {
            // Lazy creation of this operation's callback field.
            if ((this.SectionConfigSetDataByScreenOperationCompleted == null)) {
                this.SectionConfigSetDataByScreenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSectionConfigSetDataByScreenOperationCompleted);
            }
            // The ref tables of the blocking form become by-value arguments here.
            this.InvokeAsync("SectionConfigSetDataByScreen", new object[] {
                    user,
                    password,
                    screen,
                    dtScreenInfo,
                    dtSectionUserInfo}, this.SectionConfigSetDataByScreenOperationCompleted, userState);
        }
        
        private void OnSectionConfigSetDataByScreenOperationCompleted(object arg) {
            // Completion is dropped when no handler is attached.
            if ((this.sectionConfigSetDataByScreenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion data for the handler; the table slots match the
                // blocking form.
                this.sectionConfigSetDataByScreenCompleted(this, new SectionConfigSetDataByScreenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AuditConfigGetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AuditConfigGetData(string user, string password, ref M_Program.M_ProgramInfoDataTable dtProgramInfo) {
            // The request carries only the credentials and the program table.
            object[] results = this.Invoke("AuditConfigGetData", new object[] {
                        user,
                        password,
                        dtProgramInfo});
            // The single ref table comes back in slot 1 and replaces the caller's reference.
            dtProgramInfo = ((M_Program.M_ProgramInfoDataTable)(results[1]));
            // Slot 0 is the nullable result.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void AuditConfigGetDataAsync(string user, string password, M_Program.M_ProgramInfoDataTable dtProgramInfo) {
            // Passes null as userState.
            this.AuditConfigGetDataAsync(user, password, dtProgramInfo, null);
        }
        
        /// <remarks/>
        public void AuditConfigGetDataAsync(string user, string password, M_Program.M_ProgramInfoDataTable dtProgramInfo, object userState) {
            // One callback for every async AuditConfigGetData call, created on the first.
            if ((this.AuditConfigGetDataOperationCompleted == null)) {
                this.AuditConfigGetDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuditConfigGetDataOperationCompleted);
            }
            // dtProgramInfo is sent by value; the updated table is available only through the
            // completed event.
            this.InvokeAsync("AuditConfigGetData", new object[] {
                    user,
                    password,
                    dtProgramInfo}, this.AuditConfigGetDataOperationCompleted, userState);
        }
        
        private void OnAuditConfigGetDataOperationCompleted(object arg) {
            // No handler means the returned table is lost.
            if ((this.auditConfigGetDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments read the table from Results slot 1.
                this.auditConfigGetDataCompleted(this, new AuditConfigGetDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AuditConfigSetAudit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AuditConfigSetAudit(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram) {
            // dtScreenProgram is a plain parameter, so it is sent but never read back; any change
            // the server makes to it does not reach the caller.
            object[] results = this.Invoke("AuditConfigSetAudit", new object[] {
                        user,
                        password,
                        dtScreenProgram});
            // Slot 0 is the only slot read, because this web method has no ref parameters.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void AuditConfigSetAuditAsync(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram) {
            // Null userState forward.
            this.AuditConfigSetAuditAsync(user, password, dtScreenProgram, null);
        }
        
        /// <remarks/>
        public void AuditConfigSetAuditAsync(string user, string password, R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram, object userState) {
            // Creates the callback on first use.
            if ((this.AuditConfigSetAuditOperationCompleted == null)) {
                this.AuditConfigSetAuditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuditConfigSetAuditOperationCompleted);
            }
            // Same three elements as the blocking call, in the same order.
            this.InvokeAsync("AuditConfigSetAudit", new object[] {
                    user,
                    password,
                    dtScreenProgram}, this.AuditConfigSetAuditOperationCompleted, userState);
        }
        
        private void OnAuditConfigSetAuditOperationCompleted(object arg) {
            // Without a handler the result code and any Error are discarded.
            if ((this.auditConfigSetAuditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds only the result code in slot 0 for this operation.
                this.auditConfigSetAuditCompleted(this, new AuditConfigSetAuditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigGetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EditConfigGetData(string user, string password, ref R_SectionUser.R_SectionSubmitDataTable dtSectionSubmit, ref string txt, bool isNull) {
            // isNull is an ordinary bool sent after txt; only dtSectionSubmit and txt are
            // returned, because they are the only ref parameters.
            object[] results = this.Invoke("EditConfigGetData", new object[] {
                        user,
                        password,
                        dtSectionSubmit,
                        txt,
                        isNull});
            // Slot 1 is the submitted-section table, replacing the caller's reference.
            dtSectionSubmit = ((R_SectionUser.R_SectionSubmitDataTable)(results[1]));
            // Slot 2 is the returned string; casting a null slot to string yields null instead of
            // throwing, so txt may come back null.
            txt = ((string)(results[2]));
            // Returned after both ref values are updated.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void EditConfigGetDataAsync(string user, string password, R_SectionUser.R_SectionSubmitDataTable dtSectionSubmit, string txt, bool isNull) {
            // Forwards with a null userState.
            this.EditConfigGetDataAsync(user, password, dtSectionSubmit, txt, isNull, null);
        }
        
        /// <remarks/>
        public void EditConfigGetDataAsync(string user, string password, R_SectionUser.R_SectionSubmitDataTable dtSectionSubmit, string txt, bool isNull, object userState) {
            // The callback is created once and reused by later async calls.
            if ((this.EditConfigGetDataOperationCompleted == null)) {
                this.EditConfigGetDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditConfigGetDataOperationCompleted);
            }
            // txt is sent by value here; the server's string arrives only in the completed event's
            // Results.
            this.InvokeAsync("EditConfigGetData", new object[] {
                    user,
                    password,
                    dtSectionSubmit,
                    txt,
                    isNull}, this.EditConfigGetDataOperationCompleted, userState);
        }
        
        private void OnEditConfigGetDataOperationCompleted(object arg) {
            // When editConfigGetDataCompleted is null the completion is discarded.
            if ((this.editConfigGetDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments find the table in Results slot 1 and the string in slot 2.
                this.editConfigGetDataCompleted(this, new EditConfigGetDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigGetDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EditConfigGetDetail(string user, string password, int screenID, string programName, int width, int height, int screenType, int deviceType, int sectionID, ref M_Program.M_ProgramDataTable dtProgram, ref int state, int typeA) {
            // Twelve elements bound by position: screen, program, size, type and section values
            // first, then dtProgram and state, then typeA. Swapping two ints here would go
            // unnoticed by the compiler but change what the server receives.
            object[] results = this.Invoke("EditConfigGetDetail", new object[] {
                        user,
                        password,
                        screenID,
                        programName,
                        width,
                        height,
                        screenType,
                        deviceType,
                        sectionID,
                        dtProgram,
                        state,
                        typeA});
            // Slot 1 is dtProgram, the first ref parameter.
            dtProgram = ((M_Program.M_ProgramDataTable)(results[1]));
            // Slot 2 is state even though typeA follows it in the signature, because only ref
            // parameters are returned, in signature order.
            state = ((int)(results[2]));
            // The nullable result comes from slot 0 as in every other operation.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void EditConfigGetDetailAsync(string user, string password, int screenID, string programName, int width, int height, int screenType, int deviceType, int sectionID, M_Program.M_ProgramDataTable dtProgram, int state, int typeA) {
            // Passes null as userState to the full overload.
            this.EditConfigGetDetailAsync(user, password, screenID, programName, width, height, screenType, deviceType, sectionID, dtProgram, state, typeA, null);
        }
        
        /// <remarks/>
        public void EditConfigGetDetailAsync(string user, string password, int screenID, string programName, int width, int height, int screenType, int deviceType, int sectionID, M_Program.M_ProgramDataTable dtProgram, int state, int typeA, object userState) {
            // First async call builds the callback; later calls reuse it.
            if ((this.EditConfigGetDetailOperationCompleted == null)) {
                this.EditConfigGetDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditConfigGetDetailOperationCompleted);
            }
            // state and dtProgram are sent by value; their updated values come back only through
            // the completed event.
            this.InvokeAsync("EditConfigGetDetail", new object[] {
                    user,
                    password,
                    screenID,
                    programName,
                    width,
                    height,
                    screenType,
                    deviceType,
                    sectionID,
                    dtProgram,
                    state,
                    typeA}, this.EditConfigGetDetailOperationCompleted, userState);
        }
        
        private void OnEditConfigGetDetailOperationCompleted(object arg) {
            // No handler means the returned program table and state are lost.
            if ((this.editConfigGetDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments read dtProgram from Results slot 1 and state from slot 2.
                this.editConfigGetDetailCompleted(this, new EditConfigGetDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigSetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EditConfigSetData(string user, string password, int screenID, int sectionID, int programID, ref M_Program.M_ProgramDataTable dtProgram) {
            // screenID, sectionID and programID are plain ints; only dtProgram is returned.
            object[] results = this.Invoke("EditConfigSetData", new object[] {
                        user,
                        password,
                        screenID,
                        sectionID,
                        programID,
                        dtProgram});
            // Slot 1 replaces the caller's program table with the server's.
            dtProgram = ((M_Program.M_ProgramDataTable)(results[1]));
            // The nullable result is read last.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void EditConfigSetDataAsync(string user, string password, int screenID, int sectionID, int programID, M_Program.M_ProgramDataTable dtProgram) {
            // Forwards with a null userState.
            this.EditConfigSetDataAsync(user, password, screenID, sectionID, programID, dtProgram, null);
        }
        
        /// <remarks/>
        public void EditConfigSetDataAsync(string user, string password, int screenID, int sectionID, int programID, M_Program.M_ProgramDataTable dtProgram, object userState) {
            // Lazy one-time creation of the completion callback.
            if ((this.EditConfigSetDataOperationCompleted == null)) {
                this.EditConfigSetDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditConfigSetDataOperationCompleted);
            }
            // Same order as the blocking call, so both bind to the same web method parameters.
            this.InvokeAsync("EditConfigSetData", new object[] {
                    user,
                    password,
                    screenID,
                    sectionID,
                    programID,
                    dtProgram}, this.EditConfigSetDataOperationCompleted, userState);
        }
        
        private void OnEditConfigSetDataOperationCompleted(object arg) {
            // Without a handler, completion of the save goes unreported.
            if ((this.editConfigSetDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results slot 1 holds the updated program table and slot 0 the result code.
                this.editConfigSetDataCompleted(this, new EditConfigSetDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigGetProgramState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EditConfigGetProgramState(string user, string password, int programID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref System.Nullable<int> state) {
            // state is a nillable int, so a null value is sent as a nil element rather than left
            // out, and the server can tell it apart from 0.
            object[] results = this.Invoke("EditConfigGetProgramState", new object[] {
                        user,
                        password,
                        programID,
                        state});
            // A nil state element in the response yields null, distinct from 0.
            state = ((System.Nullable<int>)(results[1]));
            // Slot 0 is the call's own nullable result, separate from state.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void EditConfigGetProgramStateAsync(string user, string password, int programID, System.Nullable<int> state) {
            // Passes null as userState.
            this.EditConfigGetProgramStateAsync(user, password, programID, state, null);
        }
        
        /// <remarks/>
        public void EditConfigGetProgramStateAsync(string user, string password, int programID, System.Nullable<int> state, object userState) {
            // The callback is created on the first async call of this operation and reused
            // afterwards.
            if ((this.EditConfigGetProgramStateOperationCompleted == null)) {
                this.EditConfigGetProgramStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditConfigGetProgramStateOperationCompleted);
            }
            // The nullable state is sent by value; the server's state arrives only in the
            // completed event.
            this.InvokeAsync("EditConfigGetProgramState", new object[] {
                        user,
                        password,
                        programID,
                        state}, this.EditConfigGetProgramStateOperationCompleted, userState);
        }
        
        private void OnEditConfigGetProgramStateOperationCompleted(object arg) {
            // If no handler is attached, the state result is discarded.
            if ((this.editConfigGetProgramStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments read state from Results slot 1, where it may be null.
                this.editConfigGetProgramStateCompleted(this, new EditConfigGetProgramStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
