/*
 * Exposes a display view's pixel geometry by reading Height, Width, Top and Left from
 * TSLDisplayView through the object's own handle on every get, so nothing is cached on the managed
 * side. Construction is passed straight to DisplayComponent, and disposal runs a local cleanup
 * step before handing off to the base Dispose.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Vcl;
using Ixvotix;
using Ixvotix.PlotLab.Native;

namespace Ixvotix.PlotLab
{
	[ ToolboxItem( false ), Description("Base abstract class for data view of visual data displays.")]
    public class DisplayView : DisplayComponent
    {
	    /// <summary>
	    /// Hidden from the property grid and from designer serialization, so the designer neither
	    /// shows nor writes this value. The same holds for Width, Top and Left.
	    /// </summary>
	    [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Description("Use this property to get the Height of the view in pixels.")]
	    public int Height
	    {
	            get
	            {
	                // Each read calls TSLDisplayView again, so the result reflects the view's
	                // layout at that moment rather than a stored copy.
	                return TSLDisplayView.GetHeightProp( this.Get_Own_Handle() );
	            }
	    }

	    [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Description("Use this property to get the Width of the view in pixels.")]
	    public int Width
	    {
	            get
	            {
	                return TSLDisplayView.GetWidthProp( this.Get_Own_Handle() );
	            }
	    }

	    [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Description("Use this property to get the Top position of the view in pixels.")]
	    public int Top
	    {
	            get
	            {
	                return TSLDisplayView.GetTopProp( this.Get_Own_Handle() );
	            }
	    }

	    [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Description("Use this property to get the Left position of the view in pixels.")]
	    public int Left
	    {
	            get
	            {
	                return TSLDisplayView.GetLeftProp( this.Get_Own_Handle() );
	            }
	    }

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		public DisplayView( int AHandle ) : base( AHandle )
		{
		}

		public DisplayView( IVclContainer AContainer, int AHandle, DisplayView AOther ) : base( AContainer, AHandle, AOther )
		{
		}

		public DisplayView( IVclContainer AContainer, int AHandle ) : base( AContainer, AHandle )
		{
		}

		public DisplayView( IVclContainer AContainer, string APropertyName, DisplayView AOther ) : base( AContainer, APropertyName, AOther )
		{
		}

		public DisplayView( IVclContainer AContainer, string APropertyName ) : base( AContainer, APropertyName )
		{
		}

		public DisplayView( IVclContainer AContainer ) : base( AContainer )
		{
		}

		public DisplayView()
		{
		}

		private void Destructor()
		{
		}

	    /// <summary>
	    /// When called with true, base.Dispose(true) sits in a finally block, so base cleanup still
	    /// runs if Destructor throws. When called with false, only the base call is made and
	    /// Destructor is skipped.
	    /// </summary>
	    protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool ADisposed )
	    {
	    	if( ADisposed )
	    	{
	    		try
	    		{
	            	Destructor();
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
