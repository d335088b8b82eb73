using System;

namespace Ixvotix.SignalLab
{
// -------------------------------------------------------------------------
    /// <summary>
    /// Event data of a start of the data pumping: the sample rate of the buffers that follow.
    /// </summary>
    public class RealStartEventArgs : EventArgs
    {
        private double _m_SampleRate;

        public double SampleRate
        {
            get { return _m_SampleRate; }
        }

        public RealStartEventArgs( double _a_SampleRate )
        {
            _m_SampleRate = _a_SampleRate;
        }
    };
// -------------------------------------------------------------------------
    /// <summary>
    /// Event data of a start of the data pumping: the sample rate of the buffers that follow.
    /// </summary>
    public class IntegerStartEventArgs : EventArgs
    {
        private double _m_SampleRate;

        public double SampleRate
        {
            get { return _m_SampleRate; }
        }

        public IntegerStartEventArgs( double _a_SampleRate )
        {
            _m_SampleRate = _a_SampleRate;
        }
    };
// -------------------------------------------------------------------------
    /// <summary>
    /// Event data of a start of the data pumping: the sample rate of the buffers that follow.
    /// </summary>
    public class ComplexStartEventArgs : EventArgs
    {
        private double _m_SampleRate;

        public double SampleRate
        {
            get { return _m_SampleRate; }
        }

        public ComplexStartEventArgs( double _a_SampleRate )
        {
            _m_SampleRate = _a_SampleRate;
        }
    };
// -------------------------------------------------------------------------
};
