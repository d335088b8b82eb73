/*
 * Defines the handler type for events that deliver ComplexNotifyEventArgs together with the sender
 * object.
 */
using Vcl;
using Ixvotix.SignalLab.Native;
namespace Ixvotix.SignalLab
{
  public delegate void ComplexNotifyEvent( object Sender, ComplexNotifyEventArgs Args );
}
