/*
 * Bridges a native window-calculated notification to a .NET WindowCalculatedNotifyEvent delegate.
 * AddReff stores the delegate and registers the native hook under an event name. The native side
 * then calls Delegate, which forwards only the double argument to mCallBack together with the
 * owner. CheckReff re-registers when the delegate still has handlers.
 */
using System;
using System.Security;
using System.Drawing.Design;

namespace Ixvotix.SignalLab.Native
{
	namespace SLApplyWindow
	{
        public class _WindowCalculatedNotifyEvent_ : _WindowCalculatedNotifyEventBase_
        {
            /// <summary>
            /// The single delegate invoked for the native event; it is replaced by AddReff and by
            /// RemoveReff when RemoveReff receives a non-null delegate.
            /// </summary>
            protected Ixvotix.SignalLab.WindowCalculatedNotifyEvent mCallBack;
            public _WindowCalculatedNotifyEvent_(Object aOwner) : base(aOwner) {}
            public override void Delegate(int P1, double P2)
            {
                // Only P2 is carried into the event arguments.
                Ixvotix.SignalLab.WindowCalculatedNotifyEventArgs args= new Ixvotix.SignalLab.WindowCalculatedNotifyEventArgs(P2);
                mCallBack(mOwner, args);
            }

            public void AddReff(int aHandle, string aEventName, Ixvotix.SignalLab.WindowCalculatedNotifyEvent aDelegate)
            {
                mCallBack = aDelegate;
                // The delegate is stored before registering, so a callback arriving right after
                // registration finds it set.
                AddReffInt(aHandle, aEventName);
            }

            public void RemoveReff(int aHandle, string aEventName, Ixvotix.SignalLab.WindowCalculatedNotifyEvent aDelegate)
            {
                // The hook is cleared only when the delegate passed in is null; otherwise the
                // registration stays and mCallBack takes the remaining handlers.
                if(aDelegate == null)

                    ClearReff(aHandle, aEventName);
                else
                    mCallBack = aDelegate;
            }

            public void CheckReff(int aHandle, string aEventName, Ixvotix.SignalLab.WindowCalculatedNotifyEvent aDelegate)
            {
                // A null delegate or one with an empty invocation list leaves the registration
                // untouched; otherwise the hook is cleared and added again with this delegate.
                if(aDelegate!=null)
                    if(aDelegate.GetInvocationList().GetLength(0) != 0)
                    {
                        ClearReff(aHandle, aEventName);
                        AddReff(aHandle, aEventName, aDelegate);
                    }
            }
        }
	}
}
