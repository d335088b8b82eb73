/*
 * Wraps a native object of class TSLExternalScopeElement as a Scope subclass that also exposes
 * Position and Size child objects. _VCL_InitializeDefaults is the shared setup path: it loads the
 * native library, opens the native object unless told it is already open, copies the native Color
 * into BackColor, rebuilds both child wrappers and then runs the Scope setup. Constructors taking
 * a root raise m_InUpdate around that call, and MakeVCLInstance repeats the setup only when
 * m_InUpdate is zero. Dispose releases the child wrappers before the base.
 */
namespace Ixvotix
{
namespace PlotLab
{
[System.ComponentModel.TypeConverterAttribute( typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description( "A scope component element." )]
public class ExternalScopeElement : Ixvotix.PlotLab.Scope
{
	/// <summary>
	/// Child wrapper for Position; each setup and each property set replaces it with a new object
	/// rather than changing it.
	/// </summary>
	private Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
	private Ixvotix.SignalLab.Element2DSize __m_VCL_Size;

	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Position.VCL_DestroyIntStorge();
		__m_VCL_Size.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Does nothing while m_InUpdate is nonzero; otherwise opens and sets up the native object,
		// and unless called from AddRange also drops the internal storage.
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( FromAddRange == false )
				VCL_DestroyIntStorge();
		}
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Ixvotix.PlotLab.Native.TSLExternalScopeElement._LoagVCLLibrary_();
		if( Opened == false )
			OpenVcl( "TSLExternalScopeElement", FormInitSection, (!( ( m_FromDesignMode == false ) && ( m_InUpdate != 0 ) )) );
		if( Get_VCL_Handle() != 0 )
		{
			// fInInit is saved and restored so the BackColor assignment leaves the flag as it was.
			bool PrevInInit = fInInit;
			base.BackColor = Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" ) );

			fInInit = PrevInInit;
		}
		// Each setup detaches the previous Position and Size wrappers and creates new ones for
		// this owner under their property names.
		Remove_VCL_Child( __m_VCL_Position );
		__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position");
		Remove_VCL_Child( __m_VCL_Size );
		__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size");
		// Opened is passed as true because the native object was opened above or by the caller.
		base._VCL_InitializeDefaults( FormInitSection, true );
	}

	/// <summary>
	/// Skips OpenVcl here and in the base call; root != null serves as the form-init flag, with
	/// m_InUpdate raised for the duration.
	/// </summary>
	public ExternalScopeElement( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) :
		base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( (root != null), true );
			-- m_InUpdate;
		}
		catch( System.Exception )
		{
			// On failure the partly built component is disposed and the exception rethrown; every
			// constructor here follows this pattern.
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Opens the native object with m_InUpdate raised; FormInitSection only reaches the base
	/// constructor.
	/// </summary>
	public ExternalScopeElement( System.ComponentModel.IComponent root, bool FormInitSection ) :
		base(root, FormInitSection, false)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( (root != null), false );
			-- m_InUpdate;
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalScopeElement( bool FormInitSection ) :
		base(FormInitSection)
	{
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	public ExternalScopeElement( System.ComponentModel.IComponent root ) :
		base(root)
	{
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults( (root != null), false );
			-- m_InUpdate;
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Runs setup without opening the native object; ExternalScopeMatrixLayer's parameterless and
	/// int constructors chain here through base(100) and then open their own native class.
	/// </summary>
	public ExternalScopeElement( int dummy ) :
		base(100)
	{
		try
		{
			_VCL_InitializeDefaults( false, true );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}	

	public ExternalScopeElement() :
		base(100)
	{
		try
		{
			_VCL_InitializeDefaults( false, false );
		}
		catch( System.Exception )
		{
			base.Dispose( true );
			throw;
		}
	}	

	private void InternalDisposeAll()
	{
		// Skipped once m_IsDisposed is set.
		if( !m_IsDisposed )
		{
			System.IDisposable disposable;
			disposable = __m_VCL_Position as System.IDisposable;
			if( disposable != null )
				disposable.Dispose();
			disposable = __m_VCL_Size as System.IDisposable;
			if( disposable != null )
				disposable.Dispose();
		}
	}

	protected override void Dispose( bool bDisposing )
	{
		// On the finalizer path only the base is disposed; otherwise the children go first and the
		// finally ensures base disposal even if a child throws.
		if( !bDisposing )
			base.Dispose( bDisposing );
		else
			try
			{
				InternalDisposeAll();
			}
			finally
			{
				base.Dispose( bDisposing );
			}
	}


        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		[System.ComponentModel.Description( "Specifies the position of the component element." )]
		public Ixvotix.SignalLab.ElementOffsets Position
		{
			get { return __m_VCL_Position; }
			set
			{
				// A fresh wrapper is built from value after detaching the current one, so the
				// getter then returns the new wrapper, not value itself.
				Remove_VCL_Child( __m_VCL_Position );
				__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets(this, "Position", value);
			}
		}
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description( "Specifies the size of the component element." )]
		[System.ComponentModel.Editor( typeof(Ixvotix.Design.PlotLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
		public Ixvotix.SignalLab.Element2DSize Size
		{
			get { return __m_VCL_Size; }
			set
			{
				Remove_VCL_Child( __m_VCL_Size );
				__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize(this, "Size", value);
			}
		}

		protected override int GetIntColorType()
		{
			return 1;
		}

}
}
}
