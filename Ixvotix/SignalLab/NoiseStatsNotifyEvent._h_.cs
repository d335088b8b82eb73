/*
 * Defines the handler type for events that deliver NoiseStatsNotifyEventArgs together with the
 * sender object.
 */
using Vcl;
using Ixvotix.SignalLab.Native;
namespace Ixvotix.SignalLab
{
  public delegate void NoiseStatsNotifyEvent( object Sender, NoiseStatsNotifyEventArgs Args );
}
