/*
 * Pairs an input buffer with an output buffer and one flag for a process-data event. Only InBuffer
 * lacks a setter, so after construction a handler can replace the output buffer or change the
 * flag, but never swap the input.
 */
using System;

namespace Ixvotix.SignalLab
{
// -------------------------------------------------------------------------
    public class ComplexProcessDataEventArgs : EventArgs
    {
        private ComplexBuffer _m_InBuffer;
        private ComplexBuffer _m_OutBuffer;
        private bool _m_SendOutputData;

        /// <summary>
        /// The constructor is the only place this buffer is ever set.
        /// </summary>
        public ComplexBuffer InBuffer
        {
            get { return _m_InBuffer; }
        }

        public ComplexBuffer OutBuffer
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
        /// Takes all three values as given, with no null checks, so a null OutBuffer is accepted
        /// and can be filled in later through its setter.
        /// </summary>
        public ComplexProcessDataEventArgs( ComplexBuffer _in_Buffer,
                                            ComplexBuffer _out_Buffer,
                                            bool _a_SendOutputData )
        {
            _m_InBuffer = _in_Buffer;
            _m_OutBuffer = _out_Buffer;
            _m_SendOutputData = _a_SendOutputData;
        }
    };
// -------------------------------------------------------------------------
};
