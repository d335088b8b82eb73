using System.Reflection;
using Vcl.Native;

// Forms are made one at a time: two threads making them at once crash libgdiplus under mono.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Ixvotix.Tests
{
    /// <summary>Reaches a demo form's private members, as its own events do.</summary>
    static class Demo
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object form, string name) { return (T)form.GetType().GetField(name, Flags).GetValue(form); }

        public static void Call(object form, string name, params object[] args) { form.GetType().GetMethod(name, Flags).Invoke(form, args); }

        public static void Tick(object form) { Call(form, "timer1_Tick", form, System.EventArgs.Empty); }

        /// <summary>The samples that the stand-in holds for a channel's data.</summary>
        public static ChannelDataStore Samples(Ixvotix.PlotLab.ChannelData data) { return Access.Get(data.Get_Own_Handle()).Ext<ChannelDataStore>(); }
    }
}
