/*
 * Defines one entry of the additional Y axes collection, which wraps a single AdditionalScopeYAxis
 * bound under the property name "Axis", and the typed collection that holds these entries. The
 * item builds its axis in every constructor, rebuilds it on VCLUpdate, and passes storage teardown
 * and disposal on to it. The collection is a thin typed layer over VclCollectionProperty: factory
 * overrides return this item type, and the public members forward to the base, casting where the
 * base returns an untyped item.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Vcl;
namespace Ixvotix.PlotLab
{
    [ToolboxItem(false)]
    [Description("Additional scope Y Axis collection item.")]
    public class ScopeYAxesCollectionItem : VclCollectionItem
    {
        /// <summary>
        /// Bound to this item under "Axis". The setter and VCLUpdate replace it instead of changing
        /// it.
        /// </summary>
        AdditionalScopeYAxis __m_VCL_Axis;
        public override void VCLUpdate()
        {
            base.VCLUpdate();
            // After the base update, the old axis child is detached and a fresh one bound to
            // "Axis" is created with no source to copy from.
            Remove_VCL_Child(__m_VCL_Axis);
            __m_VCL_Axis = new AdditionalScopeYAxis(this,"Axis");
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [Description("The Axis settings.")]
        [Browsable(true)]
        [Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public AdditionalScopeYAxis Axis
        {
            get { return(__m_VCL_Axis); }
            // The given axis only seeds a new one bound to this item, so the object returned
            // afterwards is not the one assigned.
            set { Remove_VCL_Child(__m_VCL_Axis); __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis", value); }
        }

		public override void VCL_DestroyIntStorge()
		{
			// The null check still lets teardown reach the base when no axis is held.
			if(__m_VCL_Axis != null)
				__m_VCL_Axis.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

        public ScopeYAxesCollectionItem(int handle) : base(handle)
        {
            try
            {
                __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// A non-null source item's axis seeds the new axis. As in every constructor here, a
        /// failure disposes the partly built item and rethrows.
        /// </summary>
        public ScopeYAxesCollectionItem(Vcl.IVclContainer container, int handle, ScopeYAxesCollectionItem other) : base(container, handle, other)
        {
            try
            {
                // With no source item, the axis gets its defaults.
                if(other == null)
                {
                    __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis");
                    return;
                }
                __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis", other.Axis);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxesCollectionItem(Vcl.IVclContainer container, int handle): base(container, handle)
        {
            try
            {
                __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxesCollectionItem(Vcl.IVclContainer container, String property_name, ScopeYAxesCollectionItem other) : base(container, property_name, other)
        {
            try
            {
                if(other == null)
                {
                    __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis");
                    return;
                }
                __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis", other.Axis);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxesCollectionItem(Vcl.IVclContainer container, String property_name) : base(container, property_name)
        {
            try
            {
                __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxesCollectionItem(Vcl.IVclContainer container) : base(container)
        {
            try
            {
                __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxesCollectionItem()
        {
            try
            {
                __m_VCL_Axis = new AdditionalScopeYAxis(this, "Axis");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

	    /// <summary>
	    /// Runs at most once: after disposal, m_IsDisposed makes this a no-op. A null axis is
	    /// skipped.
	    /// </summary>
	    private void FreeObjects()
	    {
		    if(m_IsDisposed)
			    return;
            if(__m_VCL_Axis != null)
                __m_VCL_Axis.Dispose();
	    }		// FreeObjects

	    /// <summary>
	    /// FreeObjects runs inside try so base disposal still happens if disposing the axis throws.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
		    if(disposing)
		    {
			    try
			    {
				    FreeObjects();
			    }
			    finally
			    {
				    base.Dispose(true);
			    }
		    }
		    else
			    base.Dispose(false);
	    }		// Dispose
    }

	/// <summary>
	/// Typed collection of ScopeYAxesCollectionItem. The Editor attribute picks the collection
	/// editor used at design time.
	/// </summary>
	[Editor(typeof(ScopeYAxesCollectionCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class ScopeYAxesCollection : VclCollectionProperty<ScopeYAxesCollectionItem>
	{
        /// <summary>
        /// These three overrides build items for the generic base in three ways: copying from a
        /// source under a property name, wrapping an existing handle, or creating a fresh item.
        /// </summary>
        protected override ScopeYAxesCollectionItem CreateInstance(Vcl.IVclContainer container, String property_name, ScopeYAxesCollectionItem other)
        {
            return new ScopeYAxesCollectionItem(container, property_name, other);
        }

        protected override ScopeYAxesCollectionItem CreateInstance(int CollectionItem)
        {
            return new ScopeYAxesCollectionItem(CollectionItem);
        }

        protected override ScopeYAxesCollectionItem CreateInstance()
        {
            return new ScopeYAxesCollectionItem();
        }

        /// <summary>
        /// Hides the base indexer with one typed to the item; reads and writes go to GetItem and
        /// SetItem.
        /// </summary>
        public new ScopeYAxesCollectionItem this[int index]
        {
            get { return (base.GetItem(index)); }
            set { base.SetItem(index, value); }
        }   // Items

        /// <summary>
        /// The base returns the item untyped. The cast throws InvalidCastException if it hands back
        /// any other type.
        /// </summary>
        internal ScopeYAxesCollectionItem IntAdd()
        {
            return ((ScopeYAxesCollectionItem)base.IntAdd());
        }

		public void Insert(int index, ScopeYAxesCollectionItem value)
		{
			base.Insert(index, value);
		}

		public void Add(ScopeYAxesCollectionItem value)
		{
			base.Add(value);
		}

		/// <summary>
		/// Hides the base parameterless Add. The base result is returned as it is, without a cast.
		/// </summary>
		public new ScopeYAxesCollectionItem Add()
		{
            return base.Add();
		}

		public override void Add(int count)
		{
			base.Add(count);
		}

		public void AddRange(ScopeYAxesCollectionItem [] value)
		{
			base.AddRange(value);
		}

		public void Remove(int index)
		{
			base.Remove(index);
		}

		public void Remove(ScopeYAxesCollectionItem value)
		{
			base.Remove(value);
		}

		public int IndexOf(ScopeYAxesCollectionItem value)
		{
			// Searches the base's List directly instead of calling a base method.
			return(List.IndexOf(value));
		}

        /// <summary>
        /// Adds nothing to the base teardown.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Every constructor passes straight to the base, and the collection keeps no state of its
        /// own.
        /// </summary>
        public ScopeYAxesCollection(int handle) : base(handle)
        {
        }

        public ScopeYAxesCollection(Vcl.IVclContainer container, int handle, ScopeYAxesCollection other) : base(container, handle, other)
        {
        }

        public ScopeYAxesCollection(Vcl.IVclContainer container, int handle): base(container, handle)
        {
        }

        public ScopeYAxesCollection(Vcl.IVclContainer container, String property_name, ScopeYAxesCollection other) : base(container, property_name, other)
        {
        }

        public ScopeYAxesCollection(Vcl.IVclContainer container, String property_name): base(container, property_name)
        {
        }

        public ScopeYAxesCollection(Vcl.IVclContainer container): base(container)
        {
        }

        public ScopeYAxesCollection()
        {
        }
	}
}
