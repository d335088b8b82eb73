using System;

namespace Ixvotix.SignalLab
{
// -------------------------------------------------------------------------
    public class RealProcessDataEventArgs : EventArgs
    {
        /// <summary>
        /// Event data for processing a real buffer; the input is read-only, while the handler
        /// may replace the output buffer and decide whether it is sent.
        /// </summary>
        private RealBuffer _m_InBuffer;
        private RealBuffer _m_OutBuffer;
        private bool _m_SendOutputData;

        /// <summary>
        /// Has no setter, so a handler cannot swap the input buffer, though nothing stops it
        /// changing the buffer's contents.
        /// </summary>
        public RealBuffer InBuffer
        {
            get { return _m_InBuffer; }
        }

        public RealBuffer OutBuffer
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
        /// The send flag starts at whatever the raiser passes, so a handler that never touches it
        /// keeps that default.
        /// </summary>
        public RealProcessDataEventArgs( RealBuffer _in_Buffer,
                                            RealBuffer _out_Buffer,
                                            bool _a_SendOutputData )
        {
            _m_InBuffer = _in_Buffer;
            _m_OutBuffer = _out_Buffer;
            _m_SendOutputData = _a_SendOutputData;
        }
    };
// -------------------------------------------------------------------------
};
