// Stand-in for the native PlotLab library's scope: a plain painter (a renderer is not rebuilt).
using System;
using System.Drawing;

namespace Vcl.Native.Classes
{
    public class TSLScope : NativeObject
    {
        public override void Paint(Graphics g, Rectangle bounds)
        {
            g.Clear(Access.GetFromColorVCL(Get<int>("Color")));
        }

        /// <summary>Maps a pixel of the control to the axes' values, as the painter maps them.</summary>
        public virtual bool GetAxisValueAt(int x, int y, out double axisX, out double axisY)
        {
            axisX = 0;
            axisY = 0;
            return false;
        }

        public virtual void Print() { }
    }

    public class TSLScopeLayer : TSLScope { }
}
