/*
 * Carries one complex result through an event: the real part, the imaginary part and a spectrum
 * value, each fixed at construction and exposed through read-only properties.
 */
using System;
using System.Drawing.Design;

namespace Ixvotix.SignalLab
{
    public class ComplexNotifyEventArgs:EventArgs
    {
        double         _m_RealValue;
        double         _m_ImaginaryValue;
        double         _m_SpectrumValue;
        public double RealValue
        {
           get { return _m_RealValue;}
        }
        public double ImaginaryValue
        {
           get { return _m_ImaginaryValue;}
        }
        public double SpectrumValue
        {
           get { return _m_SpectrumValue;}
        }
        /// <summary>
        /// Arguments are stored in the order given; nothing is checked or derived.
        /// </summary>
        public ComplexNotifyEventArgs( double _a_RealValue, double _a_ImaginaryValue,double _a_SpectrumValue )
        {
            _m_RealValue = _a_RealValue;
            _m_ImaginaryValue = _a_ImaginaryValue;
            _m_SpectrumValue = _a_SpectrumValue;
        }
    }
} 
