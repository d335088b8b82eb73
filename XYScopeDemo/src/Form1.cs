/*
 * Each timer tick advances three phase angles at different rates and adds one (sine, sine) XY
 * point to each of two scope channels, tracing Lissajous curves.
 */
using System;
using System.Windows.Forms;

namespace XYScopeDemo
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        double Angle1;

        double Angle2;

        double Angle3;

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Y-to-X step ratios of 2.3 and 3.1 set each curve's shape.
            Angle1 += 0.1;
            Angle2 += 0.23;
            Angle3 += 0.31;
            scope1.Channels[0].Data.AddXYPoint(Math.Sin(Angle1), Math.Sin(Angle2));
            scope1.Channels[1].Data.AddXYPoint(Math.Sin(Angle1), Math.Sin(Angle3));
        }
    }
}
