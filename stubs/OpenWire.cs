// Stand-in for OpenWire: pins that pass data between components. A pin wraps the native pin
// object of its component's property; the connections come from ConnectionData, whose entries
// name the other pin through the root component's fields ("genericReal2.InputPin", or
// "scope1.InputPins[0]" for a pin of a list; in a list's own ConnectionData an entry
// "0:genericReal1.OutputPin" connects its pin 0).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Vcl.Native;

namespace OpenWire
{
    [Serializable]
    [TypeConverter(typeof(PinConnectionsConverter))]
    public class PinConnections
    {
        public string[] Entries = new string[0];

        public PinConnections() { }
        public PinConnections(string text)
        {
            Entries = Array.FindAll((text ?? "").Split(';', '\n', '\r'), s => s.Trim().Length > 0);
            for (int i = 0; i < Entries.Length; ++i)
                Entries[i] = Entries[i].Trim();
        }

        public override string ToString() { return string.Join(";", Entries); }
    }

    public class PinConnectionsConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
                return new PinConnections((string)value);
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is PinConnections)
                return value.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

namespace OpenWire.Proxy
{
    public class Pin : Vcl.VclProperty
    {
        static readonly List<Pin> s_Pending = new List<Pin>();
        PinConnections m_ConnectionData;

        public Pin() { }
        public Pin(Vcl.IVclContainer container, string property_name) : base(container, property_name) { }
        public Pin(Vcl.IVclContainer container, string property_name, Pin other) : base(container, property_name)
        {
            if (other != null)
                ConnectionData = other.ConnectionData;
        }
        public Pin(Vcl.IVclContainer container, int handle) : base(container, handle) { }

        [Browsable(false)]
        public PinConnections ConnectionData
        {
            get { return m_ConnectionData; }
            set { m_ConnectionData = value; if (value != null && !s_Pending.Contains(this)) s_Pending.Add(this); }
        }

        public static void OWPinRegister(Pin pin)
        {
            if (pin != null && pin.m_ConnectionData != null && !s_Pending.Contains(pin))
                s_Pending.Add(pin);
        }

        public static void OWPinDeleted(Pin pin)
        {
            if (pin == null)
                return;
            s_Pending.Remove(pin);
            Wires.Unlink(Access.Get(pin.m_Handle));
        }

        /// <summary>Connects this pin to another one, the source side sending to the sink side.</summary>
        public void Connect(Pin other)
        {
            if (this is SourcePin || other is SinkPin)
                Wires.Link(Access.Get(Get_Own_Handle()), Access.Get(other.Get_Own_Handle()));
            else
                Wires.Link(Access.Get(other.Get_Own_Handle()), Access.Get(Get_Own_Handle()));
        }

        /// <summary>Makes the connections that ConnectionData names, for every pin whose pins exist by now.</summary>
        public static void ResolveAll()
        {
            foreach (Pin pin in s_Pending.ToArray())
                if (pin.Resolve())
                    s_Pending.Remove(pin);
        }

        protected virtual bool Resolve()
        {
            if (Get_Own_Handle() == 0)
                return false;
            bool all = true;
            foreach (string entry in m_ConnectionData.Entries)
            {
                Pin other = Find(entry);
                if (other == null || other.Get_Own_Handle() == 0)
                    all = false;
                else
                    Connect(other);
            }
            return all;
        }

        /// <summary>The component that owns this pin.</summary>
        protected object Owner()
        {
            object c = m_Container;
            while (c is Pin)
                c = ((Pin)c).m_Container;
            return c;
        }

        /// <summary>Finds a pin by "field.Property" or "field.Property[index]" among the root component's fields.</summary>
        protected Pin Find(string name)
        {
            object owner = Owner();
            object root = owner is Vcl.VclComponent ? ((Vcl.VclComponent)owner).Root : null;
            if (root == null && owner is Control)
                root = ((Control)owner).FindForm();
            if (root == null)
                return null;
            string[] parts = name.Split('.');
            object o = root;
            foreach (string part in parts)
            {
                string member = part;
                int index = -1;
                int b = part.IndexOf('[');
                if (b >= 0)
                {
                    index = int.Parse(part.Substring(b + 1, part.IndexOf(']') - b - 1));
                    member = part.Substring(0, b);
                }
                o = Member(o, member);
                if (o != null && index >= 0)
                    o = o is PinList && index < ((PinList)o).Count ? ((PinList)o)[index] : null;
                if (o == null)
                    return null;
            }
            return o as Pin;
        }

