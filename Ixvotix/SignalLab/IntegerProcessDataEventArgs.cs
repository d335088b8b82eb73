/*
 * Pairs an integer input buffer with an output buffer and one flag for a process-data event.
 * InBuffer has no setter, while OutBuffer and SendOutputData do, so a handler can change what goes
 * out but not what came in.
 */
using System;

namespace Ixvotix.SignalLab
{
// -------------------------------------------------------------------------
    public class IntegerProcessDataEventArgs : EventArgs
    {
        private IntegerBuffer _m_InBuffer;
        private IntegerBuffer _m_OutBuffer;
        private bool _m_SendOutputData;

        /// <summary>
        /// The constructor is the only writer of this buffer.
        /// </summary>
        public IntegerBuffer InBuffer
        {
            get { return _m_InBuffer; }
        }

        public IntegerBuffer OutBuffer
        {
            get { return _m_OutBuffer; }
            set { _m_OutBuffer = value; }
        }

        public bool SendOutputData
        {
            get { return _m_SendOutputData; }
            set { _m_SendOutputData = value; }
        }

        /// <summary>
        /// Stores each argument without checks, so a null output buffer is allowed here and can be
        /// set later through OutBuffer.
        /// </summary>
        public IntegerProcessDataEventArgs( IntegerBuffer _in_Buffer,
                                            IntegerBuffer _out_Buffer,
                                            bool _a_SendOutputData )
        {
            _m_InBuffer = _in_Buffer;
            _m_OutBuffer = _out_Buffer;
            _m_SendOutputData = _a_SendOutputData;
        }
    };
// -------------------------------------------------------------------------
};
