/*
 * Elliptic display zone that owns two child points, Point1 and Point2, each created with this zone
 * as its container under its property name. Every constructor creates both children, copying from
 * another zone's points when one is given. VCLUpdate and the setters replace a child by removing
 * the old one and constructing a fresh one. Storage teardown and disposal are passed to both
 * children before the base.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using Vcl;
using Vcl.Native;
namespace Ixvotix
{
namespace PlotLab
{
[ToolboxItemAttribute(false)]
[DescriptionAttribute("Display elliptic zone.")]
public class DisplayEllipticZone : BasicDisplayZone
{
	/// <summary>
	/// After the base update, both children are rebuilt with the two-argument constructor, which
	/// copies nothing from the old child objects.
	/// </summary>
	public override void VCLUpdate()
	{
		base.VCLUpdate();
		// The old child is removed before the field is reassigned; reversing the order would hand
		// the new child to Remove_VCL_Child.
		Remove_VCL_Child( __m_VCL_Point1 );
		__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1" );
		Remove_VCL_Child( __m_VCL_Point2 );
		__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2" );
	}
	
	private DisplayEllipticPoint __m_VCL_Point1;
	[BrowsableAttribute(true)]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
	[EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DescriptionAttribute("Specifies the Point 1 of the ellipse.")]
	public DisplayEllipticPoint Point1
	{
		get
		{
			return __m_VCL_Point1;
		}
		
		// The passed point is not stored: a new child is built from it by the copy constructor, so
		// later edits to value do not reach this zone, and a null value yields a point with
		// defaults.
		set
		{
			Remove_VCL_Child( __m_VCL_Point1 );
			__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1", value );
		}
		
	}
	
	private DisplayEllipticPoint __m_VCL_Point2;
	[BrowsableAttribute(true)]
	[EditorAttribute(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
	[DescriptionAttribute("Specifies the Point 2 of the ellipse.")]
	public DisplayEllipticPoint Point2
	{
		get
		{
			return __m_VCL_Point2;
		}
		
		set
		{
			Remove_VCL_Child( __m_VCL_Point2 );
			__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2", value );
		}
		
	}
	
	/// <summary>
	/// A point that is null is skipped.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Point1?.VCL_DestroyIntStorge();
		__m_VCL_Point2?.VCL_DestroyIntStorge();
		// Children release their storage before the base releases its own.
		base.VCL_DestroyIntStorge();
	}
	
	public DisplayEllipticZone( int handle ) :
		base( handle )
	{
		bool pbInit;
		pbInit = false;
		// If either child constructor throws, pbInit stays false and the base part is disposed.
		try
		{
			__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1" );
			__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2" );
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	/// <summary>
	/// When other is null, Point1 and Point2 get their defaults.
	/// </summary>
	public DisplayEllipticZone( Vcl.IVclContainer container,  int handle, DisplayEllipticZone other ) :
		base( container, handle, other )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			if( other == null )
			{
				__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1" );
				__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2" );
				pbInit = true;
				return;
			}
			
			// Each child copies the matching point of other through the point copy constructor,
			// which takes buffered values from other's storage or live values from its native
			// object.
			__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1", other.Point1 );
			__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2", other.Point2 );
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	public DisplayEllipticZone( Vcl.IVclContainer container,  int handle ) :
		base( container, handle )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1" );
			__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2" );
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	/// <summary>
	/// Same copy rules as the handle form, but the zone is bound by property name.
	/// </summary>
	public DisplayEllipticZone( Vcl.IVclContainer container,  string property_name, DisplayEllipticZone other ) :
		base( container, property_name, other )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			if( other == null )
			{
				__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1" );
				__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2" );
				pbInit = true;
				return;
			}
			
			__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1", other.Point1 );
			__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2", other.Point2 );
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	public DisplayEllipticZone( Vcl.IVclContainer container,  string property_name ) :
		base( container, property_name )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1" );
			__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2" );
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	public DisplayEllipticZone( Vcl.IVclContainer container ) :
		base( container )
	{
		bool pbInit;
		pbInit = false;
		try
		{
			__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1" );
			__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2" );
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}

	public DisplayEllipticZone() :
		base()
	{
		bool pbInit;
		pbInit = false;
		try
		{
			__m_VCL_Point1 = new DisplayEllipticPoint( this, "Point1" );
			__m_VCL_Point2 = new DisplayEllipticPoint( this, "Point2" );
			pbInit = true;
		}
		finally
		{
			if( ! pbInit )
				base.Dispose( true );
			
		}
		
	
	}


	/// <summary>
	/// Skipped entirely once m_IsDisposed is set; a null child fails the is test and is passed
	/// over.
	/// </summary>
	void __DisposeMembers()
	{
		if( m_IsDisposed )
			return;
		
		if( __m_VCL_Point1 is IDisposable )
			(__m_VCL_Point1 as IDisposable).Dispose();
		
		if( __m_VCL_Point2 is IDisposable )
			(__m_VCL_Point2 as IDisposable).Dispose();
		
	}
	
	/// <summary>
	/// Children are disposed before the base, and base.Dispose(true) still runs if a child's
	/// disposal throws.
	/// </summary>
	protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
	{
		if( disposing )
		{
			try
			{
				__DisposeMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}
}
}
