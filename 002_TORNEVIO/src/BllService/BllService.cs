namespace TORNEVIO.BllService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BllServiceSoap", Namespace="http://tempuri.org/")]
    public partial class BllService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        private SecuritySoapHeader securitySoapHeaderValueField;
        
        private System.Threading.SendOrPostCallback ScreenConfigGetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScreenConfigSetGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScreenConfigGetScreenInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScreenConfigGetScreenInfoUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScreenConfigSetScreenInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback TerminalConfigGetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback TerminalConfigGetScreenUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserDialogGetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback TerminalConfigSetScreenUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SectionConfigGetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SectionConfigGetDataGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SectionConfigGetScreenInfoByScreenOperationCompleted;
        
        private System.Threading.SendOrPostCallback SectionConfigGetScreenInfoByGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SectionConfigSetDataByGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SectionConfigSetDataByScreenOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuditConfigGetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuditConfigSetAuditOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditConfigGetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditConfigGetDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditConfigSetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditConfigGetProgramStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditConfigSetProgramStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditConfigSetProgramNullOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckGprsCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckWlanCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTextFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTextFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearSendIndexOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigLoadOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigLoadAOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigSetTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RuleDialogLoadOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigAddProgramOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigGetDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigSetNullOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigSetNullBySingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigSetDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScreenDialogGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigSetTerminalOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigClearIndexOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigSetProgramStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProgramConfigDelTerminalOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditConfigGetStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScreenDialogGetScreenGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutoConfigGetAutoFitRuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutoConfigSetAutoFitRuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdByTypeAOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendConfigGetSendProgramOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendConfigSetSendSingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendConfigSetSendAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendConfigSetCancelAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendConfigGetProgramStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuditConfigLoadDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSendLogOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public BllService() {
            this.Url = global::TORNEVIO.Properties.Settings.Default.Client_BllService_BllService;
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
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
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
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        /// <remarks/>
        public event ScreenConfigGetDataCompletedEventHandler ScreenConfigGetDataCompleted;
        
        /// <remarks/>
        public event ScreenConfigSetGroupCompletedEventHandler ScreenConfigSetGroupCompleted;
        
        /// <remarks/>
        public event ScreenConfigGetScreenInfoCompletedEventHandler ScreenConfigGetScreenInfoCompleted;
        
        /// <remarks/>
        public event ScreenConfigGetScreenInfoUserCompletedEventHandler ScreenConfigGetScreenInfoUserCompleted;
        
        /// <remarks/>
        public event ScreenConfigSetScreenInfoCompletedEventHandler ScreenConfigSetScreenInfoCompleted;
        
        /// <remarks/>
        public event TerminalConfigGetDataCompletedEventHandler TerminalConfigGetDataCompleted;
        
        /// <remarks/>
        public event TerminalConfigGetScreenUserCompletedEventHandler TerminalConfigGetScreenUserCompleted;
        
        /// <remarks/>
        public event UserDialogGetDataCompletedEventHandler UserDialogGetDataCompleted;
        
        /// <remarks/>
        public event TerminalConfigSetScreenUserCompletedEventHandler TerminalConfigSetScreenUserCompleted;
        
        /// <remarks/>
        public event SectionConfigGetDataCompletedEventHandler SectionConfigGetDataCompleted;
        
        /// <remarks/>
        public event SectionConfigGetDataGroupCompletedEventHandler SectionConfigGetDataGroupCompleted;
        
        /// <remarks/>
        public event SectionConfigGetScreenInfoByScreenCompletedEventHandler SectionConfigGetScreenInfoByScreenCompleted;
        
        /// <remarks/>
        public event SectionConfigGetScreenInfoByGroupCompletedEventHandler SectionConfigGetScreenInfoByGroupCompleted;
        
        /// <remarks/>
        public event SectionConfigSetDataByGroupCompletedEventHandler SectionConfigSetDataByGroupCompleted;
        
        /// <remarks/>
        public event SectionConfigSetDataByScreenCompletedEventHandler SectionConfigSetDataByScreenCompleted;
        
        /// <remarks/>
        public event AuditConfigGetDataCompletedEventHandler AuditConfigGetDataCompleted;
        
        /// <remarks/>
        public event AuditConfigSetAuditCompletedEventHandler AuditConfigSetAuditCompleted;
    }
}
