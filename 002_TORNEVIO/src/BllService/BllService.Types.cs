/*
 * Declares the SOAP header that the calls carry, and a completion delegate with its event-args
 * type for each asynchronous web method. The header serializes as an element in the service's XML
 * namespace and holds a SecurityCode string. XmlAnyAttribute collects any attributes on that
 * element that no property maps, so they survive deserialization. A handler sees only Error,
 * Cancelled and UserState on its args; the status code and reply tables that the synchronous
 * methods unpack from the results array are not reachable through e.
 */
namespace TORNEVIO.BllService {
    using System;
    using System.ComponentModel;
    
    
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
    
    // Completion delegates and arguments of the asynchronous calls (BllService.cs and
    // BllService.Events.cs declare the events, BllService.SectionAuditEdit.cs and
    // BllService.ProgramConfig.cs raise them). No caller uses the asynchronous calls, so the
    // arguments keep only what AsyncCompletedEventArgs holds.
    
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);
    public partial class HelloWorldCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Passing exception, cancelled and userState up gives handlers Error, Cancelled and
        /// UserState. RaiseExceptionIfNecessary then throws InvalidOperationException when the call
        /// was cancelled, or a TargetInvocationException wrapping Error when one is set.
        /// </summary>
        internal HelloWorldCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// A field of this delegate type is multicast: += appends handlers, and invoking it runs them
    /// in subscription order, stopping at the first one that throws.
    /// </summary>
    public delegate void ScreenConfigGetDataCompletedEventHandler(object sender, ScreenConfigGetDataCompletedEventArgs e);
    public partial class ScreenConfigGetDataCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// For ScreenConfigGetData, results would hold the status, group tree and screen info at 0,
        /// 1 and 2, as the synchronous call reads them; none of these reach the base.
        /// </summary>
        internal ScreenConfigGetDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// The (object sender, args) signature fits the standard event pattern, so any method with
    /// matching parameters converts to it.
    /// </summary>
    public delegate void ScreenConfigSetGroupCompletedEventHandler(object sender, ScreenConfigSetGroupCompletedEventArgs e);
    public partial class ScreenConfigSetGroupCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Internal, so code outside this assembly can read these args but cannot build them.
        /// </summary>
        internal ScreenConfigSetGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// The pair below follows the same delegate-and-args pattern as the pairs above it.
    /// </summary>
    public delegate void ScreenConfigGetScreenInfoCompletedEventHandler(object sender, ScreenConfigGetScreenInfoCompletedEventArgs e);
    public partial class ScreenConfigGetScreenInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Being partial, this class can gain members from another declaration in the same assembly
        /// without this line changing.
        /// </summary>
        internal ScreenConfigGetScreenInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Completion type for ScreenConfigGetScreenInfoUser, whose results would carry dtScreenInfo at
    /// index 1.
    /// </summary>
    public delegate void ScreenConfigGetScreenInfoUserCompletedEventHandler(object sender, ScreenConfigGetScreenInfoUserCompletedEventArgs e);
    public partial class ScreenConfigGetScreenInfoUserCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The screen-info table at results index 1 is not kept, so a handler has to repeat the
        /// synchronous call to get it.
        /// </summary>
        internal ScreenConfigGetScreenInfoUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Delegate for the screen-info set operation; no field of this type is declared alongside the
    /// other completion fields.
    /// </summary>
    public delegate void ScreenConfigSetScreenInfoCompletedEventHandler(object sender, ScreenConfigSetScreenInfoCompletedEventArgs e);
    public partial class ScreenConfigSetScreenInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// UserState returns whatever object the caller supplied, and it is the only way to tell
        /// overlapping calls of one operation apart.
        /// </summary>
        internal ScreenConfigSetScreenInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Delegate for TerminalConfigGetData, whose reply holds the group tree at 1 and the
    /// screen-user table at 2.
    /// </summary>
    public delegate void TerminalConfigGetDataCompletedEventHandler(object sender, TerminalConfigGetDataCompletedEventArgs e);
    public partial class TerminalConfigGetDataCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Neither reply table from results reaches the base; only the error, cancel flag and state
        /// do.
        /// </summary>
        internal TerminalConfigGetDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Delegate for TerminalConfigGetScreenUser; its reply has the screen-user table at index 1.
    /// </summary>
    public delegate void TerminalConfigGetScreenUserCompletedEventHandler(object sender, TerminalConfigGetScreenUserCompletedEventArgs e);
    public partial class TerminalConfigGetScreenUserCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// A null exception with cancelled false leaves Error null and Cancelled false, so
        /// RaiseExceptionIfNecessary does nothing.
        /// </summary>
        internal TerminalConfigGetScreenUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Delegate for UserDialogGetData, whose user-info table is at results index 1.
    /// </summary>
    public delegate void UserDialogGetDataCompletedEventHandler(object sender, UserDialogGetDataCompletedEventArgs e);
    public partial class UserDialogGetDataCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The user-info table is not carried over from results.
        /// </summary>
        internal UserDialogGetDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// terminalConfigSetScreenUserCompleted, the first completion field in the client class, has
    /// this type.
    /// </summary>
    public delegate void TerminalConfigSetScreenUserCompletedEventHandler(object sender, TerminalConfigSetScreenUserCompletedEventArgs e);
    public partial class TerminalConfigSetScreenUserCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The same three values reach the base as in every args constructor here.
        /// </summary>
        internal TerminalConfigSetScreenUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of the sectionConfigGetDataCompleted field.
    /// </summary>
    public delegate void SectionConfigGetDataCompletedEventHandler(object sender, SectionConfigGetDataCompletedEventArgs e);
    public partial class SectionConfigGetDataCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Cancelled is stored exactly as passed, with no check against exception; both can be set
        /// together.
        /// </summary>
        internal SectionConfigGetDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of sectionConfigGetDataGroupCompleted.
    /// </summary>
    public delegate void SectionConfigGetDataGroupCompletedEventHandler(object sender, SectionConfigGetDataGroupCompletedEventArgs e);
    public partial class SectionConfigGetDataGroupCompletedEventArgs : AsyncCompletedEventArgs {
        internal SectionConfigGetDataGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of sectionConfigGetScreenInfoByScreenCompleted.
    /// </summary>
    public delegate void SectionConfigGetScreenInfoByScreenCompletedEventHandler(object sender, SectionConfigGetScreenInfoByScreenCompletedEventArgs e);
    public partial class SectionConfigGetScreenInfoByScreenCompletedEventArgs : AsyncCompletedEventArgs {
        internal SectionConfigGetScreenInfoByScreenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of sectionConfigGetScreenInfoByGroupCompleted.
    /// </summary>
    public delegate void SectionConfigGetScreenInfoByGroupCompletedEventHandler(object sender, SectionConfigGetScreenInfoByGroupCompletedEventArgs e);
    public partial class SectionConfigGetScreenInfoByGroupCompletedEventArgs : AsyncCompletedEventArgs {
        internal SectionConfigGetScreenInfoByGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of sectionConfigSetDataByGroupCompleted.
    /// </summary>
    public delegate void SectionConfigSetDataByGroupCompletedEventHandler(object sender, SectionConfigSetDataByGroupCompletedEventArgs e);
    public partial class SectionConfigSetDataByGroupCompletedEventArgs : AsyncCompletedEventArgs {
        internal SectionConfigSetDataByGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of sectionConfigSetDataByScreenCompleted.
    /// </summary>
    public delegate void SectionConfigSetDataByScreenCompletedEventHandler(object sender, SectionConfigSetDataByScreenCompletedEventArgs e);
    public partial class SectionConfigSetDataByScreenCompletedEventArgs : AsyncCompletedEventArgs {
        internal SectionConfigSetDataByScreenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of auditConfigGetDataCompleted.
    /// </summary>
    public delegate void AuditConfigGetDataCompletedEventHandler(object sender, AuditConfigGetDataCompletedEventArgs e);
    public partial class AuditConfigGetDataCompletedEventArgs : AsyncCompletedEventArgs {
        internal AuditConfigGetDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of auditConfigSetAuditCompleted.
    /// </summary>
    public delegate void AuditConfigSetAuditCompletedEventHandler(object sender, AuditConfigSetAuditCompletedEventArgs e);
    public partial class AuditConfigSetAuditCompletedEventArgs : AsyncCompletedEventArgs {
        internal AuditConfigSetAuditCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of editConfigGetDataCompleted, the first of the edit-configuration completion fields.
    /// </summary>
    public delegate void EditConfigGetDataCompletedEventHandler(object sender, EditConfigGetDataCompletedEventArgs e);
    public partial class EditConfigGetDataCompletedEventArgs : AsyncCompletedEventArgs {
        internal EditConfigGetDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of editConfigGetDetailCompleted.
    /// </summary>
    public delegate void EditConfigGetDetailCompletedEventHandler(object sender, EditConfigGetDetailCompletedEventArgs e);
    public partial class EditConfigGetDetailCompletedEventArgs : AsyncCompletedEventArgs {
        internal EditConfigGetDetailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of editConfigSetDataCompleted.
    /// </summary>
    public delegate void EditConfigSetDataCompletedEventHandler(object sender, EditConfigSetDataCompletedEventArgs e);
    public partial class EditConfigSetDataCompletedEventArgs : AsyncCompletedEventArgs {
        internal EditConfigSetDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of editConfigGetProgramStateCompleted.
    /// </summary>
    public delegate void EditConfigGetProgramStateCompletedEventHandler(object sender, EditConfigGetProgramStateCompletedEventArgs e);
    public partial class EditConfigGetProgramStateCompletedEventArgs : AsyncCompletedEventArgs {
        internal EditConfigGetProgramStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of editConfigSetProgramStateCompleted.
    /// </summary>
    public delegate void EditConfigSetProgramStateCompletedEventHandler(object sender, EditConfigSetProgramStateCompletedEventArgs e);
    public partial class EditConfigSetProgramStateCompletedEventArgs : AsyncCompletedEventArgs {
        internal EditConfigSetProgramStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of editConfigSetProgramNullCompleted.
    /// </summary>
    public delegate void EditConfigSetProgramNullCompletedEventHandler(object sender, EditConfigSetProgramNullCompletedEventArgs e);
    public partial class EditConfigSetProgramNullCompletedEventArgs : AsyncCompletedEventArgs {
        internal EditConfigSetProgramNullCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of checkGprsCodeCompleted.
    /// </summary>
    public delegate void CheckGprsCodeCompletedEventHandler(object sender, CheckGprsCodeCompletedEventArgs e);
    public partial class CheckGprsCodeCompletedEventArgs : AsyncCompletedEventArgs {
        internal CheckGprsCodeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of checkWlanCodeCompleted.
    /// </summary>
    public delegate void CheckWlanCodeCompletedEventHandler(object sender, CheckWlanCodeCompletedEventArgs e);
    public partial class CheckWlanCodeCompletedEventArgs : AsyncCompletedEventArgs {
        internal CheckWlanCodeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of getTextFilterCompleted.
    /// </summary>
    public delegate void GetTextFilterCompletedEventHandler(object sender, GetTextFilterCompletedEventArgs e);
    public partial class GetTextFilterCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetTextFilterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of setTextFilterCompleted.
    /// </summary>
    public delegate void SetTextFilterCompletedEventHandler(object sender, SetTextFilterCompletedEventArgs e);
    public partial class SetTextFilterCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetTextFilterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of clearSendIndexCompleted.
    /// </summary>
    public delegate void ClearSendIndexCompletedEventHandler(object sender, ClearSendIndexCompletedEventArgs e);
    public partial class ClearSendIndexCompletedEventArgs : AsyncCompletedEventArgs {
        internal ClearSendIndexCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigLoadCompleted.
    /// </summary>
    public delegate void ProgramConfigLoadCompletedEventHandler(object sender, ProgramConfigLoadCompletedEventArgs e);
    public partial class ProgramConfigLoadCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProgramConfigLoadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigLoadACompleted.
    /// </summary>
    public delegate void ProgramConfigLoadACompletedEventHandler(object sender, ProgramConfigLoadACompletedEventArgs e);
    public partial class ProgramConfigLoadACompletedEventArgs : AsyncCompletedEventArgs {
        internal ProgramConfigLoadACompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigSetTypeCompleted.
    /// </summary>
    public delegate void ProgramConfigSetTypeCompletedEventHandler(object sender, ProgramConfigSetTypeCompletedEventArgs e);
    public partial class ProgramConfigSetTypeCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProgramConfigSetTypeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of ruleDialogLoadCompleted.
    /// </summary>
    public delegate void RuleDialogLoadCompletedEventHandler(object sender, RuleDialogLoadCompletedEventArgs e);
    public partial class RuleDialogLoadCompletedEventArgs : AsyncCompletedEventArgs {
        internal RuleDialogLoadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigAddProgramCompleted.
    /// </summary>
    public delegate void ProgramConfigAddProgramCompletedEventHandler(object sender, ProgramConfigAddProgramCompletedEventArgs e);
    public partial class ProgramConfigAddProgramCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProgramConfigAddProgramCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigGetDetailCompleted.
    /// </summary>
    public delegate void ProgramConfigGetDetailCompletedEventHandler(object sender, ProgramConfigGetDetailCompletedEventArgs e);
    public partial class ProgramConfigGetDetailCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProgramConfigGetDetailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigSetNullCompleted.
    /// </summary>
    public delegate void ProgramConfigSetNullCompletedEventHandler(object sender, ProgramConfigSetNullCompletedEventArgs e);
    public partial class ProgramConfigSetNullCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProgramConfigSetNullCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigSetNullBySingleCompleted.
    /// </summary>
    public delegate void ProgramConfigSetNullBySingleCompletedEventHandler(object sender, ProgramConfigSetNullBySingleCompletedEventArgs e);
    public partial class ProgramConfigSetNullBySingleCompletedEventArgs : AsyncCompletedEventArgs {
        internal ProgramConfigSetNullBySingleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigSetDetailCompleted, matching the synchronous ProgramConfigSetDetail.
    /// </summary>
    public delegate void ProgramConfigSetDetailCompletedEventHandler(object sender, ProgramConfigSetDetailCompletedEventArgs e);
    public partial class ProgramConfigSetDetailCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ProgramConfigSetDetail returns only a status at results index 0, and even that is not
        /// kept here.
        /// </summary>
        internal ProgramConfigSetDetailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of screenDialogGetListCompleted, matching ScreenDialogGetList.
    /// </summary>
    public delegate void ScreenDialogGetListCompletedEventHandler(object sender, ScreenDialogGetListCompletedEventArgs e);
    public partial class ScreenDialogGetListCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The search table at results index 1 from ScreenDialogGetList is not kept.
        /// </summary>
        internal ScreenDialogGetListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigSetTerminalCompleted.
    /// </summary>
    public delegate void ProgramConfigSetTerminalCompletedEventHandler(object sender, ProgramConfigSetTerminalCompletedEventArgs e);
    public partial class ProgramConfigSetTerminalCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The status a synchronous ProgramConfigSetTerminal would return from results index 0 is
        /// dropped here.
        /// </summary>
        internal ProgramConfigSetTerminalCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigClearIndexCompleted.
    /// </summary>
    public delegate void ProgramConfigClearIndexCompletedEventHandler(object sender, ProgramConfigClearIndexCompletedEventArgs e);
    public partial class ProgramConfigClearIndexCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// As with the other table-only calls, results would hold nothing but the status.
        /// </summary>
        internal ProgramConfigClearIndexCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigSetProgramStateCompleted.
    /// </summary>
    public delegate void ProgramConfigSetProgramStateCompletedEventHandler(object sender, ProgramConfigSetProgramStateCompletedEventArgs e);
    public partial class ProgramConfigSetProgramStateCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Only the error, cancel flag and user state are stored.
        /// </summary>
        internal ProgramConfigSetProgramStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of programConfigDelTerminalCompleted.
    /// </summary>
    public delegate void ProgramConfigDelTerminalCompletedEventHandler(object sender, ProgramConfigDelTerminalCompletedEventArgs e);
    public partial class ProgramConfigDelTerminalCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The status at results index 0 does not reach the handler.
        /// </summary>
        internal ProgramConfigDelTerminalCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of editConfigGetStateCompleted, matching EditConfigGetState.
    /// </summary>
    public delegate void EditConfigGetStateCompletedEventHandler(object sender, EditConfigGetStateCompletedEventArgs e);
    public partial class EditConfigGetStateCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The program table at index 1 and the audit state at index 2 are dropped, so a handler
        /// cannot read the returned audit state from e.
        /// </summary>
        internal EditConfigGetStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Type of screenDialogGetScreenGroupCompleted, the last completion field in the client class.
    /// </summary>
    public delegate void ScreenDialogGetScreenGroupCompletedEventHandler(object sender, ScreenDialogGetScreenGroupCompletedEventArgs e);
    public partial class ScreenDialogGetScreenGroupCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Same base call as every other args constructor here: the error, cancel flag and user
        /// state only.
        /// </summary>
        internal ScreenDialogGetScreenGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}
