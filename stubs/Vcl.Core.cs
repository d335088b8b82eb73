// Stand-in for the VCL bridge runtime: the wrapper bases (VclProperty, VclComponent, collections)
// that bind a managed object to a native object of the table in Vcl.Native by handle, directly
// or through its container and property name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Vcl
{
    public interface IVclContainer
    {
        int Get_VCL_Handle();
        bool Get_Has_Storage();
        void Add_VCL_Child(IVclContainer child);
        void Remove_VCL_Child(IVclContainer child);
        void VCL_PopulateStorage(bool InvalidateHandle);
        void VCL_PopulateFromStorage();
        void VCL_DestroyIntStorge();
    }

    /// <summary>A value held until a native handle exists.</summary>
    public struct VclTmpStorage<T>
    {
        T m_Value;
        bool m_Assigned;

        public void Set(T value) { m_Value = value; m_Assigned = true; }
        public T Get() { return m_Value; }
        public bool IsAssigned() { return m_Assigned; }
    }

    /// <summary>Binary state of a property that the designer keeps; the stand-in keeps no native state in it.</summary>
    [Serializable]
    [TypeConverter(typeof(VclBinaryDataConverter))]
    public class VclBinaryData
    {
        [NonSerialized] object m_Owner;
        public byte[] Data = new byte[0];

        public void SetOwner(object owner) { m_Owner = owner; }
    }

    public class VclBinaryDataConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
                return new VclBinaryData { Data = Convert.FromBase64String((string)value) };
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>Holds the children of a wrapper, so that values kept before a handle existed reach the native side.</summary>
    public class VclChildren
    {
        readonly List<IVclContainer> m_Children = new List<IVclContainer>();

        public void Add(IVclContainer child) { if (child != null && !m_Children.Contains(child)) m_Children.Add(child); }
        public void Remove(IVclContainer child) { m_Children.Remove(child); }
        public void PopulateStorage(bool invalidate) { foreach (var c in m_Children.ToArray()) c.VCL_PopulateStorage(invalidate); }
        public void PopulateFromStorage() { foreach (var c in m_Children.ToArray()) c.VCL_PopulateFromStorage(); }
    }

    /// <summary>A wrapper of a native object that belongs to a container, found by its property name.</summary>
    public class VclProperty : IVclContainer, IDisposable
    {
        protected IVclContainer m_Container;
        protected string m_PropertyName;
        protected int m_Handle;
        protected bool m_IsDisposed;
        protected VclBinaryData fBinaryData;
        readonly VclChildren m_Children = new VclChildren();

        public VclProperty() { }
        public VclProperty(int handle) { m_Handle = handle; }
        public VclProperty(IVclContainer container, int handle, VclProperty other) : this(container, handle) { CopyValues(other); }
        public VclProperty(IVclContainer container, int handle) { m_Container = container; m_Handle = handle; if (container != null) container.Add_VCL_Child(this); }
        public VclProperty(IVclContainer container, string property_name, VclProperty other) : this(container, property_name) { CopyValues(other); }
        public VclProperty(IVclContainer container, string property_name) { m_Container = container; m_PropertyName = property_name; if (container != null) container.Add_VCL_Child(this); }
        public VclProperty(IVclContainer container) : this(container, (string)null) { }

        public virtual int Get_Own_Handle()
        {
            if (m_Handle == 0 && m_Container != null)
            {
                int h = m_Container.Get_VCL_Handle();
                if (h != 0)
                    m_Handle = m_PropertyName == null ? h : Native.Access.VCL_GetChild(h, m_PropertyName);
            }
            return m_Handle;
        }

        public int Get_VCL_Handle() { return Get_Own_Handle(); }

        /// <summary>Binds this wrapper to a native object, then hands it the values kept so far.</summary>
        public virtual void VCL_SetHandle(IVclContainer container, int handle)
        {
            if (container != null && container != m_Container)
            {
                m_Container = container;
                container.Add_VCL_Child(this);
            }
            m_Handle = handle;
            VCL_PopulateFromStorage();
        }

        readonly Dictionary<string, object> m_Local = new Dictionary<string, object>();
        readonly HashSet<string> m_Names = new HashSet<string>();

        /// <summary>Reads a value by name: from the native object, or, standing alone, from this wrapper.</summary>
        protected T GetValue<T>(string name, T def)
        {
            var o = Native.Access.Get(Get_Own_Handle());
            object v;
            if (o != null)
                return o.Props.TryGetValue(name, out v) ? (T)v : def;
            return m_Local.TryGetValue(name, out v) ? (T)v : def;
        }

        /// <summary>Writes a value by name; standing alone, the wrapper keeps it until it is bound.</summary>
        protected void SetValue(string name, object value)
        {
            m_Names.Add(name);
            var o = Native.Access.Get(Get_Own_Handle());
            if (o != null)
                o.Set(name, value);
            else
                m_Local[name] = value;
        }

        void CopyValues(VclProperty other)
        {
            if (other != null)
                foreach (string name in other.m_Names)
                    SetValue(name, other.GetValue<object>(name, null));
        }

        public virtual bool Get_Has_Storage() { return false; }
        public virtual void VCL_PopulateStorage(bool InvalidateHandle) { m_Children.PopulateStorage(InvalidateHandle); }

        public virtual void VCL_PopulateFromStorage()
        {
            var o = Native.Access.Get(Get_Own_Handle());
            if (o != null && m_Local.Count > 0)
            {
                foreach (var kv in m_Local)
                    o.Set(kv.Key, kv.Value);
                m_Local.Clear();
            }
            m_Children.PopulateFromStorage();
        }
        public virtual void VCL_DestroyIntStorge() { }
        public virtual void VCLUpdate() { }
        public void Add_VCL_Child(IVclContainer child) { m_Children.Add(child); }
        public void Remove_VCL_Child(IVclContainer child) { m_Children.Remove(child); }

        [Browsable(false)]
        public virtual VclBinaryData InternalData
        {
            get { return fBinaryData; }
            set { fBinaryData = value; if (value != null) value.SetOwner(this); }
        }

        protected virtual void Dispose(bool disposing) { m_IsDisposed = true; }
        public void Dispose() { if (!m_IsDisposed) Dispose(true); GC.SuppressFinalize(this); }
    }

    public class VclCollectionItem : VclProperty
    {
        public VclCollectionItem() { }
        public VclCollectionItem(int handle) : base(handle) { }
        public VclCollectionItem(IVclContainer container, int handle, VclProperty other) : base(container, handle, other) { }
        public VclCollectionItem(IVclContainer container, int handle) : base(container, handle) { }
        public VclCollectionItem(IVclContainer container, string property_name, VclProperty other) : base(container, property_name, other) { }
        public VclCollectionItem(IVclContainer container, string property_name) : base(container, property_name) { }
        public VclCollectionItem(IVclContainer container) : base(container) { }

        /// <summary>Binds the item to its native item and hands it the values kept so far.</summary>
        public override void VCL_SetHandle(IVclContainer container, int handle)
        {
            base.VCL_SetHandle(container, handle);
            VCLUpdate();
        }
    }

    /// <summary>A collection of items, each bound to an item of the native collection of the same index.</summary>
    public abstract class VclCollectionProperty<T> : VclProperty, IEnumerable where T : VclCollectionItem
    {
        readonly List<T> m_List = new List<T>();

        public VclCollectionProperty() { }
        public VclCollectionProperty(int handle) : base(handle) { }
        public VclCollectionProperty(IVclContainer container, int handle, VclProperty other) : base(container, handle) { CopyItems(other); }
        public VclCollectionProperty(IVclContainer container, int handle) : base(container, handle) { }
        public VclCollectionProperty(IVclContainer container, string property_name, VclProperty other) : base(container, property_name) { CopyItems(other); }
        public VclCollectionProperty(IVclContainer container, string property_name) : base(container, property_name) { }
        public VclCollectionProperty(IVclContainer container) : base(container) { }

        protected abstract T CreateInstance(IVclContainer container, string property_name, T other);
        protected abstract T CreateInstance(int CollectionItem);
        protected abstract T CreateInstance();

        void CopyItems(VclProperty other)
        {
            var o = other as VclCollectionProperty<T>;
            if (o == null)
                return;
            foreach (T item in o.List)
                Add(CreateInstance(this, null, item));
        }

        /// <summary>The items, made to match the native collection.</summary>
        protected IList<T> List { get { Sync(); return m_List; } }

        /// <summary>Wraps the items that the native side made, and drops the ones it deleted.</summary>
        void Sync()
        {
            int h = Get_Own_Handle();
            if (h == 0)
                return;
            int count = Native.Access.VCL_CollectionCount(h);
            for (int i = 0; i < count; ++i)
            {
                int ih = Native.Access.VCL_CollectionItem(h, i);
                if (i < m_List.Count && m_List[i].Get_Own_Handle() == ih)
                    continue;
                int found = m_List.FindIndex(i, x => x.Get_Own_Handle() == ih);
                if (found >= 0)
                {
                    T x = m_List[found];
                    m_List.RemoveAt(found);
                    m_List.Insert(i, x);
                }
                else
                {
                    T x = m_List.Find(y => y.Get_Own_Handle() == 0);
                    if (x != null)
                    {
                        m_List.Remove(x);
                        x.VCL_SetHandle(this, ih);
                    }
                    else
                        x = CreateInstance(ih);
                    m_List.Insert(i, x);
                }
            }
            if (m_List.Count > count)
                m_List.RemoveRange(count, m_List.Count - count);
        }

        public int Count { get { return List.Count; } }

        protected T GetItem(int index) { return List[index]; }

        protected void SetItem(int index, T value)
        {
            Remove(index);
            Insert(index, value);
        }

        void Attach(T value, int index)
        {
            int h = Get_Own_Handle();
            if (h == 0)
                return;
            Native.Access.VCL_CollectionInsert(h, index);
            value.VCL_SetHandle(this, Native.Access.VCL_CollectionItem(h, index));
        }

        public void Insert(int index, T value)
        {
            var list = List;
            list.Insert(index, value);
            Attach(value, index);
        }

        public void Add(T value) { Insert(List.Count, value); }

        public T Add()
        {
            T item = CreateInstance();
            Add(item);
            return item;
        }

        protected T IntAdd() { return Add(); }

        public virtual void Add(int count)
        {
            for (int i = 0; i < count; ++i)
                Add();
        }

        public void AddRange(T[] values)
        {
            foreach (T v in values)
                Add(v);
        }

        public void Remove(int index)
        {
            var list = List;
            list.RemoveAt(index);
            int h = Get_Own_Handle();
            if (h != 0)
                Native.Access.VCL_CollectionDelete(h, index);
        }

        public void Remove(T value)
        {
            int i = List.IndexOf(value);
            if (i >= 0)
                Remove(i);
        }

        public void Clear()
        {
            while (Count > 0)
                Remove(Count - 1);
        }

        /// <summary>Once bound, the items kept so far get native items and their values.</summary>
        public override void VCL_PopulateFromStorage()
        {
            base.VCL_PopulateFromStorage();
            int h = Get_Own_Handle();
            if (h == 0)
                return;
            for (int i = 0; i < m_List.Count; ++i)
                if (m_List[i].Get_Own_Handle() == 0)
                    Attach(m_List[i], i);
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    /// <summary>A component bound to a native instance that it opens by class name.</summary>
    public class VclComponent : Component, IVclContainer, ISupportInitialize
    {
        protected int m_Handle;
        protected int m_InUpdate;
        protected bool m_FromDesignMode;
        protected bool fInInit;
        protected bool m_IsDisposed;
        protected VclBinaryData fBinaryData;
        protected IComponent m_Root;
        readonly VclChildren m_Children = new VclChildren();

        public VclComponent() { }
        public VclComponent(bool FormInitSection) { }
        public VclComponent(IComponent root) { m_Root = root; }
        public VclComponent(IContainer container) { if (container != null) container.Add(this); }

        /// <summary>The form or component whose fields name the pins that connect to this one.</summary>
        public IComponent Root { get { return m_Root; } }

        /// <summary>Opens the native instance, unless one is open already.</summary>
        protected void OpenVcl(string className, bool FormInitSection, bool create = true)
        {
            if (m_Handle == 0)
                m_Handle = Native.Access.VCL_Create(className);
        }

        protected void _VCL_InitializeDefaults(bool FormInitSection) { }

        public int Get_Own_Handle() { return m_Handle; }
        public int Get_VCL_Handle() { return m_Handle; }
        public virtual bool Get_Has_Storage() { return false; }
        public virtual void VCL_PopulateStorage(bool InvalidateHandle) { m_Children.PopulateStorage(InvalidateHandle); }

        public virtual void VCL_PopulateFromStorage() { m_Children.PopulateFromStorage(); }
        public virtual void VCL_DestroyIntStorge() { }
        public virtual void _VCL_RegisterPins() { }
        public virtual void _VCL_UnRegisterPins() { }
        public virtual void MakeVCLInstance(bool FromAddRange) { }
        public void Add_VCL_Child(IVclContainer child) { m_Children.Add(child); }
        public void Remove_VCL_Child(IVclContainer child) { m_Children.Remove(child); }

        [Browsable(false)]
        public virtual VclBinaryData InternalData
        {
            get { return fBinaryData; }
            set { fBinaryData = value; if (value != null) value.SetOwner(this); }
        }

        public virtual void BeginInit() { ++m_InUpdate; }

        public virtual void EndInit()
        {
            if (m_InUpdate > 0)
                --m_InUpdate;
            if (m_InUpdate == 0)
                VCL_PopulateFromStorage();
        }

        protected override void Dispose(bool disposing)
        {
            if (!m_IsDisposed && disposing && m_Handle != 0)
                Native.Access.Destroy(m_Handle);
            m_IsDisposed = true;
            base.Dispose(disposing);
        }
    }

    /// <summary>Lets the designer show a component as an expandable object.</summary>
    public class VCLCopmonentConverter : ExpandableObjectConverter { }

    /// <summary>Collection editor of the designer for a wrapper collection.</summary>
    public class VCLCustomCollectionEditor<TCollection, TItem> : System.ComponentModel.Design.CollectionEditor
    {
        public VCLCustomCollectionEditor(Type type) : base(type) { }
        protected override Type CreateCollectionItemType() { return typeof(TItem); }
    }
}
