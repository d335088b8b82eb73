/*
 * Bridges a native complex-notify callback to a managed ComplexNotifyEvent delegate: the integer
 * argument is dropped and the three doubles become a ComplexNotifyEventArgs sent with the owner as
 * sender.
 */
using System;

namespace Ixvotix.SignalLab.Native.SLGoertzOne
{

public class _ComplexNotifyEvent_ : _ComplexNotifyEventBase_
{
	protected Ixvotix.SignalLab.ComplexNotifyEvent mCallBack;
	public _ComplexNotifyEvent_(object aOwner) : base(aOwner)
	{
	}

	public override void Delegate(int P1, double P2, double P3, double P4)
	{
		ComplexNotifyEventArgs Args = new ComplexNotifyEventArgs(P2,P3,P4);
		mCallBack(mOwner, Args);
	}
	/// <summary>
	/// Replaces any stored delegate, then adds the native link for the given handle and event name.
	/// </summary>
	public void AddReff(int aHandle, string aEventName, Ixvotix.SignalLab.ComplexNotifyEvent aDelegate)
	{
		mCallBack = aDelegate;
		base.AddReffInt(aHandle, aEventName);
	}
	public void RemoveReff(int aHandle, string aEventName, Ixvotix.SignalLab.ComplexNotifyEvent aDelegate)
	{
		// Only a null delegate clears the native link; a non-null one stays registered with the
		// remaining handlers.
		if ( aDelegate == null)
		{
			base.ClearReff(aHandle, aEventName);
		}
		else
		{
			mCallBack = aDelegate;
		}
	}
	/// <summary>
	/// Re-links only when the delegate has at least one handler: the old native link is cleared and
	/// added again with this delegate.
	/// </summary>
	public void CheckReff(int aHandle, string aEventName, Ixvotix.SignalLab.ComplexNotifyEvent aDelegate)
	{
		if ( aDelegate != null && aDelegate.GetInvocationList().GetLength(0) != 0)
		{
			base.ClearReff(aHandle, aEventName);
			AddReff(aHandle, aEventName, aDelegate);
		}
	}
}

}
