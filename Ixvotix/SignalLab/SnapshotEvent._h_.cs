/*
 * Defines the handler type for events that deliver SnapshotEventArgs together with the sender
 * object.
 */
using Vcl;
using Ixvotix.SignalLab.Native;
namespace Ixvotix.SignalLab
{
  public delegate void SnapshotEvent( object Sender, SnapshotEventArgs Args );
}
