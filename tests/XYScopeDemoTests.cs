/*
 * Runs the XY scope demo form through three timer ticks, checks that each tick appended one point
 * to both channels, and compares the third point with sines of fixed arguments.
 */
using System;
using Ixvotix.PlotLab;
using Xunit;

namespace Ixvotix.Tests
{
    public class XYScopeDemoTests
    {
        [Fact]
        public void EachTickAddsOneXYPointToEachChannel()
        {
            using (var form = new XYScopeDemo.Form1())
            {
                for (int i = 0; i < 3; ++i)
                    Demo.Tick(form);
                // The scope is looked up by the form's field name.
                var scope = Demo.Field<Scope>(form, "scope1");
                Assert.Equal(3, scope.Channels[0].Data.GetSize());
                Assert.Equal(3, scope.Channels[1].Data.GetSize());
                var c0 = Demo.Samples(scope.Channels[0].Data);
                var c1 = Demo.Samples(scope.Channels[1].Data);
                Assert.Equal(Math.Sin(0.3), c0.X[2], 9);
                Assert.Equal(Math.Sin(0.69), c0.Y[2], 9);
                Assert.Equal(Math.Sin(0.93), c1.Y[2], 9);
            }
        }
    }
}
