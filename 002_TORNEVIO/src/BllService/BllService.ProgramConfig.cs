/*
 * Client-side SOAP proxy calls for program, screen and text-filter configuration on a remote
 * service. Each operation has a blocking method that sends its arguments through Invoke and
 * unpacks the reply array, and two Async overloads that start the same request through
 * InvokeAsync. A reply array holds the integer status at index 0, followed by each ref argument in
 * declaration order. The blocking methods copy those values back into the caller's variables. For
 * async calls, each operation's SendOrPostCallback is created on first use and kept in an instance
 * field; when the call ends, the matching On...Completed method wraps the base-class result in a
 * typed event-args object and raises the operation's event.
 */
namespace TORNEVIO.BllService {
    public partial class BllService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigSetProgramState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EditConfigSetProgramState(string user, string password, int programID, int screenID) {
            // This string must match this method's own name, because Invoke finds the call's SOAP
            // metadata by that name. The array must follow the parameter list order, because the
            // values are serialized in that order into the wrapped request element. Invoke blocks
            // until the reply arrives, and a SOAP fault or transport failure surfaces as an
            // exception rather than a status value.
            object[] results = this.Invoke("EditConfigSetProgramState", new object[] {
                        user,
                        password,
                        programID,
                        screenID});
            // Index 0 is the return element, which is declared nillable. A nil reply becomes null
            // here, while a reply of 3 unboxes to 3, so callers must check HasValue before reading
            // Value.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void EditConfigSetProgramStateAsync(string user, string password, int programID, int screenID) {
            // Null as userState lets this call run alongside other pending calls that also passed
            // null. A non-null state is what the base class uses to tell pending calls apart, for
            // example when CancelAsync is given that state.
            this.EditConfigSetProgramStateAsync(user, password, programID, screenID, null);
        }
        
