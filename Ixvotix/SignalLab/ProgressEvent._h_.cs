/*
 * Defines the handler type for events that deliver ProgressEventArgs together with the sender
 * object.
 */
using Vcl;
using Ixvotix.SignalLab.Native;
namespace Ixvotix.SignalLab
{
  public delegate void ProgressEvent( object Sender, ProgressEventArgs Args );
}
