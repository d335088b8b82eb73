/*
 * Carries one integer output buffer and two flags between the raiser of a generate event and its
 * handlers. Each member only reads or writes its own private field, so any meaning of Populated
 * and Finished lies with the code that sets and reads them.
 */
using System;

namespace Ixvotix.SignalLab
{
// -------------------------------------------------------------------------
    public class IntegerGenerateEventArgs : EventArgs
    {
        private IntegerBuffer _m_OutBuffer;
        private bool _m_Populated;
        private bool _m_Finished;

        public IntegerBuffer OutBuffer
        {
            get { return _m_OutBuffer; }
            set { _m_OutBuffer = value; }
        }

        public bool Populated
        {
            get { return _m_Populated; }
            set { _m_Populated = value; }
        }

        public bool Finished
        {
            get { return _m_Finished; }
            set { _m_Finished = value; }
        }

        /// <summary>
        /// Nothing is validated here: a null buffer and any pair of flag values are stored
        /// unchanged.
        /// </summary>
        public IntegerGenerateEventArgs( IntegerBuffer _out_Buffer,
                                         bool _a_Populated,
                                         bool _a_Finished )
        {
            _m_OutBuffer = _out_Buffer;
            _m_Populated = _a_Populated;
            _m_Finished = _a_Finished;
        }
    };
// -------------------------------------------------------------------------
};
