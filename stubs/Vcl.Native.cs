// Stand-in for the native VCL bridge library: a table of native objects by handle, each with its
// class name, property bag, named children, collection items and event methods. The component
// classes of the stand-in (stubs/Native/*) derive from NativeObject and give it behaviour.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Vcl.Native
{
    /// <summary>A native object of the stand-in; found by its handle.</summary>
    public class NativeObject
    {
        public int Handle;
        public string ClassName;
        public NativeObject Parent;
        public string Name;
        public readonly Dictionary<string, object> Props = new Dictionary<string, object>();
        public readonly Dictionary<string, NativeObject> Children = new Dictionary<string, NativeObject>();
        public readonly List<NativeObject> Items = new List<NativeObject>();
        readonly Dictionary<string, int> m_Methods = new Dictionary<string, int>();
        readonly Dictionary<Type, object> m_Ext = new Dictionary<Type, object>();

        /// <summary>Extra state of a stand-in function set, kept with the object.</summary>
        public T Ext<T>() where T : new()
        {
            object o;
            if (!m_Ext.TryGetValue(typeof(T), out o))
                m_Ext[typeof(T)] = o = new T();
            return (T)o;
        }

        public T Get<T>(string name, T def = default(T))
        {
            object o;
            if (Props.TryGetValue(name, out o) && o != null)
                return (T)Convert.ChangeType(o, typeof(T));
            return def;
        }

        public void Set(string name, object value)
        {
            Props[name] = value;
            OnPropertyChanged(name);
        }

        public NativeObject Child(string name)
        {
            NativeObject c;
            if (!Children.TryGetValue(name, out c))
            {
                c = Access.Create(ChildClass(name));
                c.Parent = this;
                c.Name = name;
                Children[name] = c;
            }
            return c;
        }

        /// <summary>The class of the child made under this property name; a plain object by default.</summary>
        protected virtual string ChildClass(string name) { return null; }

        public NativeObject AddItem()
        {
            var item = Access.Create(Parent != null ? Parent.ItemClassOf(Name) : null);
            item.Parent = this;
            Items.Add(item);
            Changed();
            return item;
        }

        protected virtual string ItemClassOf(string collectionName) { return null; }

        /// <summary>The object that owns this one and has a class, walking up the parents.</summary>
        public NativeObject Owner(string className = null)
        {
            for (var o = Parent; o != null; o = o.Parent)
                if (className == null ? o.ClassName != null : o.ClassName == className)
                    return o;
            return null;
        }

        public virtual void OnPropertyChanged(string name) { Changed(); }

        /// <summary>Tells the top object that something changed, so that a control repaints.</summary>
        public virtual void Changed()
        {
            if (Parent != null)
                Parent.Changed();
            else if (OnChanged != null)
                OnChanged();
        }

        /// <summary>Set by the control that shows this object, to repaint when it changed.</summary>
        public Action OnChanged;

        /// <summary>Draws the object, for the control that shows it.</summary>
        public virtual void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds) { }

        public void SetMethod(string name, int data)
        {
            if (data == 0)
                m_Methods.Remove(name);
            else
                m_Methods[name] = data;
        }

        /// <summary>Raises an event: calls Delegate on the object that registered it, with these arguments.</summary>
        public bool Raise(string name, params object[] args)
        {
            int data;
            if (!m_Methods.TryGetValue(name, out data))
                return false;
            object target = GCHandle.FromIntPtr(new IntPtr(data)).Target;
            var method = target.GetType().GetMethod("Delegate");
            method.Invoke(target, args);
            return true;
        }

        /// <summary>Takes data that reached one of this component's sink pins.</summary>
        public virtual void Receive(NativeObject pin, object data) { }

        public virtual void Destroy() { }
    }

    /// <summary>The access functions of the bridge: properties by handle and name.</summary>
    public static class Access
    {
        static readonly Dictionary<int, NativeObject> s_Objects = new Dictionary<int, NativeObject>();
        static int s_Next;

        /// <summary>Makes a native instance of a class by its name: the stand-in class of that name, else a plain object.</summary>
        public static NativeObject Create(string className)
        {
            NativeObject o = null;
            if (className != null)
            {
                Type t = FindClass(className);
                if (t != null)
                    o = (NativeObject)Activator.CreateInstance(t);
            }
            if (o == null)
                o = new NativeObject();
            o.ClassName = className;
            o.Handle = ++s_Next;
            s_Objects[o.Handle] = o;
            return o;
        }

        static readonly Dictionary<string, Type> s_Classes = new Dictionary<string, Type>();

        static Type FindClass(string className)
        {
            Type t;
            if (!s_Classes.TryGetValue(className, out t))
            {
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    t = a.GetType("Vcl.Native.Classes." + className, false);
                    if (t != null)
                        break;
                }
                s_Classes[className] = t;
            }
            return t;
        }

        public static NativeObject Get(int handle)
        {
            NativeObject o;
            if (handle != 0 && s_Objects.TryGetValue(handle, out o))
                return o;
            return null;
        }

        public static T Get<T>(int handle) where T : NativeObject { return Get(handle) as T; }

        public static void Destroy(int handle)
        {
            var o = Get(handle);
            if (o == null)
                return;
            s_Objects.Remove(handle);
            o.Destroy();
        }

        public static int VCL_Create(string className) { return Create(className).Handle; }

        public static int VCL_GetChild(int handle, string name)
        {
            var o = Get(handle);
            return o == null ? 0 : o.Child(name).Handle;
        }

        public static int VCL_GetIntegerProperty(int handle, string name) { var o = Get(handle); return o == null ? 0 : o.Get<int>(name); }
        public static void VCL_SetIntegerProperty(int handle, string name, int value) { var o = Get(handle); if (o != null) o.Set(name, value); }
        public static uint VCL_GetCardinalProperty(int handle, string name) { var o = Get(handle); return o == null ? 0 : o.Get<uint>(name); }
        public static void VCL_SetCardinalProperty(int handle, string name, uint value) { var o = Get(handle); if (o != null) o.Set(name, value); }
        public static double VCL_GetDoubleProperty(int handle, string name) { var o = Get(handle); return o == null ? 0 : o.Get<double>(name); }
        public static void VCL_SetDoubleProperty(int handle, string name, double value) { var o = Get(handle); if (o != null) o.Set(name, value); }
        public static string VCL_GetStringProperty(int handle, string name) { var o = Get(handle); return o == null ? "" : o.Get<string>(name, ""); }
        public static void VCL_SetStringProperty(int handle, string name, string value) { var o = Get(handle); if (o != null) o.Set(name, value); }

        /// <summary>Registers (or, with data 0, removes) the event method: data is the GCHandle of the object whose Delegate is called.</summary>
        public static void VCL_SetMethodProperty(int handle, string name, int code, int data)
        {
            var o = Get(handle);
            if (o != null)
                o.SetMethod(name, data);
        }

        /// <summary>A colour as the native side keeps it: 0x00BBGGRR.</summary>
        public static int GetVCLColor(Color color)
        {
            return color.R | (color.G << 8) | (color.B << 16);
        }

        public static Color GetFromColorVCL(int color)
        {
            return Color.FromArgb(color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF);
        }

        public static int VCL_CollectionCount(int handle) { var o = Get(handle); return o == null ? 0 : o.Items.Count; }
        public static int VCL_CollectionItem(int handle, int index) { return Get(handle).Items[index].Handle; }

        public static void VCL_CollectionInsert(int handle, int index)
        {
            var o = Get(handle);
            var item = o.AddItem();
            o.Items.Remove(item);
            o.Items.Insert(index, item);
        }

        public static void VCL_CollectionDelete(int handle, int index)
        {
            var o = Get(handle);
            var item = o.Items[index];
            o.Items.RemoveAt(index);
            Destroy(item.Handle);
            o.Changed();
        }
    }
}
