using System;
namespace Ixvotix.PlotLab
{
    /// <summary>
    /// Class describing the cursor links.
    /// </summary>
    [System.ComponentModel.Editor(typeof(DisplayCursorLinksCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DisplayCursorLinks : DisplayCollection<DisplayCursorLink>
    {
        /// <summary>
        /// Combined delegate of every subscriber. It is handed to the native dispatcher whenever
        /// subscriptions change.
        /// </summary>
        private PositionChangeEvent __m_VCL_OnPositionChange;
        /// <summary>
        /// Bridges the native OnPositionChange event to the managed delegate. It is created in
        /// every constructor, so it is non-null after construction.
        /// </summary>
        private Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_ __m_VCL_OnPositionChangeDispatch;
        /// <summary>
        /// Factory method. Creates <see cref="DisplayCursorLink"/> instance
        /// </summary>
        /// <param name="container">Container in which to store new instance</param>
        /// <param name="property_name">Name of new intance</param>
        /// <param name="other">Other instance</param>
        /// <returns>New instance</returns>
        protected override DisplayCursorLink CreateInstance(Vcl.IVclContainer container, string property_name, DisplayCursorLink other)
        {
            return new DisplayCursorLink(container, property_name, other);
        }
        /// <summary>
        /// Factory method. Creates instance <see cref="DisplayCursorLink"/>
        /// </summary>
        /// <returns>Newly created instance</returns>
        protected override DisplayCursorLink CreateInstance(int CollectionItem)
        {
            return new DisplayCursorLink(CollectionItem);
        }
        /// <summary>
        /// Factory method. Creates new <see cref="DisplayCursorLink"/> NULL instance
        /// </summary>
        /// <returns>Newly created instance</returns>
        protected override DisplayCursorLink CreateInstance()
        {
            return new DisplayCursorLink();
        }

        public DisplayCursorLink this[int index]
        {
            get
            {
                return base.GetItem(index);
            }
            set
            {
                base.SetItem(index, value);
            }
        }
        /// <summary>
        /// Add new Cursor link
        /// </summary>
        /// <returns>New cursor link</returns>
        internal DisplayCursorLink IntAdd()
        {
            return base.IntAdd();
        }

        /// <summary>
        /// Insert new cursor link
        /// </summary>
        /// <param name="index">Index in the collection</param>
        /// <param name="value">Source value</param>
        public void Insert(int index, DisplayCursorLink value)
        {
            base.Insert(index, value);
        }

        /// <summary>
        /// Add new cursor link
        /// </summary>
        /// <param name="value">Value to be added</param>
        public void Add(DisplayCursorLink value)
        {
            base.Add(value);
        }

        /// <summary>
        /// Add empty cursor link
        /// </summary>
        /// <returns>New cursor link</returns>
        public DisplayCursorLink Add()
        {
            return base.Add();
        }

        /// <summary>
        /// Add n empty curosr links
        /// </summary>
        /// <param name="count">Number of empty cursors to add</param>
        public override void Add(int count)
        {
            base.Add(count);
        }

        /// <summary>
        /// Add array of curosr links
        /// </summary>
        /// <param name="value">Array of cursor links to be added</param>
        public void AddRange(DisplayCursorLink[] value)
        {
            base.AddRange(value);
        }

        /// <summary>
        /// Remove curosr link by index
        /// </summary>
        /// <param name="index">Index of cursor link to delete</param>
        public void Remove(int index)
        {
            base.Remove(index);
        }

        /// <summary>
        /// Remove cursor link
        /// </summary>
        /// <param name="value">Cursor link to be deleted</param>
        public void Remove(DisplayCursorLink value)
        {
            base.Remove(value);
        }

        /// <summary>
        /// Find cursor link
        /// </summary>
        /// <param name="value">Cursor link to be found</param>
        /// <returns>Index of cursor link or -1 if not found</returns>
        public int IndexOf(DisplayCursorLink value)
        {
            // Uses the base List, so it returns -1 when the value is not present.
            return base.List.IndexOf(value);
        }

        public override void VCL_PopulateFromStorage()
        {
            // Once a handle exists, the dispatcher is re-checked against the current delegate, so
            // subscriptions made before the handle existed reach the native event.
            if (this.Get_Own_Handle() != 0)
            {
                __m_VCL_OnPositionChangeDispatch.CheckReff(this.Get_Own_Handle(), "OnPositionChange", __m_VCL_OnPositionChange);
            }
            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// Occurs when the cursor has been moved by the user.
        /// </summary>
        [System.ComponentModel.Description("Occurs when the cursor has been moved by the user.")]
        public event PositionChangeEvent PositionChange
        {
            add
            {
                // The combined delegate is stored first, then passed to the native side, so the
                // native side always holds the full subscriber list.
                __m_VCL_OnPositionChange = (PositionChangeEvent)System.Delegate.Combine(__m_VCL_OnPositionChange, value);
                __m_VCL_OnPositionChangeDispatch.AddReff(this.Get_Own_Handle(), "OnPositionChange", __m_VCL_OnPositionChange);
            }
            remove
            {
                // Removing a handler that was never added leaves the delegate unchanged. The
                // native side is still updated with the current list.
                __m_VCL_OnPositionChange = (PositionChangeEvent)System.Delegate.Remove(__m_VCL_OnPositionChange, value);
                __m_VCL_OnPositionChangeDispatch.RemoveReff(this.Get_Own_Handle(), "OnPositionChange", __m_VCL_OnPositionChange);
            }
        }
        /// <summary>
        /// Kill internal storage
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

		public DisplayCursorLinks(int handle) : base(handle)
		{
			bool constructed = false;
			try
			{
				__m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_(this);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

        public DisplayCursorLinks(Vcl.IVclContainer container, int handle, DisplayCursorLinks other) : base(container, handle, other)
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public DisplayCursorLinks(Vcl.IVclContainer container, int handle) : base(container, handle)
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public DisplayCursorLinks(Vcl.IVclContainer container, string property_name, DisplayCursorLinks other) : base(container, property_name, other)
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public DisplayCursorLinks(Vcl.IVclContainer container, string property_name) : base(container, property_name)
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public DisplayCursorLinks(Vcl.IVclContainer container) : base(container)
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public DisplayCursorLinks()
        {
            bool constructed = false;
            try
            {
                __m_VCL_OnPositionChangeDispatch = new Ixvotix.PlotLab.Native.SLScope._PositionChangeEvent_(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Returns early if already disposed. Otherwise it detaches the native OnPositionChange
        /// binding before the base disposes the handle.
        /// </summary>
        private void ClearPositionChangeDispatch()
        {
            if (m_IsDisposed)
            {
                return;
            }
            __m_VCL_OnPositionChangeDispatch.ClearReff( this.Get_Own_Handle(),"OnPositionChange");
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The dispatcher is cleared before base.Dispose, while the handle is still valid.
                // The finally block makes sure the base is disposed even if clearing throws.
                try
                {
                    ClearPositionChangeDispatch();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
