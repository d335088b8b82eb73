using System;

namespace Ixvotix.PlotLab
{
	public delegate void ZoomChangedEvent( Object Sender, ZoomChangedEventArgs Args );
	public delegate void ToolBarButtonClickEvent( Object Sender, ToolBarButtonClickEventArgs Args );
	public delegate void PositionChangeEvent( Object Sender, PositionChangeEventArgs Args );
	public delegate void CustomStepEvent( Object Sender, CustomStepEventArgs Args );
	public delegate void CustomMouseLabelEvent( Object Sender, CustomMouseLabelEventArgs Args );
	public delegate void CustomAxisLabelEvent( Object Sender, CustomAxisLabelEventArgs Args );
	public delegate void ChartItemClickEvent( Object Sender, ChartItemClickEventArgs Args );
	public delegate void ChannelDrawEvent( Object Sender, ChannelDrawEventArgs Args );

	public class ZoomChangedEventArgs : System.EventArgs
	{
	}

	public class ToolBarButtonClickEventArgs : System.EventArgs
	{
	}

	/// <summary>
	/// The index of the cursor (or, for the cursor links, of the link) whose position changed.
	/// </summary>
	public class PositionChangeEventArgs : System.EventArgs
	{
		int _m_Index;

		public int Index { get { return _m_Index; } }

		public PositionChangeEventArgs( int _a_Index )
		{
			_m_Index = _a_Index;
		}
	}

	/// <summary>
	/// The channel and sample that the mouse hit, and the sample's value; the handler gives the
	/// label's text through the Scope's SetLabelText.
	/// </summary>
	public class CustomMouseLabelEventArgs : System.EventArgs
	{
		int _m_ChannelIndex;
		int _m_SampleIndex;
		RealPoint _m_DataPoint;

		public int ChannelIndex { get { return _m_ChannelIndex; } }
		public int SampleIndex { get { return _m_SampleIndex; } }
		public RealPoint DataPoint { get { return _m_DataPoint; } }

		public CustomMouseLabelEventArgs( int _a_ChannelIndex, int _a_SampleIndex, RealPoint _a_DataPoint )
		{
			_m_ChannelIndex = _a_ChannelIndex;
			_m_SampleIndex = _a_SampleIndex;
			_m_DataPoint = _a_DataPoint;
		}
	}

	/// <summary>
	/// The index of the clicked item of the group.
	/// </summary>
	public class ChartItemClickEventArgs : System.EventArgs
	{
		int _m_ItemIndex;

		public int ItemIndex { get { return _m_ItemIndex; } }

		public ChartItemClickEventArgs( int _a_ItemIndex )
		{
			_m_ItemIndex = _a_ItemIndex;
		}
	}

	/// <summary>
	/// The value of the tick being labelled; the handler gives its text through SetTickText.
	/// </summary>
	public class CustomAxisLabelEventArgs : System.EventArgs
	{
		double _m_SampleValue;

		public double SampleValue { get { return _m_SampleValue; } }

		public CustomAxisLabelEventArgs( double _a_SampleValue )
		{
			_m_SampleValue = _a_SampleValue;
		}
	}

	/// <summary>
	/// The value of the tick; the handler may change the step to the next tick, and whether this
	/// tick is drawn.
	/// </summary>
	public class CustomStepEventArgs : System.EventArgs
	{
		double _m_SampleValue;

		public double SampleValue { get { return _m_SampleValue; } }
		public double Step;
		public bool Draw;

		public CustomStepEventArgs( double _a_SampleValue, double _a_Step, bool _a_Draw )
		{
			_m_SampleValue = _a_SampleValue;
			Step = _a_Step;
			Draw = _a_Draw;
		}
	}

	/// <summary>
	/// The data of the channel about to be drawn; WasChanged tells whether it changed since the
	/// last drawing.
	/// </summary>
	public class ChannelDrawEventArgs : System.EventArgs
	{
		double[] _m_ChannelDataArray;
		int _m_DataSize;
		bool _m_WasChanged;

		public double[] ChannelDataArray { get { return _m_ChannelDataArray; } }
		public int DataSize { get { return _m_DataSize; } }
		public bool WasChanged { get { return _m_WasChanged; } }

		public ChannelDrawEventArgs( double[] _a_ChannelDataArray, int _a_DataSize, bool _a_WasChanged )
		{
			_m_ChannelDataArray = _a_ChannelDataArray;
			_m_DataSize = _a_DataSize;
			_m_WasChanged = _a_WasChanged;
		}
	}
}
