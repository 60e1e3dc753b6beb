#pragma warning disable 1591

namespace TORNEVIO.BllService {
    /// <remarks/>
    public partial class BllService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event EditConfigGetDataCompletedEventHandler EditConfigGetDataCompleted {
            // The add and remove accessors are written out instead of using a field-like event, so
            // subscribers are kept in a delegate this class assigns directly. Every event below
            // follows the same pattern, each with its own stored delegate.
            add {
                // Delegate.Combine returns Delegate, so the result is cast back to the handler
                // type. Combining with a null list yields just the new handler, so the first
                // subscription needs no special case. Adding the same handler twice makes it run
                // twice per completion, and adding null leaves the list unchanged.
                this.ad = ((EditConfigGetDataCompletedEventHandler)(System.Delegate.Combine(this.ad, value)));
            }
            // Removing a handler that was never added leaves the list as it is and does not throw.
            remove {
                // Delegate.Remove drops only the last matching entry, so a handler added twice
                // must be removed twice. Once the last handler is removed, the stored delegate
                // becomes null. Any code that raises the event therefore has to check for null
                // before invoking it.
                this.ad = ((EditConfigGetDataCompletedEventHandler)(System.Delegate.Remove(this.ad, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigGetDetailCompletedEventHandler EditConfigGetDetailCompleted {
            // Each completion event keeps its own delegate, so a handler attached here is never
            // called when a different request finishes.
            add {
                this.ae = ((EditConfigGetDetailCompletedEventHandler)(System.Delegate.Combine(this.ae, value)));
            }
            remove {
                this.ae = ((EditConfigGetDetailCompletedEventHandler)(System.Delegate.Remove(this.ae, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigSetDataCompletedEventHandler EditConfigSetDataCompleted {
            add {
                this.af = ((EditConfigSetDataCompletedEventHandler)(System.Delegate.Combine(this.af, value)));
            }
            remove {
                this.af = ((EditConfigSetDataCompletedEventHandler)(System.Delegate.Remove(this.af, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigGetProgramStateCompletedEventHandler EditConfigGetProgramStateCompleted {
            add {
                this.ag = ((EditConfigGetProgramStateCompletedEventHandler)(System.Delegate.Combine(this.ag, value)));
            }
            remove {
                this.ag = ((EditConfigGetProgramStateCompletedEventHandler)(System.Delegate.Remove(this.ag, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigSetProgramStateCompletedEventHandler EditConfigSetProgramStateCompleted {
            add {
                this.ah = ((EditConfigSetProgramStateCompletedEventHandler)(System.Delegate.Combine(this.ah, value)));
            }
            remove {
                this.ah = ((EditConfigSetProgramStateCompletedEventHandler)(System.Delegate.Remove(this.ah, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigSetProgramNullCompletedEventHandler EditConfigSetProgramNullCompleted {
            add {
                this.ai = ((EditConfigSetProgramNullCompletedEventHandler)(System.Delegate.Combine(this.ai, value)));
            }
            remove {
                this.ai = ((EditConfigSetProgramNullCompletedEventHandler)(System.Delegate.Remove(this.ai, value)));
            }
        }
        
        /// <remarks/>
        public event CheckGprsCodeCompletedEventHandler CheckGprsCodeCompleted {
            add {
                this.aj = ((CheckGprsCodeCompletedEventHandler)(System.Delegate.Combine(this.aj, value)));
            }
            remove {
                this.aj = ((CheckGprsCodeCompletedEventHandler)(System.Delegate.Remove(this.aj, value)));
            }
        }
        
        /// <remarks/>
        public event CheckWlanCodeCompletedEventHandler CheckWlanCodeCompleted {
            add {
                this.ak = ((CheckWlanCodeCompletedEventHandler)(System.Delegate.Combine(this.ak, value)));
            }
            remove {
                this.ak = ((CheckWlanCodeCompletedEventHandler)(System.Delegate.Remove(this.ak, value)));
            }
        }
        
        /// <remarks/>
        public event GetTextFilterCompletedEventHandler GetTextFilterCompleted {
            add {
                this.al = ((GetTextFilterCompletedEventHandler)(System.Delegate.Combine(this.al, value)));
            }
            remove {
                this.al = ((GetTextFilterCompletedEventHandler)(System.Delegate.Remove(this.al, value)));
            }
        }
        
        /// <remarks/>
        public event SetTextFilterCompletedEventHandler SetTextFilterCompleted {
            add {
                this.am = ((SetTextFilterCompletedEventHandler)(System.Delegate.Combine(this.am, value)));
            }
            remove {
                this.am = ((SetTextFilterCompletedEventHandler)(System.Delegate.Remove(this.am, value)));
            }
        }
        
        /// <remarks/>
        public event ClearSendIndexCompletedEventHandler ClearSendIndexCompleted {
            add {
                this.an = ((ClearSendIndexCompletedEventHandler)(System.Delegate.Combine(this.an, value)));
            }
            remove {
                this.an = ((ClearSendIndexCompletedEventHandler)(System.Delegate.Remove(this.an, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigLoadCompletedEventHandler ProgramConfigLoadCompleted {
            add {
                this.ao = ((ProgramConfigLoadCompletedEventHandler)(System.Delegate.Combine(this.ao, value)));
            }
            remove {
                this.ao = ((ProgramConfigLoadCompletedEventHandler)(System.Delegate.Remove(this.ao, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigLoadACompletedEventHandler ProgramConfigLoadACompleted {
            add {
                this.ap = ((ProgramConfigLoadACompletedEventHandler)(System.Delegate.Combine(this.ap, value)));
            }
            remove {
                this.ap = ((ProgramConfigLoadACompletedEventHandler)(System.Delegate.Remove(this.ap, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetTypeCompletedEventHandler ProgramConfigSetTypeCompleted {
            add {
                this.aq = ((ProgramConfigSetTypeCompletedEventHandler)(System.Delegate.Combine(this.aq, value)));
            }
            remove {
                this.aq = ((ProgramConfigSetTypeCompletedEventHandler)(System.Delegate.Remove(this.aq, value)));
            }
        }
        
        /// <remarks/>
        public event RuleDialogLoadCompletedEventHandler RuleDialogLoadCompleted {
            add {
                this.ar = ((RuleDialogLoadCompletedEventHandler)(System.Delegate.Combine(this.ar, value)));
            }
            remove {
                this.ar = ((RuleDialogLoadCompletedEventHandler)(System.Delegate.Remove(this.ar, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigAddProgramCompletedEventHandler ProgramConfigAddProgramCompleted {
            add {
                this.at = ((ProgramConfigAddProgramCompletedEventHandler)(System.Delegate.Combine(this.at, value)));
            }
            remove {
                this.at = ((ProgramConfigAddProgramCompletedEventHandler)(System.Delegate.Remove(this.at, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigGetDetailCompletedEventHandler ProgramConfigGetDetailCompleted {
            add {
                this.au = ((ProgramConfigGetDetailCompletedEventHandler)(System.Delegate.Combine(this.au, value)));
            }
            remove {
                this.au = ((ProgramConfigGetDetailCompletedEventHandler)(System.Delegate.Remove(this.au, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetNullCompletedEventHandler ProgramConfigSetNullCompleted {
            // This one and ProgramConfigSetNullBySingleCompleted below are separate events with
            // separate subscriber lists. A handler attached to one of them is not notified by the
            // other.
            add {
                this.av = ((ProgramConfigSetNullCompletedEventHandler)(System.Delegate.Combine(this.av, value)));
            }
            remove {
                this.av = ((ProgramConfigSetNullCompletedEventHandler)(System.Delegate.Remove(this.av, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetNullBySingleCompletedEventHandler ProgramConfigSetNullBySingleCompleted {
            add {
                this.aw = ((ProgramConfigSetNullBySingleCompletedEventHandler)(System.Delegate.Combine(this.aw, value)));
            }
            remove {
                this.aw = ((ProgramConfigSetNullBySingleCompletedEventHandler)(System.Delegate.Remove(this.aw, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetDetailCompletedEventHandler ProgramConfigSetDetailCompleted {
            add {
                this.ax = ((ProgramConfigSetDetailCompletedEventHandler)(System.Delegate.Combine(this.ax, value)));
            }
            remove {
                this.ax = ((ProgramConfigSetDetailCompletedEventHandler)(System.Delegate.Remove(this.ax, value)));
            }
        }
        
        /// <remarks/>
        public event ScreenDialogGetListCompletedEventHandler ScreenDialogGetListCompleted {
            add {
                this.ay = ((ScreenDialogGetListCompletedEventHandler)(System.Delegate.Combine(this.ay, value)));
            }
            remove {
                this.ay = ((ScreenDialogGetListCompletedEventHandler)(System.Delegate.Remove(this.ay, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetTerminalCompletedEventHandler ProgramConfigSetTerminalCompleted {
            add {
                this.az = ((ProgramConfigSetTerminalCompletedEventHandler)(System.Delegate.Combine(this.az, value)));
            }
            remove {
                this.az = ((ProgramConfigSetTerminalCompletedEventHandler)(System.Delegate.Remove(this.az, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigClearIndexCompletedEventHandler ProgramConfigClearIndexCompleted {
            add {
                this.ba = ((ProgramConfigClearIndexCompletedEventHandler)(System.Delegate.Combine(this.ba, value)));
            }
            remove {
                this.ba = ((ProgramConfigClearIndexCompletedEventHandler)(System.Delegate.Remove(this.ba, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetProgramStateCompletedEventHandler ProgramConfigSetProgramStateCompleted {
            // This event is separate from EditConfigSetProgramStateCompleted, which keeps its own
            // subscriber list. A handler has to be attached to each one it should hear from.
            add {
                this.bb = ((ProgramConfigSetProgramStateCompletedEventHandler)(System.Delegate.Combine(this.bb, value)));
            }
            remove {
                this.bb = ((ProgramConfigSetProgramStateCompletedEventHandler)(System.Delegate.Remove(this.bb, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigDelTerminalCompletedEventHandler ProgramConfigDelTerminalCompleted {
            add {
                this.bc = ((ProgramConfigDelTerminalCompletedEventHandler)(System.Delegate.Combine(this.bc, value)));
            }
            remove {
                this.bc = ((ProgramConfigDelTerminalCompletedEventHandler)(System.Delegate.Remove(this.bc, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigGetStateCompletedEventHandler EditConfigGetStateCompleted {
            add {
                this.bd = ((EditConfigGetStateCompletedEventHandler)(System.Delegate.Combine(this.bd, value)));
            }
            remove {
                this.bd = ((EditConfigGetStateCompletedEventHandler)(System.Delegate.Remove(this.bd, value)));
            }
        }
        
        /// <remarks/>
        public event ScreenDialogGetScreenGroupCompletedEventHandler ScreenDialogGetScreenGroupCompleted {
            add {
                this.be = ((ScreenDialogGetScreenGroupCompletedEventHandler)(System.Delegate.Combine(this.be, value)));
            }
            remove {
                this.be = ((ScreenDialogGetScreenGroupCompletedEventHandler)(System.Delegate.Remove(this.be, value)));
            }
        }
    }
}

#pragma warning restore 1591
