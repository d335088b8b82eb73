/*
 * Y-axis display class that adds to DisplayAxis only an InternalData property and constructors
 * passing through to the base; the copying constructors take the other axis's binary data through
 * that property.
 */
using System;
using System.ComponentModel;

using Vcl;

namespace Ixvotix.PlotLab
	{
	[ToolboxItem( false )]
	[Description("Basic abstract class for visual data Y axis.")]
	public class BasicDisplayYAxis : DisplayAxis
	{
	[Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override Vcl.VclBinaryData InternalData
		{
			get{ return fBinaryData; }
			// A non-null value is claimed for this axis through SetOwner; null is stored without
			// that call.
			set
			{
				fBinaryData = value;
				if( fBinaryData != null )
					fBinaryData.SetOwner( this );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();

		}

		public BasicDisplayYAxis( int handle ) :
			base( handle )
		{
		}

		public BasicDisplayYAxis ( Vcl.IVclContainer container, int handle, BasicDisplayYAxis other ) :
			base( container, handle, other )
		{
			try
			{
				InternalData = other.InternalData;
			}
			catch( Exception )
			{
				// If taking the other axis's data throws, the partly built axis is disposed before
				// the exception is rethrown.
				Dispose( true );
				throw;
			}
		}

		public BasicDisplayYAxis ( Vcl.IVclContainer container, int handle ) :
			base( container, handle )
		{
		}

		public BasicDisplayYAxis ( Vcl.IVclContainer container, string property_name, BasicDisplayYAxis other ) :
			base( container, property_name, other )
		{
			try
			{
				InternalData = other.InternalData;
			}
			catch( Exception )
			{
				// Same cleanup as the handle-based copying constructor.
				Dispose( true );
				throw;
			}
		}

		public BasicDisplayYAxis ( IVclContainer container, string property_name ) :
			base( container, property_name )
		{
		}

		public BasicDisplayYAxis ( IVclContainer container ) :
			base( container )
		{
		}

		public BasicDisplayYAxis()
		{
		}
	}
}