        static object Member(object o, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, flags | BindingFlags.DeclaredOnly);
                if (f != null)
                    return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0)
                    return p.GetValue(o, null);
            }
            return null;
        }
    }

    public class SourcePin : Pin
    {
        public SourcePin() { }
        public SourcePin(Vcl.IVclContainer container, string property_name) : base(container, property_name) { }
        public SourcePin(Vcl.IVclContainer container, string property_name, SourcePin other) : base(container, property_name, other) { }
        public SourcePin(Vcl.IVclContainer container, int handle) : base(container, handle) { }
    }

    public class SinkPin : Pin
    {
        public SinkPin() { }
        public SinkPin(Vcl.IVclContainer container, string property_name) : base(container, property_name) { }
        public SinkPin(Vcl.IVclContainer container, string property_name, SinkPin other) : base(container, property_name, other) { }
        public SinkPin(Vcl.IVclContainer container, int handle) : base(container, handle) { }
    }

    /// <summary>A pin that takes a state (a value) rather than a stream.</summary>
    public class StatePin : SinkPin
    {
        public StatePin() { }
        public StatePin(Vcl.IVclContainer container, string property_name) : base(container, property_name) { }
        public StatePin(Vcl.IVclContainer container, string property_name, StatePin other) : base(container, property_name, other) { }
    }

    /// <summary>The sink pins of a component that takes several inputs: the items of its native pin list.</summary>
    public class PinList : SinkPin
    {
        readonly List<SinkPin> m_Pins = new List<SinkPin>();

        public PinList() { }
        public PinList(Vcl.IVclContainer container, string property_name) : base(container, property_name) { }
        public PinList(Vcl.IVclContainer container, string property_name, PinList other) : base(container, property_name, other) { }

        public int Count { get { Sync(); return m_Pins.Count; } }
        public SinkPin this[int index] { get { Sync(); return m_Pins[index]; } }

        void Sync()
        {
            var list = Access.Get(Get_Own_Handle());
            int count = list == null ? 0 : list.Items.Count;
            for (int i = m_Pins.Count; i < count; ++i)
                m_Pins.Add(new SinkPin(this, list.Items[i].Handle));
            if (m_Pins.Count > count)
                m_Pins.RemoveRange(count, m_Pins.Count - count);
        }

        protected override bool Resolve()
        {
            if (Get_Own_Handle() == 0)
                return false;
            bool all = true;
            foreach (string entry in ConnectionData.Entries)
            {
                int colon = entry.IndexOf(':');
                int index = colon > 0 ? int.Parse(entry.Substring(0, colon)) : -1;
                Pin other = Find(entry.Substring(colon + 1));
                if (index < 0 || index >= Count || other == null || other.Get_Own_Handle() == 0)
                    all = false;
                else
                    this[index].Connect(other);
            }
            return all;
        }
    }

    public class PinListOwner : PinList
    {
        public PinListOwner() { }
        public PinListOwner(Vcl.IVclContainer container, string property_name) : base(container, property_name) { }
        public PinListOwner(Vcl.IVclContainer container, string property_name, PinListOwner other) : base(container, property_name, other) { }
    }
}

namespace Vcl.Native
{
    /// <summary>The connections between native pins, and the data that goes through them.</summary>
    public static class Wires
    {
        static readonly Dictionary<NativeObject, List<NativeObject>> s_Links = new Dictionary<NativeObject, List<NativeObject>>();

        public static void Link(NativeObject source, NativeObject sink)
        {
            if (source == null || sink == null)
                return;
            List<NativeObject> sinks;
            if (!s_Links.TryGetValue(source, out sinks))
                s_Links[source] = sinks = new List<NativeObject>();
            if (!sinks.Contains(sink))
                sinks.Add(sink);
        }

        public static void Unlink(NativeObject pin)
        {
            if (pin == null)
                return;
            s_Links.Remove(pin);
            foreach (var sinks in s_Links.Values)
                sinks.Remove(pin);
        }

        public static IList<NativeObject> SinksOf(NativeObject source)
        {
            OpenWire.Proxy.Pin.ResolveAll();
            List<NativeObject> sinks;
            return s_Links.TryGetValue(source, out sinks) ? sinks.ToArray() : new NativeObject[0];
        }

        /// <summary>Sends data from a component's source pin to every sink pin connected to it; each sink's component receives it.</summary>
        public static void Send(NativeObject component, string pinName, object data)
        {
            foreach (var sink in SinksOf(component.Child(pinName)))
            {
                var owner = sink.Owner();
                if (owner != null)
                    owner.Receive(sink, data);
            }
        }
    }
}
