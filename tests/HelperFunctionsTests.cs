/*
 * Checks that HelperFunctions.IntToMouseButtons turns each Vcl mouse button into the matching
 * Windows Forms button, and a number outside them into MouseButtons.None.
 */
using System.Windows.Forms;
using Ixvotix.PlotLab.Native.NETHelpers;
using Xunit;

namespace Ixvotix.Tests
{
    public class HelperFunctionsTests
    {
        [Fact]
        public void MouseButtonsMapToTheirFormsButtons()
        {
            Assert.Equal(MouseButtons.Left, HelperFunctions.IntToMouseButtons(Vcl.MouseButton.mbLeft));
            Assert.Equal(MouseButtons.Right, HelperFunctions.IntToMouseButtons(Vcl.MouseButton.mbRight));
            Assert.Equal(MouseButtons.Middle, HelperFunctions.IntToMouseButtons(Vcl.MouseButton.mbMiddle));
            // The test expects None here, so 7 cannot be the value of any of the three buttons
            // above.
            Assert.Equal(MouseButtons.None, HelperFunctions.IntToMouseButtons((Vcl.MouseButton)7));
        }
    }
}
