/*
 * Supplies a collection editor for LevelDisplayColors items, and event arguments carrying a
 * maximum value that is fixed at construction and cannot be changed.
 */
namespace Ixvotix.PlotLab
{
internal class LevelDisplayColorsCollectionEditor : Vcl.VCLCustomCollectionEditor<LevelDisplayColors, LevelDisplayColor>
{
	public LevelDisplayColorsCollectionEditor( System.Type type ) : base( type )
	{
	}
}

public class ValueToColorGBRFuncArgs : System.EventArgs
{
	private double _m_MaxValue;
	public double MaxValue
	{
		get
		{
			return _m_MaxValue;
		}
	}

	public ValueToColorGBRFuncArgs( double _a_MaxValue )
	{
		_m_MaxValue = _a_MaxValue;
	}
}
}
