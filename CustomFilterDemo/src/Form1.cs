/*
 * Builds a repeating ramp of samples on each timer tick and sends it out through genericReal1.
 * genericReal2's handler clamps and offsets each sample, and genericReal3's handler shows the
 * first sample of each buffer. Start and Stop switch the timer on and off and enable each other's
 * button.
 */
using System;
using System.Windows.Forms;

namespace CustomFilterDemo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Persists across ticks, so the ramp continues from one buffer to the next instead of
        /// restarting at zero.
        /// </summary>
        private int m_Counter = 0;

        public Form1()
        {
            InitializeComponent();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            genericReal1.SendStartCommand( 1024, (float)100e3 ); // 10 ms

            timer1.Enabled = true;
            
            startButton.Enabled = false;
            stopButton.Enabled = true;
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // Disabling the timer first keeps a tick from sending data after the stop command.
            timer1.Enabled = false;

            genericReal1.SendStopCommand();

            startButton.Enabled = true;
            stopButton.Enabled = false;
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Enabled = false;

            genericReal1.SendStopCommand();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Ixvotix.SignalLab.RealBuffer aBuffer = new Ixvotix.SignalLab.RealBuffer(1024);
            // Values cycle from 0 to 299: a counter of 299 gives 299, then 300 gives 0.
            for ( uint AIndex = 0; AIndex < 1024; ++AIndex )
                aBuffer[ AIndex ] = m_Counter++ % 300;

            genericReal1.SendData( aBuffer );
        }

        private void genericReal2_ProcessData(object Sender, Ixvotix.SignalLab.RealProcessDataEventArgs Args)
        {
            uint ASize = Args.InBuffer.GetSize();
            for( uint i = 0; i < ASize; ++i )
            {
                double AValue = Args.InBuffer[ i ];
                // Caps at 100, then shifts down by 200, so 250 becomes -100 and 40 becomes -160.
                if( AValue > 100 )
                    AValue = 100;

                Args.OutBuffer[ i ] = AValue - 200;
            }
        }

        private void genericReal3_ProcessData(object Sender, Ixvotix.SignalLab.RealProcessDataEventArgs Args)
        {
            label2.Text = Args.InBuffer[0].ToString();
        }
    }
}
