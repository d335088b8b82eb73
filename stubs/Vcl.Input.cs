// Stand-in for the VCL bridge runtime: the mouse, key and click messages that a native control gets
// from the WinForms control that shows it. A native object that takes them implements IControlInput.
using System.Windows.Forms;

namespace Vcl.Native
{
    public interface IControlInput
    {
        void MouseDown(MouseButtons button, int x, int y);
        void MouseMove(int x, int y);
        void MouseUp(MouseButtons button, int x, int y);
        void MouseLeave();
        void Click();
        void DoubleClick();
        void KeyDown(Keys keyData);
        void KeyPress(char keyChar);
        void KeyUp(Keys keyData);
    }
}
