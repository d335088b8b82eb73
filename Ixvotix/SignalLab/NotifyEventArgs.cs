using System;

namespace Ixvotix.SignalLab
{
// -------------------------------------------------------------------------
    /// <summary>
    /// Event data of a calculated window: the value that the native side reports with it.
    /// </summary>
    public class WindowCalculatedNotifyEventArgs : EventArgs
    {
        private double _m_Value;

        public double Value
        {
            get { return _m_Value; }
        }

        public WindowCalculatedNotifyEventArgs( double _a_Value )
        {
            _m_Value = _a_Value;
        }
    };
// -------------------------------------------------------------------------
    /// <summary>
    /// Event data of a bin that may be masked: the handler decides through Mask.
    /// </summary>
    public class BinMaskOpportunityEventArgs : EventArgs
    {
        private uint _m_Bin;
        private bool _m_Mask;

        public uint Bin
        {
            get { return _m_Bin; }
        }

        public bool Mask
        {
            get { return _m_Mask; }
            set { _m_Mask = value; }
        }

        public BinMaskOpportunityEventArgs( uint _a_Bin, bool _a_Mask )
        {
            _m_Bin = _a_Bin;
            _m_Mask = _a_Mask;
        }
    };
// -------------------------------------------------------------------------
    /// <summary>
    /// Event data of new noise statistics; the results are read from the component.
    /// </summary>
    public class NoiseStatsNotifyEventArgs : EventArgs
    {
    };
// -------------------------------------------------------------------------
};
