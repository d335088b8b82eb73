/*
 * Adds to the scope Y axis a Logarithmic switch over the inherited ScaleMode, and a collection of
 * additional axes that the axis owns. Every constructor builds the collection, copying another
 * axis's collection when one is given. Disposal and VCL_DestroyIntStorge pass on to the collection
 * before reaching the base.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Vcl;
namespace Ixvotix.PlotLab
{
    [Description("Scope X Axis class.")]
    [ToolboxItem(false)]
    public class ScopeYAxis : BasicScopeYAxis
    {
		/// <summary>
		/// True when the axis is logarithmic: the same setting as ScaleMode.
		/// </summary>
		public bool Logarithmic
		{
			// The getter is true only for Logarithmic, and setting false always writes Linear.
			get { return ScaleMode == ScaleMode.Logarithmic; }
			set { ScaleMode = value ? ScaleMode.Logarithmic : ScaleMode.Linear; }
		}


		/// <summary>
		/// Set by every constructor. VCL_DestroyIntStorge depends on this, because it calls into
		/// the field without a null check.
		/// </summary>
		ScopeYAxesCollection __m_VCL_AdditionalAxes;
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Collection of additional Axes.")]
		public ScopeYAxesCollection AdditionalAxes {
			get { return __m_VCL_AdditionalAxes; }
			// The assigned collection is only a source. The old child is detached and a new
			// collection bound to this axis copies from value, so the getter then returns a
			// different object from the one assigned.
			set { Remove_VCL_Child(__m_VCL_AdditionalAxes); __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes", value); }
		}

		public override void VCL_DestroyIntStorge()
		{
			// The collection's internal storage is torn down before the axis's own.
			__m_VCL_AdditionalAxes.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

        public ScopeYAxis(int handle) : base(handle)
        {
            try
            {
   		        __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// As in every constructor here, a failure disposes the partly built axis and rethrows the
        /// exception.
        /// </summary>
        public ScopeYAxis(Vcl.IVclContainer container, int handle, ScopeYAxis other) : base(container, handle, other)
        {
            try
            {
                // Without a source axis, an empty collection is created.
                if(other == null)
                {
                    __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes");
                    return;
                }
                // Copies the source axis's collection into a new one bound to this axis instead of
                // sharing it.
                __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes", other.AdditionalAxes);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxis(Vcl.IVclContainer container, int handle): base(container, handle)
        {
            try
            {
                __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxis(Vcl.IVclContainer container, String property_name, ScopeYAxis other) : base(container, property_name, other)
        {
            try
            {
                if(other == null)
                {
                    __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes");
                    return;
                }
                __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes", other.AdditionalAxes);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxis(Vcl.IVclContainer container, String property_name) : base(container, property_name)
        {
            try
            {
                __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxis(Vcl.IVclContainer container) : base(container)
        {
            try
            {
                __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public ScopeYAxis()
        {
            try
            {
                __m_VCL_AdditionalAxes = new ScopeYAxesCollection(this, "AdditionalAxes");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

	    private void FreeObjects()
	    {
		    // Skipped once disposed, so this path disposes the collection at most once.
		    if(m_IsDisposed)
			    return;
            if(__m_VCL_AdditionalAxes != null)
                __m_VCL_AdditionalAxes.Dispose();
	    }		// FreeObjects

	    protected override void Dispose(bool disposing)
	    {
		    if(disposing)
		    {
			    // The finally keeps base disposal running even if disposing the collection throws.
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
}
