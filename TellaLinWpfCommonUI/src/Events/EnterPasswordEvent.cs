/*
 * Message carrying credentials and a callback that takes a boolean result. TpViewModelBase uses
 * this callback to navigate back and rerun a command.
 */
using System;
using TellaLin.Core.Services.AuthenticationService.Dto;

namespace TellaLin.Wpf.Common.UI.Events
{
    public class EnterPasswordEvent
    {
        public EnterPasswordEvent(TpAuthentication authentication, Action<bool> afterAction)
        {
            Authentication = authentication;
            Action = afterAction;
        }

        public Action<bool> Action { get; private set; }

        public TpAuthentication Authentication { get; private set; }
    }
}