        /// <remarks/>
        public void EditConfigSetProgramStateAsync(string user, string password, int programID, int screenID, object userState) {
            // The callback delegate is built once per proxy instance and reused by every later
            // async call of this operation, so starting many calls does not allocate a delegate
            // each time.
            if ((this.EditConfigSetProgramStateOperationCompleted == null)) {
                this.EditConfigSetProgramStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditConfigSetProgramStateOperationCompleted);
            }
            // InvokeAsync returns at once. The reply arrives later through the callback, which the
            // base class posts to the synchronization context captured when the call started, so
            // in a UI application the completion runs on the UI thread.
            this.InvokeAsync("EditConfigSetProgramState", new object[] {
                        user,
                        password,
                        programID,
                        screenID}, this.EditConfigSetProgramStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async call finishes, and arg is the InvokeCompletedEventArgs the base
        /// class built from the reply. If nothing is attached to the event field, the result and
        /// any error are silently dropped.
        /// </summary>
        private void OnEditConfigSetProgramStateOperationCompleted(object arg) {
            if ((this.editConfigSetProgramStateCompleted != null)) {
                // The cast holds because the base class always hands this callback an
                // InvokeCompletedEventArgs for calls started through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed through unchanged, so index 0 still holds the nullable status.
                // Error, Cancelled and UserState let a handler tell a failed or cancelled call
                // from a completed one and match it to the call that started it.
                this.editConfigSetProgramStateCompleted(this, new EditConfigSetProgramStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditConfigSetProgramNull", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EditConfigSetProgramNull(string user, string password, int programID) {
            // Same shape as the call above but without a screen ID. Only programID travels in the
            // body, and the reply carries nothing but the status element.
            object[] results = this.Invoke("EditConfigSetProgramNull", new object[] {
                        user,
                        password,
                        programID});
            // With no ref arguments, the reply array has a single entry, so index 0 is its only
            // value.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void EditConfigSetProgramNullAsync(string user, string password, int programID) {
            // Delegates to the overload below with no state object, so the completion event
            // carries a null UserState.
            this.EditConfigSetProgramNullAsync(user, password, programID, null);
        }
        
        /// <remarks/>
        public void EditConfigSetProgramNullAsync(string user, string password, int programID, object userState) {
            // Kept in its own field rather than shared with other operations, so each operation's
            // completions route only to its own On...Completed method and event.
            if ((this.EditConfigSetProgramNullOperationCompleted == null)) {
                this.EditConfigSetProgramNullOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditConfigSetProgramNullOperationCompleted);
            }
            // The three values are serialized in the same order as the blocking call, and the
            // status is returned through the completion event instead of a return value.
            this.InvokeAsync("EditConfigSetProgramNull", new object[] {
                        user,
                        password,
                        programID}, this.EditConfigSetProgramNullOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class once per finished EditConfigSetProgramNull request, whether it
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void OnEditConfigSetProgramNullOperationCompleted(object arg) {
            if ((this.editConfigSetProgramNullCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A handler that reads the result should check Error and Cancelled first, because
                // Results may not hold a usable status when either is set.
                this.editConfigSetProgramNullCompleted(this, new EditConfigSetProgramNullCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckGprsCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CheckGprsCode(string user, string password, int screenID, string gprs_code) {
            // Here the screen ID and a code string go in the body. The reply is a status only, so
            // whatever the server decides about the code is reported solely through the returned
            // integer.
            object[] results = this.Invoke("CheckGprsCode", new object[] {
                        user,
                        password,
                        screenID,
                        gprs_code});
            // A null result is distinct from any numeric status, so callers should not treat
            // HasValue false as the same as a particular code.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void CheckGprsCodeAsync(string user, string password, int screenID, string gprs_code) {
            // Convenience overload that passes a null state, which suits callers that start at
            // most one such check at a time or do not need to match completions to requests.
            this.CheckGprsCodeAsync(user, password, screenID, gprs_code, null);
        }
        
        /// <remarks/>
        public void CheckGprsCodeAsync(string user, string password, int screenID, string gprs_code, object userState) {
            // The null test runs on every async call, but the delegate is created only the first
            // time.
            if ((this.CheckGprsCodeOperationCompleted == null)) {
                this.CheckGprsCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckGprsCodeOperationCompleted);
            }
            // The completion for this request is delivered through
            // OnCheckGprsCodeOperationCompleted, not through a return value.
            this.InvokeAsync("CheckGprsCode", new object[] {
                        user,
                        password,
                        screenID,
                        gprs_code}, this.CheckGprsCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished CheckGprsCode call for subscribers of the event held in
        /// checkGprsCodeCompleted.
        /// </summary>
        private void OnCheckGprsCodeOperationCompleted(object arg) {
            if ((this.checkGprsCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw Results array, where index 0 is the status
                // element.
                this.checkGprsCodeCompleted(this, new CheckGprsCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckWlanCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CheckWlanCode(string user, string password, int screenID, string ip, string port) {
            // ip and port are both strings, so nothing here checks that the port is numeric or the
            // address well-formed. For example, "8080" and "abc" are sent the same way, and any
            // rejection shows up only in the returned status or as a fault.
            object[] results = this.Invoke("CheckWlanCode", new object[] {
                        user,
                        password,
                        screenID,
                        ip,
                        port});
            // The status is the only output, since none of the five arguments are ref.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void CheckWlanCodeAsync(string user, string password, int screenID, string ip, string port) {
            // Forwards with a null userState, so the completion cannot be told apart by state from
            // other null-state CheckWlanCode calls in flight.
            this.CheckWlanCodeAsync(user, password, screenID, ip, port, null);
        }
        
        /// <remarks/>
        public void CheckWlanCodeAsync(string user, string password, int screenID, string ip, string port, object userState) {
            // On first use, the callback is bound to this instance's
            // OnCheckWlanCodeOperationCompleted, which ties the completion to this proxy object.
            if ((this.CheckWlanCodeOperationCompleted == null)) {
                this.CheckWlanCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckWlanCodeOperationCompleted);
            }
            // The argument order must match the blocking call's parameter order, because the same
            // operation metadata drives serialization for both paths.
            this.InvokeAsync("CheckWlanCode", new object[] {
                        user,
                        password,
                        screenID,
                        ip,
                        port}, this.CheckWlanCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured synchronization context after the CheckWlanCode request finishes.
        /// </summary>
        private void OnCheckWlanCodeOperationCompleted(object arg) {
            if ((this.checkWlanCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with this proxy as sender, so a handler shared by several proxies can
                // tell which one completed.
                this.checkWlanCodeCompleted(this, new CheckWlanCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTextFilter", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GetTextFilter(string user, string password, string txt, ref TORNEVIO.BllService.M_TextFilter.M_TextFilterDataTable dtView) {
            // dtView is serialized into the request as well as returned, so the table the caller
            // passes in is sent along with the txt filter text.
            object[] results = this.Invoke("GetTextFilter", new object[] {
                        user,
                        password,
                        txt,
                        dtView});
            // The caller's variable is replaced by a table deserialized from the reply at index 1.
            // The object passed in is not filled in place, so any other reference to the old table
            // still sees the old rows.
            dtView = ((TORNEVIO.BllService.M_TextFilter.M_TextFilterDataTable)(results[1]));
            // The status is read after the table has already been assigned, so dtView is updated
            // even when the status reports a problem.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void GetTextFilterAsync(string user, string password, string txt, TORNEVIO.BllService.M_TextFilter.M_TextFilterDataTable dtView) {
            // The async form takes dtView by value, so the returned table is never written back to
            // the caller's variable. It is available only through the completion event's Results
            // at index 1.
            this.GetTextFilterAsync(user, password, txt, dtView, null);
        }
        
        /// <remarks/>
        public void GetTextFilterAsync(string user, string password, string txt, TORNEVIO.BllService.M_TextFilter.M_TextFilterDataTable dtView, object userState) {
            // Same lazy, once-per-instance setup as the other operations, using its own field.
            if ((this.GetTextFilterOperationCompleted == null)) {
                this.GetTextFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTextFilterOperationCompleted);
            }
            // The table passed here is serialized when the request is built, so changes made to it
            // after this call returns may not be reflected in what is sent.
            this.InvokeAsync("GetTextFilter", new object[] {
                        user,
                        password,
                        txt,
                        dtView}, this.GetTextFilterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the finished GetTextFilter call to the event held in getTextFilterCompleted, if
        /// any handler is attached.
        /// </summary>
        private void OnGetTextFilterOperationCompleted(object arg) {
            if ((this.getTextFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the full Results array, so both the status at index 0 and
                // the returned table at index 1 reach the handler.
                this.getTextFilterCompleted(this, new GetTextFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetTextFilter", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SetTextFilter(string user, string password, ref TORNEVIO.BllService.M_TextFilter.M_TextFilterDataTable dtView) {
            // Sends the whole dtView table to the service, and the reply carries a table back in
            // the same ref slot.
            object[] results = this.Invoke("SetTextFilter", new object[] {
                        user,
                        password,
                        dtView});
            // As with GetTextFilter, the caller's variable now refers to the table from the reply,
            // which may differ from the one sent, for example if the service changed or added
            // rows.
            dtView = ((TORNEVIO.BllService.M_TextFilter.M_TextFilterDataTable)(results[1]));
            // Index 0 is read last, but the order of these two assignments does not affect the
            // result, because both values come from the same completed reply.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void SetTextFilterAsync(string user, string password, TORNEVIO.BllService.M_TextFilter.M_TextFilterDataTable dtView) {
            // Forwards with a null state to the overload below.
            this.SetTextFilterAsync(user, password, dtView, null);
        }
        
        /// <remarks/>
        public void SetTextFilterAsync(string user, string password, TORNEVIO.BllService.M_TextFilter.M_TextFilterDataTable dtView, object userState) {
            // Builds the completion delegate only if this proxy has not yet run an async
            // SetTextFilter.
            if ((this.SetTextFilterOperationCompleted == null)) {
                this.SetTextFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTextFilterOperationCompleted);
            }
            // Unlike the blocking form, this does not replace the caller's dtView. The returned
            // table sits in the completion event's Results at index 1.
            this.InvokeAsync("SetTextFilter", new object[] {
                        user,
                        password,
                        dtView}, this.SetTextFilterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the base class with the outcome of the async SetTextFilter request.
        /// </summary>
        private void OnSetTextFilterOperationCompleted(object arg) {
            if ((this.setTextFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives the status and returned table together, along with any
                // error or cancellation flag.
                this.setTextFilterCompleted(this, new SetTextFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearSendIndex", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ClearSendIndex(string user, string password, TORNEVIO.BllService.T_Send.T_SendDataTable dtView) {
            // dtView is not a ref parameter here, so the table is only sent. Any change the
            // service makes to it is not returned, and the caller's table stays exactly as it was.
            object[] results = this.Invoke("ClearSendIndex", new object[] {
                        user,
                        password,
                        dtView});
            // The reply holds only the status, at index 0.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void ClearSendIndexAsync(string user, string password, TORNEVIO.BllService.T_Send.T_SendDataTable dtView) {
            // Forwards with a null userState, which is allowed for any number of concurrent calls.
            this.ClearSendIndexAsync(user, password, dtView, null);
        }
        
        /// <remarks/>
        public void ClearSendIndexAsync(string user, string password, TORNEVIO.BllService.T_Send.T_SendDataTable dtView, object userState) {
            // Same lazy delegate creation as the other operations, stored in
            // ClearSendIndexOperationCompleted.
            if ((this.ClearSendIndexOperationCompleted == null)) {
                this.ClearSendIndexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearSendIndexOperationCompleted);
            }
            // The table is serialized at request time, and the async form has no way to deliver a
            // changed copy back.
            this.InvokeAsync("ClearSendIndex", new object[] {
                        user,
                        password,
                        dtView}, this.ClearSendIndexOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the async ClearSendIndex request has ended.
        /// </summary>
        private void OnClearSendIndexOperationCompleted(object arg) {
            if ((this.clearSendIndexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the status is of interest to the handler, since the reply carries no other
                // values.
                this.clearSendIndexCompleted(this, new ClearSendIndexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigLoad", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigLoad(string user, string password, ref string filter, ref TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, ref TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram) {
            // filter, dtGroup and dtProgram are all ref, so the reply array has four entries in
            // this order: status, filter, group table, program table. For example, results[3] is
            // the program table even though it is the fifth argument sent.
            object[] results = this.Invoke("ProgramConfigLoad", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtProgram});
            // The caller's filter variable takes whatever string the reply holds at index 1,
            // including null if the reply leaves it nil.
            filter = ((string)(results[1]));
            // The group table from the reply replaces the caller's reference, so rows held in the
            // old table are not merged in.
            dtGroup = ((TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable)(results[2]));
            // The program-user table comes from index 3, after filter and the group table,
            // mirroring the order of the ref parameters.
            dtProgram = ((TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable)(results[3]));
            // The status is read last. The three outputs above are assigned whether or not it
            // signals success.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void ProgramConfigLoadAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram) {
            // The async form takes filter and both tables by value, so the refreshed values arrive
            // only through the completion event's Results at indexes 1 to 3, never in the caller's
            // variables.
            this.ProgramConfigLoadAsync(user, password, filter, dtGroup, dtProgram, null);
        }
        
        /// <remarks/>
        public void ProgramConfigLoadAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram, object userState) {
            // The callback field is specific to this operation and reused across calls.
            if ((this.ProgramConfigLoadOperationCompleted == null)) {
                this.ProgramConfigLoadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProgramConfigLoadOperationCompleted);
            }
            // All three in/out values are sent in full, and the reply carries their new versions
            // in the same order.
            this.InvokeAsync("ProgramConfigLoad", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtProgram}, this.ProgramConfigLoadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the finished ProgramConfigLoad call to handlers of programConfigLoadCompleted.
        /// </summary>
        private void OnProgramConfigLoadOperationCompleted(object arg) {
            if ((this.programConfigLoadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives the four-entry Results array unchanged.
                this.programConfigLoadCompleted(this, new ProgramConfigLoadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigLoadA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigLoadA(string user, string password, ref string filter, ref TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, ref TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram) {
            // Same arguments and reply layout as ProgramConfigLoad, but a different operation name
            // on the wire, so the service may treat the two differently.
            object[] results = this.Invoke("ProgramConfigLoadA", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtProgram});
            // Index 1 again holds the returned filter string, which overwrites the caller's copy.
            filter = ((string)(results[1]));
            // Index 2 holds the group table, replacing the caller's reference as in
            // ProgramConfigLoad.
            dtGroup = ((TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable)(results[2]));
            // Index 3 holds the program-user table.
            dtProgram = ((TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable)(results[3]));
            // The nullable status at index 0 is returned after the outputs are stored.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void ProgramConfigLoadAAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram) {
            // Forwards with a null state, so the completion cannot be told apart by userState from
            // other null-state calls.
            this.ProgramConfigLoadAAsync(user, password, filter, dtGroup, dtProgram, null);
        }
        
        /// <remarks/>
        public void ProgramConfigLoadAAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram, object userState) {
            // The delegate is created lazily for this operation only.
            if ((this.ProgramConfigLoadAOperationCompleted == null)) {
                this.ProgramConfigLoadAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProgramConfigLoadAOperationCompleted);
            }
            // Returned values reach the caller only through the completion event's Results.
            this.InvokeAsync("ProgramConfigLoadA", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtProgram}, this.ProgramConfigLoadAOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context when ProgramConfigLoadA finishes.
        /// </summary>
        private void OnProgramConfigLoadAOperationCompleted(object arg) {
            if ((this.programConfigLoadACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose the same four-entry reply as the blocking form.
                this.programConfigLoadACompleted(this, new ProgramConfigLoadACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigSetType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigSetType(string user, string password, ref string filter, ref TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, ref TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram) {
            // Uses the same three in/out values as ProgramConfigLoad and unpacks its reply the
            // same way, so callers can swap between the two without changing how results are read.
            object[] results = this.Invoke("ProgramConfigSetType", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtProgram});
            // The filter sent may come back changed, and the caller's variable takes the reply's
            // value.
            filter = ((string)(results[1]));
            // The group table from index 2 replaces the caller's reference.
            dtGroup = ((TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable)(results[2]));
            // The program-user table from index 3 replaces the caller's reference.
            dtProgram = ((TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable)(results[3]));
            // The status is returned last, after all three outputs have been copied.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void ProgramConfigSetTypeAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram) {
            // Forwards with a null state to the full overload.
            this.ProgramConfigSetTypeAsync(user, password, filter, dtGroup, dtProgram, null);
        }
        
        /// <remarks/>
        public void ProgramConfigSetTypeAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram, object userState) {
            // The callback is created once per proxy and stored in its own field.
            if ((this.ProgramConfigSetTypeOperationCompleted == null)) {
                this.ProgramConfigSetTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProgramConfigSetTypeOperationCompleted);
            }
            // The request body lists filter and the two tables in the same order as the blocking
            // form.
            this.InvokeAsync("ProgramConfigSetType", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtProgram}, this.ProgramConfigSetTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when ProgramConfigSetType completes, fails or is cancelled.
        /// </summary>
        private void OnProgramConfigSetTypeOperationCompleted(object arg) {
            if ((this.programConfigSetTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers get the status and the three returned values through Results.
                this.programConfigSetTypeCompleted(this, new ProgramConfigSetTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RuleDialogLoad", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RuleDialogLoad(string user, string password, ref string filter, ref TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, ref TORNEVIO.BllService.M_Screen.M_ScreenRuleDataTable dtRule) {
            // The third in/out value here is a screen-rule table rather than a program table. The
            // reply layout is status, filter, group table, rule table.
            object[] results = this.Invoke("RuleDialogLoad", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtRule});
            // The returned filter replaces the caller's string.
            filter = ((string)(results[1]));
            // The group table comes back at index 2, the same slot as in the program-loading
            // calls.
            dtGroup = ((TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable)(results[2]));
            // Index 3 carries the screen-rule table, which must be cast to that type rather than
            // the program-user table used elsewhere.
            dtRule = ((TORNEVIO.BllService.M_Screen.M_ScreenRuleDataTable)(results[3]));
            // The status is returned after all outputs are stored.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void RuleDialogLoadAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.M_Screen.M_ScreenRuleDataTable dtRule) {
            // Forwards with a null userState.
            this.RuleDialogLoadAsync(user, password, filter, dtGroup, dtRule, null);
        }
        
        /// <remarks/>
        public void RuleDialogLoadAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.M_Screen.M_ScreenRuleDataTable dtRule, object userState) {
            // The callback is built once and reused by later async RuleDialogLoad calls.
            if ((this.RuleDialogLoadOperationCompleted == null)) {
                this.RuleDialogLoadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRuleDialogLoadOperationCompleted);
            }
            // The rule table goes last, matching its position in the blocking call.
            this.InvokeAsync("RuleDialogLoad", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtRule}, this.RuleDialogLoadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked with the outcome of the async RuleDialogLoad request.
        /// </summary>
        private void OnRuleDialogLoadOperationCompleted(object arg) {
            if ((this.ruleDialogLoadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the four-entry reply with the rule table at index 3.
                this.ruleDialogLoadCompleted(this, new RuleDialogLoadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigAddProgram", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigAddProgram(string user, string password, ref string filter, ref TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, ref TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram, int typeID, string typeName, TORNEVIO.BllService.M_Program.M_ProgramDataTable dtNew) {
            // Eight values are sent, but only filter, dtGroup and dtProgram are ref. typeID,
            // typeName and dtNew are inputs only, so the reply has just four entries and dtNew is
            // never replaced from it.
            object[] results = this.Invoke("ProgramConfigAddProgram", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtProgram,
                        typeID,
                        typeName,
                        dtNew});
            // The reply's filter string overwrites the caller's, as in the load calls.
            filter = ((string)(results[1]));
            // The group table is refreshed from index 2 after the add.
            dtGroup = ((TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable)(results[2]));
            // The program-user table is refreshed from index 3. Index 4 and above are not read,
            // since the reply has no entries for the input-only arguments.
            dtProgram = ((TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable)(results[3]));
            // The status is returned last, with the refreshed outputs already assigned.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void ProgramConfigAddProgramAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram, int typeID, string typeName, TORNEVIO.BllService.M_Program.M_ProgramDataTable dtNew) {
            // Forwards all eight values with a null state.
            this.ProgramConfigAddProgramAsync(user, password, filter, dtGroup, dtProgram, typeID, typeName, dtNew, null);
        }
        
        /// <remarks/>
        public void ProgramConfigAddProgramAsync(string user, string password, string filter, TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupDataTable dtGroup, TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable dtProgram, int typeID, string typeName, TORNEVIO.BllService.M_Program.M_ProgramDataTable dtNew, object userState) {
            // Same lazy, per-operation delegate setup.
            if ((this.ProgramConfigAddProgramOperationCompleted == null)) {
                this.ProgramConfigAddProgramOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProgramConfigAddProgramOperationCompleted);
            }
            // The order of all eight values must match the blocking call, because the operation
            // metadata fixes the element order in the request.
            this.InvokeAsync("ProgramConfigAddProgram", new object[] {
                        user,
                        password,
                        filter,
                        dtGroup,
                        dtProgram,
                        typeID,
                        typeName,
                        dtNew}, this.ProgramConfigAddProgramOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async ProgramConfigAddProgram request finishes.
        /// </summary>
        private void OnProgramConfigAddProgramOperationCompleted(object arg) {
            if ((this.programConfigAddProgramCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive the refreshed filter and tables in Results at indexes 1 to 3.
                this.programConfigAddProgramCompleted(this, new ProgramConfigAddProgramCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigGetDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigGetDetail(string user, string password, int programID, ref TORNEVIO.BllService.M_Program.M_ProgramDetailDataTable dtDetail, ref TORNEVIO.BllService.M_Screen.M_ScreenSearchDataTable dtSearch) {
            // programID is input only, while the detail table and the screen-search table are ref.
            // The reply layout is status, detail table, search table.
            object[] results = this.Invoke("ProgramConfigGetDetail", new object[] {
                        user,
                        password,
                        programID,
                        dtDetail,
                        dtSearch});
            // The detail table from index 1 replaces the caller's reference.
            dtDetail = ((TORNEVIO.BllService.M_Program.M_ProgramDetailDataTable)(results[1]));
            // The search table from index 2 replaces the caller's reference.
            dtSearch = ((TORNEVIO.BllService.M_Screen.M_ScreenSearchDataTable)(results[2]));
            // The status is read from index 0 and returned.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void ProgramConfigGetDetailAsync(string user, string password, int programID, TORNEVIO.BllService.M_Program.M_ProgramDetailDataTable dtDetail, TORNEVIO.BllService.M_Screen.M_ScreenSearchDataTable dtSearch) {
            // Forwards with a null userState.
            this.ProgramConfigGetDetailAsync(user, password, programID, dtDetail, dtSearch, null);
        }
        
        /// <remarks/>
        public void ProgramConfigGetDetailAsync(string user, string password, int programID, TORNEVIO.BllService.M_Program.M_ProgramDetailDataTable dtDetail, TORNEVIO.BllService.M_Screen.M_ScreenSearchDataTable dtSearch, object userState) {
            // The completion delegate is created once per instance for this operation.
            if ((this.ProgramConfigGetDetailOperationCompleted == null)) {
                this.ProgramConfigGetDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProgramConfigGetDetailOperationCompleted);
            }
            // Both tables are sent in the request, and their replacements arrive only in the
            // completion event's Results.
            this.InvokeAsync("ProgramConfigGetDetail", new object[] {
                        user,
                        password,
                        programID,
                        dtDetail,
                        dtSearch}, this.ProgramConfigGetDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called when the async ProgramConfigGetDetail request ends.
        /// </summary>
        private void OnProgramConfigGetDetailOperationCompleted(object arg) {
            if ((this.programConfigGetDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler gets the status and both returned tables through the typed args.
                this.programConfigGetDetailCompleted(this, new ProgramConfigGetDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigSetNull", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigSetNull(string user, string password, int programID) {
            // Sends just a program ID and returns only a status. No table comes back, so any local
            // copy of the affected data stays as it was until it is reloaded.
            object[] results = this.Invoke("ProgramConfigSetNull", new object[] {
                        user,
                        password,
                        programID});
            // The single-entry reply holds the nullable status at index 0.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void ProgramConfigSetNullAsync(string user, string password, int programID) {
            // Forwards with a null state to the overload below.
            this.ProgramConfigSetNullAsync(user, password, programID, null);
        }
        
        /// <remarks/>
        public void ProgramConfigSetNullAsync(string user, string password, int programID, object userState) {
            // Lazy, once-per-instance delegate creation, as for every operation in this class.
            if ((this.ProgramConfigSetNullOperationCompleted == null)) {
                this.ProgramConfigSetNullOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProgramConfigSetNullOperationCompleted);
            }
            // The reply's status is delivered through the completion event.
            this.InvokeAsync("ProgramConfigSetNull", new object[] {
                        user,
                        password,
                        programID}, this.ProgramConfigSetNullOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async ProgramConfigSetNull call completes.
        /// </summary>
        private void OnProgramConfigSetNullOperationCompleted(object arg) {
            if ((this.programConfigSetNullCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers should check Error and Cancelled before using the status in Results.
                this.programConfigSetNullCompleted(this, new ProgramConfigSetNullCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecuritySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProgramConfigSetNullBySingle", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProgramConfigSetNullBySingle(string user, string password, int programID, int screenID, int sectionID) {
            // Narrows the previous call by also sending screen and section IDs. The three integers
            // must stay in this order, matching the parameter list.
            object[] results = this.Invoke("ProgramConfigSetNullBySingle", new object[] {
                        user,
                        password,
                        programID,
                        screenID,
                        sectionID});
            // The status is the only output, at index 0.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void ProgramConfigSetNullBySingleAsync(string user, string password, int programID, int screenID, int sectionID) {
            // Forwards with a null userState.
            this.ProgramConfigSetNullBySingleAsync(user, password, programID, screenID, sectionID, null);
        }
        
        /// <remarks/>
        public void ProgramConfigSetNullBySingleAsync(string user, string password, int programID, int screenID, int sectionID, object userState) {
            // The callback is created the first time and reused after that.
            if ((this.ProgramConfigSetNullBySingleOperationCompleted == null)) {
                this.ProgramConfigSetNullBySingleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProgramConfigSetNullBySingleOperationCompleted);
            }
            // The three IDs are serialized after the credentials, in the same order as the
            // blocking form.
            this.InvokeAsync("ProgramConfigSetNullBySingle", new object[] {
                        user,
                        password,
                        programID,
                        screenID,
                        sectionID}, this.ProgramConfigSetNullBySingleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when the async ProgramConfigSetNullBySingle request has ended.
        /// </summary>
        private void OnProgramConfigSetNullBySingleOperationCompleted(object arg) {
            if ((this.programConfigSetNullBySingleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with this proxy as sender and the raw reply, error,
                // cancellation flag and user state wrapped in the typed args.
                this.programConfigSetNullBySingleCompleted(this, new ProgramConfigSetNullBySingleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
