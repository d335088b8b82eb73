namespace Ixvotix.PlotLab
{
	public enum DisplayCursorKind { Vertical, Horizontal }

	public enum DisplayMarkerShape { Circle, Square, Diamond }

	/// <summary>
	/// Regular: ticks at regular steps. Event: the CustomStep event sets each step.
	/// </summary>
	public enum MajorTicksMode { Regular, Event, mtmAutomatic = Regular }

	public enum DisplayAxisTicksMode { Automatic }

	public enum DisplayZoomMode { Auto }

	public enum DisplayNavigateMode { None }

	public enum MaxAxisMode { maxmaNone }

	public enum PrecisionMode { Variable }

	public enum ScaleMode { Linear, Logarithmic }

	public enum ScopeChannelLinkMode { Normal }

	public enum ScopeChannelMode { Line }

	public enum ScopePointsShape { Circle }

	public enum ViewAlign { None }

	public enum WaterfallMarkerMode { Separate }

	public enum ToolBarHostView { hvMainView }

	/// <summary>
	/// A point of the plot, in the axes' values.
	/// </summary>
	public struct RealPoint
	{
		public double X;
		public double Y;

		public RealPoint( double AX, double AY )
		{
			X = AX;
			Y = AY;
		}
	}
}
