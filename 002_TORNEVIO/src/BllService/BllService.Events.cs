#pragma warning disable 1591

namespace TORNEVIO.BllService {
    /// <remarks/>
    public partial class BllService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event EditConfigGetDataCompletedEventHandler EditConfigGetDataCompleted {
            // Every add accessor in this class follows the same pattern: combine the existing list
            // with the new handler, cast the result back to the event's handler type, and store it
            // in the event's own field.
            add {
                // Delegate.Combine returns the plain Delegate type, so the cast is needed to store
                // the result back into the typed field. The cast cannot fail because both operands
                // share the handler type. If the field is still null, Combine(null, A) simply
                // returns A.
                this.editConfigGetDataCompleted = ((EditConfigGetDataCompletedEventHandler)(System.Delegate.Combine(this.editConfigGetDataCompleted, value)));
            }
            // Every remove accessor mirrors its add accessor and reassigns the same field, so
            // after unsubscribing the handler is no longer part of the stored list.
            remove {
                // Delegate.Remove drops the last occurrence of the handler from the invocation
                // list. If the handler is the only entry, the result is null, so the field goes
                // back to its unsubscribed state. Example: [A] minus A gives null.
                this.editConfigGetDataCompleted = ((EditConfigGetDataCompletedEventHandler)(System.Delegate.Remove(this.editConfigGetDataCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigGetDetailCompletedEventHandler EditConfigGetDetailCompleted {
            add {
                // Handlers run in the order they were added. Example: add A, then B, and the field
                // holds [A, B], so A runs before B.
                this.editConfigGetDetailCompleted = ((EditConfigGetDetailCompletedEventHandler)(System.Delegate.Combine(this.editConfigGetDetailCompleted, value)));
            }
            remove {
                // Removing a handler that was never added leaves the list as it was, with no
                // exception. Example: [A, B] minus C stays [A, B].
                this.editConfigGetDetailCompleted = ((EditConfigGetDetailCompletedEventHandler)(System.Delegate.Remove(this.editConfigGetDetailCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigSetDataCompletedEventHandler EditConfigSetDataCompleted {
            add {
                // Adding the same handler twice keeps two entries, so it runs twice per raise.
                // Example: A added twice gives [A, A].
                this.editConfigSetDataCompleted = ((EditConfigSetDataCompletedEventHandler)(System.Delegate.Combine(this.editConfigSetDataCompleted, value)));
            }
            remove {
                // Only one entry is removed per call, the last matching one. Example: [A, B, A]
                // minus A gives [A, B], and A stays subscribed.
                this.editConfigSetDataCompleted = ((EditConfigSetDataCompletedEventHandler)(System.Delegate.Remove(this.editConfigSetDataCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigGetProgramStateCompletedEventHandler EditConfigGetProgramStateCompleted {
            add {
                // Combine with a null value returns the current list unchanged, so subscribing
                // null has no effect on the field.
                this.editConfigGetProgramStateCompleted = ((EditConfigGetProgramStateCompletedEventHandler)(System.Delegate.Combine(this.editConfigGetProgramStateCompleted, value)));
            }
            remove {
                // Remove with a null value also returns the current list unchanged.
                this.editConfigGetProgramStateCompleted = ((EditConfigGetProgramStateCompletedEventHandler)(System.Delegate.Remove(this.editConfigGetProgramStateCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigSetProgramStateCompletedEventHandler EditConfigSetProgramStateCompleted {
            add {
                // Combine builds a new delegate instead of extending the old one. A copy of the
                // field taken before this line keeps the earlier list and will not call the new
                // handler.
                this.editConfigSetProgramStateCompleted = ((EditConfigSetProgramStateCompletedEventHandler)(System.Delegate.Combine(this.editConfigSetProgramStateCompleted, value)));
            }
            remove {
                // Example: [A, B] minus B gives the single delegate A, stored in the same field.
                this.editConfigSetProgramStateCompleted = ((EditConfigSetProgramStateCompletedEventHandler)(System.Delegate.Remove(this.editConfigSetProgramStateCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigSetProgramNullCompletedEventHandler EditConfigSetProgramNullCompleted {
            add {
                // The add and remove accessors for each event use that event's own field, so a
                // handler added here never appears in any other event's list.
                this.editConfigSetProgramNullCompleted = ((EditConfigSetProgramNullCompletedEventHandler)(System.Delegate.Combine(this.editConfigSetProgramNullCompleted, value)));
            }
            remove {
                this.editConfigSetProgramNullCompleted = ((EditConfigSetProgramNullCompletedEventHandler)(System.Delegate.Remove(this.editConfigSetProgramNullCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event CheckGprsCodeCompletedEventHandler CheckGprsCodeCompleted {
            add {
                // Example: starting from null, add A gives A, add B gives [A, B], then removing A
                // leaves B alone.
                this.checkGprsCodeCompleted = ((CheckGprsCodeCompletedEventHandler)(System.Delegate.Combine(this.checkGprsCodeCompleted, value)));
            }
            remove {
                // Removal compares target and method, so a lambda written out again creates a new
                // delegate that does not match one added earlier, and the list stays unchanged.
                this.checkGprsCodeCompleted = ((CheckGprsCodeCompletedEventHandler)(System.Delegate.Remove(this.checkGprsCodeCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event CheckWlanCodeCompletedEventHandler CheckWlanCodeCompleted {
            add {
                this.checkWlanCodeCompleted = ((CheckWlanCodeCompletedEventHandler)(System.Delegate.Combine(this.checkWlanCodeCompleted, value)));
            }
            remove {
                this.checkWlanCodeCompleted = ((CheckWlanCodeCompletedEventHandler)(System.Delegate.Remove(this.checkWlanCodeCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event GetTextFilterCompletedEventHandler GetTextFilterCompleted {
            add {
                // The handler type in the cast must match this field's type. A different delegate
                // type would not fit the field, so every cast in this class names the field's own
                // handler type.
                this.getTextFilterCompleted = ((GetTextFilterCompletedEventHandler)(System.Delegate.Combine(this.getTextFilterCompleted, value)));
            }
            remove {
                // If the subscriber list is empty, the field holds null, not an empty delegate, so
                // any code that reads it has to handle null.
                this.getTextFilterCompleted = ((GetTextFilterCompletedEventHandler)(System.Delegate.Remove(this.getTextFilterCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event SetTextFilterCompletedEventHandler SetTextFilterCompleted {
            add {
                this.setTextFilterCompleted = ((SetTextFilterCompletedEventHandler)(System.Delegate.Combine(this.setTextFilterCompleted, value)));
            }
            remove {
                this.setTextFilterCompleted = ((SetTextFilterCompletedEventHandler)(System.Delegate.Remove(this.setTextFilterCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ClearSendIndexCompletedEventHandler ClearSendIndexCompleted {
            add {
                this.clearSendIndexCompleted = ((ClearSendIndexCompletedEventHandler)(System.Delegate.Combine(this.clearSendIndexCompleted, value)));
            }
            remove {
                this.clearSendIndexCompleted = ((ClearSendIndexCompletedEventHandler)(System.Delegate.Remove(this.clearSendIndexCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigLoadCompletedEventHandler ProgramConfigLoadCompleted {
            add {
                // The ProgramConfig events from here down repeat the same Combine pattern, each
                // one keeping its own subscriber list.
                this.programConfigLoadCompleted = ((ProgramConfigLoadCompletedEventHandler)(System.Delegate.Combine(this.programConfigLoadCompleted, value)));
            }
            remove {
                this.programConfigLoadCompleted = ((ProgramConfigLoadCompletedEventHandler)(System.Delegate.Remove(this.programConfigLoadCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigLoadACompletedEventHandler ProgramConfigLoadACompleted {
            add {
                // This event keeps its own handler type and field, separate from the
                // ProgramConfigLoad event above, so the two subscriber lists never mix.
                this.programConfigLoadACompleted = ((ProgramConfigLoadACompletedEventHandler)(System.Delegate.Combine(this.programConfigLoadACompleted, value)));
            }
            remove {
                this.programConfigLoadACompleted = ((ProgramConfigLoadACompletedEventHandler)(System.Delegate.Remove(this.programConfigLoadACompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetTypeCompletedEventHandler ProgramConfigSetTypeCompleted {
            add {
                this.programConfigSetTypeCompleted = ((ProgramConfigSetTypeCompletedEventHandler)(System.Delegate.Combine(this.programConfigSetTypeCompleted, value)));
            }
            remove {
                this.programConfigSetTypeCompleted = ((ProgramConfigSetTypeCompletedEventHandler)(System.Delegate.Remove(this.programConfigSetTypeCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event RuleDialogLoadCompletedEventHandler RuleDialogLoadCompleted {
            add {
                this.ruleDialogLoadCompleted = ((RuleDialogLoadCompletedEventHandler)(System.Delegate.Combine(this.ruleDialogLoadCompleted, value)));
            }
            remove {
                this.ruleDialogLoadCompleted = ((RuleDialogLoadCompletedEventHandler)(System.Delegate.Remove(this.ruleDialogLoadCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigAddProgramCompletedEventHandler ProgramConfigAddProgramCompleted {
            add {
                // Example: adding a handler with two entries [X, Y] appends both in order, so [A]
                // plus [X, Y] gives [A, X, Y].
                this.programConfigAddProgramCompleted = ((ProgramConfigAddProgramCompletedEventHandler)(System.Delegate.Combine(this.programConfigAddProgramCompleted, value)));
            }
            remove {
                // Removing a multi-entry delegate takes out only that exact sequence. Example: [A,
                // X, Y] minus [X, Y] gives A, while [X, A, Y] minus [X, Y] stays unchanged.
                this.programConfigAddProgramCompleted = ((ProgramConfigAddProgramCompletedEventHandler)(System.Delegate.Remove(this.programConfigAddProgramCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigGetDetailCompletedEventHandler ProgramConfigGetDetailCompleted {
            add {
                this.programConfigGetDetailCompleted = ((ProgramConfigGetDetailCompletedEventHandler)(System.Delegate.Combine(this.programConfigGetDetailCompleted, value)));
            }
            remove {
                this.programConfigGetDetailCompleted = ((ProgramConfigGetDetailCompletedEventHandler)(System.Delegate.Remove(this.programConfigGetDetailCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetNullCompletedEventHandler ProgramConfigSetNullCompleted {
            add {
                this.programConfigSetNullCompleted = ((ProgramConfigSetNullCompletedEventHandler)(System.Delegate.Combine(this.programConfigSetNullCompleted, value)));
            }
            remove {
                this.programConfigSetNullCompleted = ((ProgramConfigSetNullCompletedEventHandler)(System.Delegate.Remove(this.programConfigSetNullCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetNullBySingleCompletedEventHandler ProgramConfigSetNullBySingleCompleted {
            add {
                // This event is separate from ProgramConfigSetNullCompleted, with its own field,
                // so subscribing to one does not subscribe to the other.
                this.programConfigSetNullBySingleCompleted = ((ProgramConfigSetNullBySingleCompletedEventHandler)(System.Delegate.Combine(this.programConfigSetNullBySingleCompleted, value)));
            }
            remove {
                this.programConfigSetNullBySingleCompleted = ((ProgramConfigSetNullBySingleCompletedEventHandler)(System.Delegate.Remove(this.programConfigSetNullBySingleCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetDetailCompletedEventHandler ProgramConfigSetDetailCompleted {
            add {
                this.programConfigSetDetailCompleted = ((ProgramConfigSetDetailCompletedEventHandler)(System.Delegate.Combine(this.programConfigSetDetailCompleted, value)));
            }
            remove {
                this.programConfigSetDetailCompleted = ((ProgramConfigSetDetailCompletedEventHandler)(System.Delegate.Remove(this.programConfigSetDetailCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ScreenDialogGetListCompletedEventHandler ScreenDialogGetListCompleted {
            add {
                // Each ScreenDialog event keeps its subscribers in a field of its own handler
                // type, just like the events above.
                this.screenDialogGetListCompleted = ((ScreenDialogGetListCompletedEventHandler)(System.Delegate.Combine(this.screenDialogGetListCompleted, value)));
            }
            remove {
                this.screenDialogGetListCompleted = ((ScreenDialogGetListCompletedEventHandler)(System.Delegate.Remove(this.screenDialogGetListCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetTerminalCompletedEventHandler ProgramConfigSetTerminalCompleted {
            add {
                this.programConfigSetTerminalCompleted = ((ProgramConfigSetTerminalCompletedEventHandler)(System.Delegate.Combine(this.programConfigSetTerminalCompleted, value)));
            }
            remove {
                this.programConfigSetTerminalCompleted = ((ProgramConfigSetTerminalCompletedEventHandler)(System.Delegate.Remove(this.programConfigSetTerminalCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigClearIndexCompletedEventHandler ProgramConfigClearIndexCompleted {
            add {
                this.programConfigClearIndexCompleted = ((ProgramConfigClearIndexCompletedEventHandler)(System.Delegate.Combine(this.programConfigClearIndexCompleted, value)));
            }
            remove {
                this.programConfigClearIndexCompleted = ((ProgramConfigClearIndexCompletedEventHandler)(System.Delegate.Remove(this.programConfigClearIndexCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigSetProgramStateCompletedEventHandler ProgramConfigSetProgramStateCompleted {
            add {
                // This event is distinct from EditConfigSetProgramStateCompleted further up: each
                // has its own handler type and field.
                this.programConfigSetProgramStateCompleted = ((ProgramConfigSetProgramStateCompletedEventHandler)(System.Delegate.Combine(this.programConfigSetProgramStateCompleted, value)));
            }
            remove {
                this.programConfigSetProgramStateCompleted = ((ProgramConfigSetProgramStateCompletedEventHandler)(System.Delegate.Remove(this.programConfigSetProgramStateCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ProgramConfigDelTerminalCompletedEventHandler ProgramConfigDelTerminalCompleted {
            add {
                this.programConfigDelTerminalCompleted = ((ProgramConfigDelTerminalCompletedEventHandler)(System.Delegate.Combine(this.programConfigDelTerminalCompleted, value)));
            }
            remove {
                // As with every remove accessor in this class, unsubscribing the last handler sets
                // the field back to null.
                this.programConfigDelTerminalCompleted = ((ProgramConfigDelTerminalCompletedEventHandler)(System.Delegate.Remove(this.programConfigDelTerminalCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event EditConfigGetStateCompletedEventHandler EditConfigGetStateCompleted {
            add {
                // This event appears next to the ScreenDialog events but follows the same Combine
                // pattern as the other EditConfig events.
                this.editConfigGetStateCompleted = ((EditConfigGetStateCompletedEventHandler)(System.Delegate.Combine(this.editConfigGetStateCompleted, value)));
            }
            remove {
                this.editConfigGetStateCompleted = ((EditConfigGetStateCompletedEventHandler)(System.Delegate.Remove(this.editConfigGetStateCompleted, value)));
            }
        }
        
        /// <remarks/>
        public event ScreenDialogGetScreenGroupCompletedEventHandler ScreenDialogGetScreenGroupCompleted {
            add {
                // This is the last of the twenty-seven events, built the same way: combine the
                // handler into this event's own field, and remove it on unsubscribe.
                this.screenDialogGetScreenGroupCompleted = ((ScreenDialogGetScreenGroupCompletedEventHandler)(System.Delegate.Combine(this.screenDialogGetScreenGroupCompleted, value)));
            }
            remove {
                // Example: with [A, B] subscribed, removing A then B leaves the field null once
                // more.
                this.screenDialogGetScreenGroupCompleted = ((ScreenDialogGetScreenGroupCompletedEventHandler)(System.Delegate.Remove(this.screenDialogGetScreenGroupCompleted, value)));
            }
        }
    }
}

#pragma warning restore 1591
