// Stand-in for the native PlotLab library's scope input pins: the scope's "InputPins" list holds one
// sink pin per channel, and the real data (see SignalData) that reaches pin i is appended to channel
// i's data, within the scope's sample limit; a Start clears the channel.
namespace Vcl.Native.Classes
{
    public partial class TSLScope
    {
        /// <summary>Keeps one item in the InputPins list per channel, before the change goes on to repaint.</summary>
        public override void Changed()
        {
            var pins = Child("InputPins");
            int count = Child("Channels").Items.Count;
            while (pins.Items.Count < count)
            {
                var pin = Access.Create(null);
                pin.Parent = pins;
                pin.Name = pins.Name;
                pins.Items.Add(pin);
            }
            while (pins.Items.Count > count)
            {
                var pin = pins.Items[pins.Items.Count - 1];
                pins.Items.Remove(pin);
                Wires.Unlink(pin);
                Access.Destroy(pin.Handle);
            }
            base.Changed();
        }

        public override void Receive(NativeObject pin, object data)
        {
            var d = data as SignalData;
            var channels = Child("Channels").Items;
            int index = pin.Parent == null ? -1 : pin.Parent.Items.IndexOf(pin);
            if (d == null || pin.Name != "InputPins" || index < 0 || index >= channels.Count)
                return;
            var store = ChannelDataStore.Of(channels[index]);
            if (d.Kind == SignalKind.Start)
                store.Clear();
            else if (d.Kind == SignalKind.Data && d.Reals != null)
                store.AddY(d.Reals, SampleLimit());
            channels[index].Child("Data").Changed();
        }
    }
}
