/*
 * Adds a LevelLabel child to the axis-bearing level view. When the view has its own handle, the
 * label is bound to the native label handle returned by TSLDisplayLevelView.GetLevelLabel.
 * Otherwise it is bound to 0, or built with no handle at all. VCL_PopulateFromStorage rebuilds the
 * label against the native handle once one exists, passing the old label in so its settings carry
 * over, and only then lets the base classes restore their stored values. Constructor failures
 * dispose the base part and rethrow.
 */
using System;
using Ixvotix.PlotLab.Native;

namespace Ixvotix.PlotLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Visual Levels Display View class.")]
public class DisplayLevelView : AxisDisplayLevelView
{
	private LevelDisplayLabel __m_VCL_LevelLabel;

	/// <summary>
	/// The label is rebuilt before base.VCL_PopulateFromStorage, so the axis, bar and colour values
	/// are restored after it.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			Remove_VCL_Child( __m_VCL_LevelLabel );
			// At this point the field still refers to the old label, so it serves as the source
			// for the new one even though it was just removed as a child.
			__m_VCL_LevelLabel = new LevelDisplayLabel( this, TSLDisplayLevelView.GetLevelLabel( Get_Own_Handle() ), __m_VCL_LevelLabel );
		}

		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[System.ComponentModel.Description("Specifies the Label text for the Levels view.")]
	[System.ComponentModel.Browsable(true)]
	public LevelDisplayLabel LevelLabel
	{
		get
		{
			return __m_VCL_LevelLabel;
		}
		// The new label is built from value and bound to the native label handle when this view
		// has one, or to 0 when it does not.
		set
		{
			Remove_VCL_Child( __m_VCL_LevelLabel );
			if( Get_Own_Handle() != 0 )
				__m_VCL_LevelLabel = new LevelDisplayLabel( this, TSLDisplayLevelView.GetLevelLabel( Get_Own_Handle() ), value );
			else
				__m_VCL_LevelLabel = new LevelDisplayLabel( this, 0, value );
		}
	}

	/// <summary>
	/// Clears the label's storage before the storage of the base classes.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_LevelLabel.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public DisplayLevelView( Int32 handle ) : base( handle )
	{
		try
		{
		if( Get_Own_Handle() != 0 )
			__m_VCL_LevelLabel = new LevelDisplayLabel( this, TSLDisplayLevelView.GetLevelLabel( Get_Own_Handle() ) );
		else
			__m_VCL_LevelLabel = new LevelDisplayLabel( this, 0 );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public DisplayLevelView( Vcl.IVclContainer container, Int32 handle, DisplayLevelView other ) : base( container, handle, other )
	{
		try
		{
		// A null other gives a default label, bound to the native label if a handle exists.
		if( other == null )
		{
			if( Get_Own_Handle() != 0 )
				__m_VCL_LevelLabel = new LevelDisplayLabel( this, TSLDisplayLevelView.GetLevelLabel( Get_Own_Handle() ) );
			else
				__m_VCL_LevelLabel = new LevelDisplayLabel( this, 0 );
			return;
		}
		// Copies the other view's label settings and binds the copy to this view's native label
		// when a handle exists.
		if( Get_Own_Handle() != 0 )
		{
			__m_VCL_LevelLabel = new LevelDisplayLabel( this, TSLDisplayLevelView.GetLevelLabel( Get_Own_Handle() ), other.LevelLabel );
			return;
		}
		__m_VCL_LevelLabel = new LevelDisplayLabel( this, 0, other.LevelLabel );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public DisplayLevelView( Vcl.IVclContainer container, Int32 handle ) : base( container, handle )
	{
		try
		{
		if( Get_Own_Handle() != 0 )
			__m_VCL_LevelLabel = new LevelDisplayLabel( this, TSLDisplayLevelView.GetLevelLabel( Get_Own_Handle() ) );
		else
			__m_VCL_LevelLabel = new LevelDisplayLabel( this, 0 );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public DisplayLevelView( Vcl.IVclContainer container, string property_name, DisplayLevelView other ) : base( container, property_name, other )
	{
		try
		{
		if( other == null )
		{
			if( Get_Own_Handle() != 0 )
				__m_VCL_LevelLabel = new LevelDisplayLabel( this, TSLDisplayLevelView.GetLevelLabel( Get_Own_Handle() ) );
			else
				__m_VCL_LevelLabel = new LevelDisplayLabel( this, 0 );
			return;
		}
		if( Get_Own_Handle() != 0 )
		{
			__m_VCL_LevelLabel = new LevelDisplayLabel( this, TSLDisplayLevelView.GetLevelLabel( Get_Own_Handle() ), other.LevelLabel );
			return;
		}
		__m_VCL_LevelLabel = new LevelDisplayLabel( this, 0, other.LevelLabel );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public DisplayLevelView( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		try
		{
		if( Get_Own_Handle() != 0 )
			__m_VCL_LevelLabel = new LevelDisplayLabel( this, TSLDisplayLevelView.GetLevelLabel( Get_Own_Handle() ) );
		else
			__m_VCL_LevelLabel = new LevelDisplayLabel( this, 0 );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// The container-only and parameterless constructors use the one-argument LevelDisplayLabel
	/// constructor and do no native label lookup.
	/// </summary>
	public DisplayLevelView( Vcl.IVclContainer container ) : base( container )
	{
		try
		{
		__m_VCL_LevelLabel = new LevelDisplayLabel( this );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public DisplayLevelView()
	{
		try
		{
		__m_VCL_LevelLabel = new LevelDisplayLabel( this );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Returns early once m_IsDisposed is set, so the label is not disposed twice.
	/// </summary>
	void __DestroyMembers()
	{
		if( m_IsDisposed )
			return;

		{
		System.IDisposable levelLabel = __m_VCL_LevelLabel;
		if( levelLabel != null ) levelLabel.Dispose();
		}
	}

	/// <summary>
	/// The finally block runs base.Dispose(true) even if disposing the label throws. Dispose(false)
	/// leaves the label alone.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
	{
		if( disposing )
		{
			try
			{
			__DestroyMembers();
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
