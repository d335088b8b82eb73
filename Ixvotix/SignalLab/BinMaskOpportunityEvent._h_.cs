/*
 * Defines the handler type for events that deliver BinMaskOpportunityEventArgs together with the
 * sender object.
 */
using Vcl;
using Ixvotix.SignalLab.Native;
namespace Ixvotix.SignalLab
{
  public delegate void BinMaskOpportunityEvent( object Sender, BinMaskOpportunityEventArgs Args );
}
