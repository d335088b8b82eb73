/*
 * Runs a demo form around a plotting scope control, with two channels of generated data and
 * checkboxes that toggle its features. Each timer tick pushes 100 new samples into both channels.
 * When channel 0 is drawn with changed data, its draw handler rebuilds the markers from the
 * samples. The checkbox handlers copy their Checked state into scope visibility, linking and axis
 * settings. The custom label and step handlers are attached in the constructor and read their
 * checkboxes on every call, so toggling a box changes them on the next redraw.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ixvotix.PlotLab;

namespace AdvancedScope
{
	public class Form1 : System.Windows.Forms.Form
	{
		private IContainer components;
		private Ixvotix.PlotLab.Scope scope1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBoxChannelsLegend;
		private System.Windows.Forms.CheckBox checkBoxChannel0;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkBoxChannel1;
		private System.Windows.Forms.CheckBox checkBoxMarkersLegend;
		private System.Windows.Forms.CheckBox checkBoxMarkers;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBoxCursorsLegend;
		private System.Windows.Forms.CheckBox checkBoxChannel0Link;
		private System.Windows.Forms.CheckBox checkBoxHCursor;
		private System.Windows.Forms.CheckBox checkBoxVCursor;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBoxLinksLegend;
		private System.Windows.Forms.CheckBox checkBoxSelection;
		private System.Windows.Forms.CheckBox checkBoxMeasurement;
		/// <summary>
		/// Created with the components container, so Dispose releases it along with that container.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.CheckBox checkBoxChannel1Link;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox customLabelsXCheckBox;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox logarithmicCheckBox;
		private System.Windows.Forms.CheckBox customStepYCheckBox;
		private System.Windows.Forms.CheckBox customLabelsYCheckBox;
		private System.Windows.Forms.CheckBox customStepXCheckBox;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.CheckBox reversedCheckBox;
		private System.Windows.Forms.CheckBox verticalCheckBox;

		/// <summary>
		/// Keeps counting across ticks, so channel 1's pattern continues where the previous batch
		/// of samples ended.
		/// </summary>
		private int m_Counter = 0;

		/// <summary>
		/// The fixed seed makes the random channel 0 data repeat the same sequence on every run.
		/// </summary>
		System.Random m_RandomGen = new System.Random( 123 );

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

			// These handlers are attached after InitializeComponent because the channels and axes
			// they hook exist only once it has run.
			scope1.Channels[ 0 ].ChannelDraw += new ChannelDrawEvent(scope1_Channels0_ChannelDraw);
			scope1.XAxis.CustomLabel += new CustomAxisLabelEvent(scope1_XAxis_CustomLabel);
			scope1.YAxis.CustomLabel += new CustomAxisLabelEvent(scope1_YAxis_CustomLabel);
			scope1.XAxis.CustomStep += new CustomStepEvent(scope1_XAxis_CustomStep);
			scope1.YAxis.CustomStep += new CustomStepEvent(scope1_YAxis_CustomStep);
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			double[] LData = new double[ 100 ];
			double[] LData1 = new double[ 100 ];
			for( int i = 0; i < 100; ++ i )
			{
				// NextDouble is in [0, 1), so each sample lies in [-10000, 10000).
				LData[ i ] = m_RandomGen.NextDouble() * 20000.0 - 10000.0;
				// Computed in integers before storing: a counter of 0 gives (0 - 7) * 1000 =
				// -7000, 14 gives 7000, and 15 wraps back to -7000, making a sawtooth in steps of
				// 1000.
				LData1[ i ] = (( m_Counter % 15 ) - 7 ) * 1000;
				++ m_Counter;
			}

			scope1.Channels[ 0 ].Data.SetYData( LData );

			scope1.Channels[ 1 ].Data.SetYData( LData1 );
		}

       // Finds and marks some samples above 9000 and under -9000
       private void scope1_Channels0_ChannelDraw(object sender, ChannelDrawEventArgs e)
       {
		   // Leaves the markers unchanged on redraws that bring no new data, so they are rebuilt
		   // only after SetYData.
		   if( ! e.WasChanged )
			   return;

           ScopeChannelMarker marker;

           // Both start outside the generated range, so the first sample replaces both; if
           // DataSize is 0, the max and min markers still land at position 0.
           double minValue = 20000;
           double maxValue = -20000;
           int minValuePos = 0;
           int maxValuePos = 0;

		   // Clearing first makes each data change replace the previous markers instead of adding
		   // to them.
		   scope1.Channels[ 0 ].Markers.Clear();

           for( int i = 0; i < e.DataSize; ++ i )
           {
               double val = e.ChannelDataArray[ i ];

               // The strict comparisons keep the first position when several samples tie for max
               // or min.
               if( maxValue < val )
               {
                   maxValue = val;
                   maxValuePos = i;
               }

               if( minValue > val )
               {
                   minValue = val;
                   minValuePos = i;
               }

               // Indexes 2 and 3 select the third and fourth marker groups added in
               // InitializeComponent; the limits are strict, so a sample of exactly 9000 gets no
               // marker.
               if( val > 9000 )
               {
                   marker = new ScopeChannelMarker();
                   marker.MarkerGroupIndex = 2;
                   marker.Position = i;
                   scope1.Channels[ 0 ].Markers.Add( marker );
               }

               if( val < -9000 )
               {
                   marker = new ScopeChannelMarker();
                   marker.MarkerGroupIndex = 3;
                   marker.Position = i;
                   scope1.Channels[ 0 ].Markers.Add( marker );
               }
           }

           // Indexes 0 and 1 are the first two marker groups, placed at the positions found by the
           // scan above.
           marker = new ScopeChannelMarker();
           marker.Position = maxValuePos;
           marker.MarkerGroupIndex = 0;
           scope1.Channels[ 0 ].Markers.Add( marker );

           marker = new ScopeChannelMarker();
           marker.Position = minValuePos;
           marker.MarkerGroupIndex = 1;
           scope1.Channels[ 0 ].Markers.Add( marker );
       }

		private void checkBoxChannel0_CheckedChanged(object sender, System.EventArgs e)
        {
			scope1.Channels[ 0 ].Visible = checkBoxChannel0.Checked;
        }

		private void checkBoxChannel1_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.Channels[ 1 ].Visible = checkBoxChannel1.Checked;
		}

		private void checkBoxChannelsLegend_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.Legend.Channels.Visible = checkBoxChannelsLegend.Checked;
		}

		/// <summary>
		/// One checkbox drives every marker group at once.
		/// </summary>
		private void checkBoxMarkers_CheckedChanged(object sender, System.EventArgs e)
		{
			for( int i = 0; i < scope1.MarkerGroups.Count; ++ i )
				scope1.MarkerGroups[ i ].Visible = checkBoxMarkers.Checked;
			
		}

		private void checkBoxMarkersLegend_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.Legend.MarkerGroups.Visible = checkBoxMarkersLegend.Checked;
			
		}

		/// <summary>
		/// Only cursors whose Kind is Vertical follow this box; the horizontal ones have their own
		/// handler.
		/// </summary>
		private void checkBoxVCursor_CheckedChanged(object sender, System.EventArgs e)
		{
			for( int i = 0; i < scope1.Cursors.Count; ++ i )
				if( scope1.Cursors[ i ].Kind == DisplayCursorKind.Vertical )
					scope1.Cursors[ i ].Visible = checkBoxVCursor.Checked;
			
		}

		private void checkBoxHCursor_CheckedChanged(object sender, System.EventArgs e)
		{
			for( int i = 0; i < scope1.Cursors.Count; ++ i )
				if( scope1.Cursors[ i ].Kind == DisplayCursorKind.Horizontal )
					scope1.Cursors[ i ].Visible = checkBoxHCursor.Checked;
			
		}


        // Links the selected channel(s) to the selected cursors
		private void checkBoxChannelLink_CheckedChanged(object sender, System.EventArgs e)
		{
            // Links for all cursors
  			for( int i = 0; i < scope1.Cursors.Count; ++ i )
            {
                // For each cursors clears defined links
				scope1.Cursors[ i ].Channels.Clear();

                // If the first check box checked, adds the first channel link
                if( checkBoxChannel0Link.Checked )
                {
                    // Both link checkboxes share this handler, so the links are always rebuilt
                    // from both states; with both unchecked, every cursor is left with no channel
                    // links.
                    DisplayCursorChannelLink link = new DisplayCursorChannelLink();
                    link.ChannelIndex = 0;
                    scope1.Cursors[ i ].Channels.Add( link );
                }

                // If the second check box checked, adds the second channel link
                if( checkBoxChannel1Link.Checked )
                {
                    DisplayCursorChannelLink link = new DisplayCursorChannelLink();
                    link.ChannelIndex = 1;
                    scope1.Cursors[ i ].Channels.Add( link );
                }
            }
		}

		private void checkBoxCursorsLegend_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.Legend.Cursors.Visible = checkBoxCursorsLegend.Checked;
		}

		private void checkBoxMeasurement_CheckedChanged(object sender, System.EventArgs e)
		{
			for( int i = 0; i < scope1.CursorLinks.Count; ++ i )
				scope1.CursorLinks[ i ].MeasurementLine.Visible = checkBoxMeasurement.Checked;
			
		}

		private void checkBoxSelection_CheckedChanged(object sender, System.EventArgs e)
		{
			for( int i = 0; i < scope1.CursorLinks.Count; ++ i )
				scope1.CursorLinks[ i ].Selection.Visible = checkBoxSelection.Checked;
		}

		private void checkBoxLinksLegend_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.Legend.CursorLinks.Visible = checkBoxLinksLegend.Checked;
		}

		private void logarithmicCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.YAxis.Logarithmic = logarithmicCheckBox.Checked;
		}

		/// <summary>
		/// The label handler reads the checkbox only when the scope asks for tick text, so
		/// invalidating forces a redraw that applies the new choice.
		/// </summary>
		private void customLabelsXCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.Invalidate();
		}

		private void customLabelsYCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.Invalidate();
		}

		private void customStepXCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The CustomStep handler below also returns early while this box is unchecked, so both
			// checks must agree for custom steps to apply.
			if( customStepXCheckBox.Checked )
				scope1.XAxis.MajorTicks.Mode = MajorTicksMode.Event;
			else
				scope1.XAxis.MajorTicks.Mode = MajorTicksMode.Regular;
		}

		private void customStepYCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if( customStepYCheckBox.Checked )
				scope1.YAxis.MajorTicks.Mode = MajorTicksMode.Event;
			else
				scope1.YAxis.MajorTicks.Mode = MajorTicksMode.Regular;
		}

		public void scope1_XAxis_CustomLabel(object sender, CustomAxisLabelEventArgs Args)
		{
			if( customLabelsXCheckBox.Checked )
				scope1.XAxis.SetTickText( "Sample : " + Math.Round( Args.SampleValue ) );

		}

		public void scope1_YAxis_CustomLabel(object sender, CustomAxisLabelEventArgs Args)
		{
			if( customLabelsYCheckBox.Checked )
				scope1.YAxis.SetTickText( Math.Round( Args.SampleValue / 1000 ) + " K" );

		}

		public void scope1_XAxis_CustomStep(object Sender, CustomStepEventArgs Args)
		{
			if( ! customStepXCheckBox.Checked )
				return;

			// With the designer's step of 3 starting at 0, ticks fall on 12, 24 and 48; the first
			// two are hidden and the gap after 48 widens to 20.
			if( Math.Round( Args.SampleValue ) == 12 )
				Args.Draw = false;

			if( Math.Round( Args.SampleValue ) == 24 )
				Args.Draw = false;

			if( Math.Round( Args.SampleValue ) == 48 )
				Args.Step = 20;
			
			// The checks are not exclusive, so past 80 this step of 2 overrides any earlier
			// setting.
			if( Args.SampleValue > 80 )
				Args.Step = 2;
		}

		public void scope1_YAxis_CustomStep(object Sender, CustomStepEventArgs Args)
		{
			if( ! customStepYCheckBox.Checked )
				return;

			// From 5000 upward, the designer's step of 1000 widens to 2000.
			if( Args.SampleValue >= 5000 )
				Args.Step = 2000.0;
		}
		private void reversedCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.YAxis.Reversed = reversedCheckBox.Checked;
		}

		private void verticalCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			scope1.Vertical = verticalCheckBox.Checked;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components such as the timer are released only on an explicit Dispose, not
			// from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Ixvotix.PlotLab.ScopeChannel scopeChannel1 = new Ixvotix.PlotLab.ScopeChannel();
			Ixvotix.PlotLab.ScopePoints scopePoints1 = new Ixvotix.PlotLab.ScopePoints();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			Ixvotix.PlotLab.ScopeChannel scopeChannel2 = new Ixvotix.PlotLab.ScopeChannel();
			Ixvotix.PlotLab.ScopePoints scopePoints2 = new Ixvotix.PlotLab.ScopePoints();
			Ixvotix.PlotLab.DisplayCursorLink displayCursorLink1 = new Ixvotix.PlotLab.DisplayCursorLink();
			Ixvotix.PlotLab.ScopeMeasurementLine scopeMeasurementLine1 = new Ixvotix.PlotLab.ScopeMeasurementLine();
			Ixvotix.PlotLab.MeasurementLabel measurementLabel1 = new Ixvotix.PlotLab.MeasurementLabel();
			Ixvotix.PlotLab.ScopeSelection scopeSelection1 = new Ixvotix.PlotLab.ScopeSelection();
			Ixvotix.PlotLab.DisplayCursorLink displayCursorLink2 = new Ixvotix.PlotLab.DisplayCursorLink();
			Ixvotix.PlotLab.ScopeMeasurementLine scopeMeasurementLine2 = new Ixvotix.PlotLab.ScopeMeasurementLine();
			Ixvotix.PlotLab.MeasurementLabel measurementLabel2 = new Ixvotix.PlotLab.MeasurementLabel();
			Ixvotix.PlotLab.ScopeSelection scopeSelection2 = new Ixvotix.PlotLab.ScopeSelection();
			Ixvotix.PlotLab.DisplayCursor displayCursor1 = new Ixvotix.PlotLab.DisplayCursor();
			Ixvotix.PlotLab.DisplayCursorPosition displayCursorPosition1 = new Ixvotix.PlotLab.DisplayCursorPosition();
			Ixvotix.PlotLab.DisplayCursor displayCursor2 = new Ixvotix.PlotLab.DisplayCursor();
			Ixvotix.PlotLab.DisplayCursorPosition displayCursorPosition2 = new Ixvotix.PlotLab.DisplayCursorPosition();
			Ixvotix.PlotLab.DisplayCursor displayCursor3 = new Ixvotix.PlotLab.DisplayCursor();
			Ixvotix.PlotLab.DisplayCursorPosition displayCursorPosition3 = new Ixvotix.PlotLab.DisplayCursorPosition();
			Ixvotix.PlotLab.DisplayCursor displayCursor4 = new Ixvotix.PlotLab.DisplayCursor();
			Ixvotix.PlotLab.DisplayCursorPosition displayCursorPosition4 = new Ixvotix.PlotLab.DisplayCursorPosition();
			Ixvotix.PlotLab.ScopeDataView scopeDataView1 = new Ixvotix.PlotLab.ScopeDataView();
			Ixvotix.PlotLab.DisplayHighlighting displayHighlighting1 = new Ixvotix.PlotLab.DisplayHighlighting();
			Ixvotix.PlotLab.ChannelItemHighlighting channelItemHighlighting1 = new Ixvotix.PlotLab.ChannelItemHighlighting();
			Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting1 = new Ixvotix.PlotLab.DisplayItemHighlighting();
			Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting2 = new Ixvotix.PlotLab.DisplayItemHighlighting();
			Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting3 = new Ixvotix.PlotLab.DisplayItemHighlighting();
			Ixvotix.PlotLab.ChannelMouseHitPoint channelMouseHitPoint1 = new Ixvotix.PlotLab.ChannelMouseHitPoint();
			Ixvotix.PlotLab.MeasurementLabel measurementLabel3 = new Ixvotix.PlotLab.MeasurementLabel();
			OpenWire.Proxy.PinList pinList1 = new OpenWire.Proxy.PinList();
			Ixvotix.PlotLab.ScopeLegendView scopeLegendView1 = new Ixvotix.PlotLab.ScopeLegendView();
			Ixvotix.PlotLab.LegendGroup legendGroup1 = new Ixvotix.PlotLab.LegendGroup();
			Ixvotix.PlotLab.DisplayLabel displayLabel1 = new Ixvotix.PlotLab.DisplayLabel();
			Ixvotix.PlotLab.LegendGroup legendGroup2 = new Ixvotix.PlotLab.LegendGroup();
			Ixvotix.PlotLab.DisplayLabel displayLabel2 = new Ixvotix.PlotLab.DisplayLabel();
			Ixvotix.PlotLab.LegendGroup legendGroup3 = new Ixvotix.PlotLab.LegendGroup();
			Ixvotix.PlotLab.DisplayLabel displayLabel3 = new Ixvotix.PlotLab.DisplayLabel();
			Ixvotix.PlotLab.LegendGroup legendGroup4 = new Ixvotix.PlotLab.LegendGroup();
			Ixvotix.PlotLab.DisplayLabel displayLabel4 = new Ixvotix.PlotLab.DisplayLabel();
			Ixvotix.PlotLab.DisplayViewSize displayViewSize1 = new Ixvotix.PlotLab.DisplayViewSize();
			Ixvotix.PlotLab.ScopeMarkerGroup scopeMarkerGroup1 = new Ixvotix.PlotLab.ScopeMarkerGroup();
			Ixvotix.PlotLab.MeasurementLabel measurementLabel4 = new Ixvotix.PlotLab.MeasurementLabel();
			Ixvotix.PlotLab.ScopeMarkerGroup scopeMarkerGroup2 = new Ixvotix.PlotLab.ScopeMarkerGroup();
			Ixvotix.PlotLab.MeasurementLabel measurementLabel5 = new Ixvotix.PlotLab.MeasurementLabel();
			Ixvotix.PlotLab.ScopeMarkerGroup scopeMarkerGroup3 = new Ixvotix.PlotLab.ScopeMarkerGroup();
			Ixvotix.PlotLab.MeasurementLabel measurementLabel6 = new Ixvotix.PlotLab.MeasurementLabel();
			Ixvotix.PlotLab.ScopeMarkerGroup scopeMarkerGroup4 = new Ixvotix.PlotLab.ScopeMarkerGroup();
			Ixvotix.PlotLab.MeasurementLabel measurementLabel7 = new Ixvotix.PlotLab.MeasurementLabel();
			Ixvotix.PlotLab.DisplayTitle displayTitle1 = new Ixvotix.PlotLab.DisplayTitle();
			Ixvotix.PlotLab.DisplayViewSize displayViewSize2 = new Ixvotix.PlotLab.DisplayViewSize();
			Ixvotix.PlotLab.DisplayToolBar displayToolBar1 = new Ixvotix.PlotLab.DisplayToolBar();
			Ixvotix.PlotLab.DisplayTrails displayTrails1 = new Ixvotix.PlotLab.DisplayTrails();
			Ixvotix.PlotLab.ScopeXAxis scopeXAxis1 = new Ixvotix.PlotLab.ScopeXAxis();
			Ixvotix.PlotLab.DisplayLabel displayLabel5 = new Ixvotix.PlotLab.DisplayLabel();
			Ixvotix.PlotLab.DisplayAxisCursorSettings displayAxisCursorSettings1 = new Ixvotix.PlotLab.DisplayAxisCursorSettings();
			Ixvotix.PlotLab.MajorTicks majorTicks1 = new Ixvotix.PlotLab.MajorTicks();
			Ixvotix.PlotLab.TicksStart ticksStart1 = new Ixvotix.PlotLab.TicksStart();
			Ixvotix.PlotLab.MaxScopeAxisValue maxScopeAxisValue1 = new Ixvotix.PlotLab.MaxScopeAxisValue();
			Ixvotix.PlotLab.BasicScopeAxisValue basicScopeAxisValue1 = new Ixvotix.PlotLab.BasicScopeAxisValue();
			Ixvotix.PlotLab.ScopeMaxSample scopeMaxSample1 = new Ixvotix.PlotLab.ScopeMaxSample();
			Ixvotix.PlotLab.ScopeAxisValue scopeAxisValue1 = new Ixvotix.PlotLab.ScopeAxisValue();
			Ixvotix.PlotLab.BasicScopeAxisValue basicScopeAxisValue2 = new Ixvotix.PlotLab.BasicScopeAxisValue();
			Ixvotix.PlotLab.MinorTicks minorTicks1 = new Ixvotix.PlotLab.MinorTicks();
			Ixvotix.PlotLab.AxisToolBar axisToolBar1 = new Ixvotix.PlotLab.AxisToolBar();
			Ixvotix.PlotLab.ScopeXAxisUnitScale scopeXAxisUnitScale1 = new Ixvotix.PlotLab.ScopeXAxisUnitScale();
			Ixvotix.PlotLab.DisplayViewSize displayViewSize3 = new Ixvotix.PlotLab.DisplayViewSize();
			Ixvotix.PlotLab.ScopeYAxis scopeYAxis1 = new Ixvotix.PlotLab.ScopeYAxis();
			Ixvotix.PlotLab.ScopeAutoScaling scopeAutoScaling1 = new Ixvotix.PlotLab.ScopeAutoScaling();
			Ixvotix.PlotLab.ScopeAutoScalingSpace scopeAutoScalingSpace1 = new Ixvotix.PlotLab.ScopeAutoScalingSpace();
			Ixvotix.PlotLab.ScopeAutoScalingSpace scopeAutoScalingSpace2 = new Ixvotix.PlotLab.ScopeAutoScalingSpace();
			Ixvotix.PlotLab.DisplayLabel displayLabel6 = new Ixvotix.PlotLab.DisplayLabel();
			Ixvotix.PlotLab.DisplayAxisCursorSettings displayAxisCursorSettings2 = new Ixvotix.PlotLab.DisplayAxisCursorSettings();
			Ixvotix.PlotLab.MajorTicks majorTicks2 = new Ixvotix.PlotLab.MajorTicks();
			Ixvotix.PlotLab.TicksStart ticksStart2 = new Ixvotix.PlotLab.TicksStart();
			Ixvotix.PlotLab.MinorTicks minorTicks2 = new Ixvotix.PlotLab.MinorTicks();
			Ixvotix.PlotLab.AxisToolBar axisToolBar2 = new Ixvotix.PlotLab.AxisToolBar();
			Ixvotix.PlotLab.DisplayViewSize displayViewSize4 = new Ixvotix.PlotLab.DisplayViewSize();
			Ixvotix.PlotLab.DisplayZoom displayZoom1 = new Ixvotix.PlotLab.DisplayZoom();
			this.scope1 = new Ixvotix.PlotLab.Scope(this);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxChannel1 = new System.Windows.Forms.CheckBox();
			this.checkBoxChannelsLegend = new System.Windows.Forms.CheckBox();
			this.checkBoxChannel0 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxMarkersLegend = new System.Windows.Forms.CheckBox();
			this.checkBoxMarkers = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBoxChannel1Link = new System.Windows.Forms.CheckBox();
			this.checkBoxCursorsLegend = new System.Windows.Forms.CheckBox();
			this.checkBoxChannel0Link = new System.Windows.Forms.CheckBox();
			this.checkBoxHCursor = new System.Windows.Forms.CheckBox();
			this.checkBoxVCursor = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBoxLinksLegend = new System.Windows.Forms.CheckBox();
			this.checkBoxSelection = new System.Windows.Forms.CheckBox();
			this.checkBoxMeasurement = new System.Windows.Forms.CheckBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.customStepXCheckBox = new System.Windows.Forms.CheckBox();
			this.customLabelsXCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.reversedCheckBox = new System.Windows.Forms.CheckBox();
			this.logarithmicCheckBox = new System.Windows.Forms.CheckBox();
			this.customStepYCheckBox = new System.Windows.Forms.CheckBox();
			this.customLabelsYCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.verticalCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.scope1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// scope1
			// 
			this.scope1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.scope1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			scopeChannel1.Color = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(128)));
			scopeChannel1.Name = "Channel0";
			scopePoints1.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0))), Vcl.BrushStyle.Solid);
			scopePoints1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopePoints1.InternalData")));
			scopePoints1.Pen = new Vcl.VclPen(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0))), Vcl.PenMode.CopyPen, Vcl.PenStyle.psSolid, ((System.UInt32)(1)));
			scopePoints1.Size = ((System.UInt32)(3));
			scopeChannel1.Points = scopePoints1;
			scopeChannel2.Color = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(0)));
			scopeChannel2.Name = "Channel1";
			scopePoints2.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0))), Vcl.BrushStyle.Solid);
			scopePoints2.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopePoints2.InternalData")));
			scopePoints2.Pen = new Vcl.VclPen(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0))), Vcl.PenMode.CopyPen, Vcl.PenStyle.psSolid, ((System.UInt32)(1)));
			scopePoints2.Size = ((System.UInt32)(3));
			scopeChannel2.Points = scopePoints2;
			this.scope1.Channels.AddRange(new Ixvotix.PlotLab.ScopeChannel[] {
																			   scopeChannel1,
																			   scopeChannel2});
			displayCursorLink1.BeginCursorIndex = 0;
			displayCursorLink1.EndCursorIndex = 1;
			displayCursorLink1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("displayCursorLink1.InternalData")));
			scopeMeasurementLine1.Color = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			measurementLabel1.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			measurementLabel1.Text = "";
			scopeMeasurementLine1.MeasurementLabel = measurementLabel1;
			scopeMeasurementLine1.X = 0;
			scopeMeasurementLine1.Y = 50;
			displayCursorLink1.MeasurementLine = scopeMeasurementLine1;
			displayCursorLink1.Name = "Link1";
			scopeSelection1.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128))), Vcl.BrushStyle.Solid);
			displayCursorLink1.Selection = scopeSelection1;
			displayCursorLink2.BeginCursorIndex = 2;
			displayCursorLink2.EndCursorIndex = 3;
			displayCursorLink2.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("displayCursorLink2.InternalData")));
			scopeMeasurementLine2.Color = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			measurementLabel2.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			measurementLabel2.Text = "";
			scopeMeasurementLine2.MeasurementLabel = measurementLabel2;
			scopeMeasurementLine2.X = 0;
			scopeMeasurementLine2.Y = 0;
			displayCursorLink2.MeasurementLine = scopeMeasurementLine2;
			displayCursorLink2.Name = "Link2";
			scopeSelection2.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128))), Vcl.BrushStyle.Solid);
			displayCursorLink2.Selection = scopeSelection2;
			this.scope1.CursorLinks.AddRange(new Ixvotix.PlotLab.DisplayCursorLink[] {
																					   displayCursorLink1,
																					   displayCursorLink2});
			displayCursor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			displayCursor1.Name = "Cursor1";
			displayCursorPosition1.X = 30;
			displayCursorPosition1.Y = 0;
			displayCursor1.Position = displayCursorPosition1;
			displayCursor2.Color = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			displayCursor2.Name = "Cursor2";
			displayCursorPosition2.X = 70;
			displayCursorPosition2.Y = 0;
			displayCursor2.Position = displayCursorPosition2;
			displayCursor3.Color = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(255)));
			displayCursor3.Kind = Ixvotix.PlotLab.DisplayCursorKind.Horizontal;
			displayCursor3.Name = "Cursor3";
			displayCursorPosition3.X = 0;
			displayCursorPosition3.Y = 1000;
			displayCursor3.Position = displayCursorPosition3;
			displayCursor4.Color = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			displayCursor4.Kind = Ixvotix.PlotLab.DisplayCursorKind.Horizontal;
			displayCursor4.Name = "Cursor4";
			displayCursorPosition4.X = 0;
			displayCursorPosition4.Y = -1000;
			displayCursor4.Position = displayCursorPosition4;
			this.scope1.Cursors.AddRange(new Ixvotix.PlotLab.DisplayCursor[] {
																			   displayCursor1,
																			   displayCursor2,
																			   displayCursor3,
																			   displayCursor4});
			scopeDataView1.GridColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			scopeDataView1.ZeroGridColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.scope1.DataView = scopeDataView1;
			channelItemHighlighting1.Color = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			channelItemHighlighting1.HiglightFromMouse = false;
			displayHighlighting1.Channels = channelItemHighlighting1;
			displayItemHighlighting1.Color = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			displayHighlighting1.CursorLinks = displayItemHighlighting1;
			displayItemHighlighting2.Color = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			displayHighlighting1.Cursors = displayItemHighlighting2;
			displayItemHighlighting3.Color = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			displayHighlighting1.Markers = displayItemHighlighting3;
			channelMouseHitPoint1.Color = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			measurementLabel3.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			measurementLabel3.Text = "";
			channelMouseHitPoint1.PointLabel = measurementLabel3;
			displayHighlighting1.MouseHitPoint = channelMouseHitPoint1;
			this.scope1.Highlighting = displayHighlighting1;
			pinList1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList1.ConnectionData")));
			this.scope1.InputPins = pinList1;
			displayLabel1.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 13, Vcl.FontStyles.Bold);
			displayLabel1.Text = "";
			legendGroup1.Caption = displayLabel1;
			scopeLegendView1.Channels = legendGroup1;
			displayLabel2.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 13, Vcl.FontStyles.Bold);
			displayLabel2.Text = "";
			legendGroup2.Caption = displayLabel2;
			scopeLegendView1.CursorLinks = legendGroup2;
			displayLabel3.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 13, Vcl.FontStyles.Bold);
			displayLabel3.Text = "";
			legendGroup3.Caption = displayLabel3;
			scopeLegendView1.Cursors = legendGroup3;
			scopeLegendView1.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			displayLabel4.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 13, Vcl.FontStyles.Bold);
			displayLabel4.Text = "";
			legendGroup4.Caption = displayLabel4;
			scopeLegendView1.MarkerGroups = legendGroup4;
			scopeLegendView1.MouseDownBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			scopeLegendView1.MouseDownButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(0)));
			scopeLegendView1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			scopeLegendView1.MouseOverButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			displayViewSize1.Size = ((System.UInt32)(100));
			scopeLegendView1.ViewSize = displayViewSize1;
			this.scope1.Legend = scopeLegendView1;
			this.scope1.Location = new System.Drawing.Point(12, 12);
			scopeMarkerGroup1.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0))), Vcl.BrushStyle.Solid);
			measurementLabel4.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			measurementLabel4.Text = "Max value %Y at %X";
			scopeMarkerGroup1.Labels = measurementLabel4;
			scopeMarkerGroup1.Name = "Max";
			scopeMarkerGroup1.Pen = new Vcl.VclPen(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0))), Vcl.PenMode.CopyPen, Vcl.PenStyle.psSolid, ((System.UInt32)(1)));
			scopeMarkerGroup1.Shape = Ixvotix.PlotLab.DisplayMarkerShape.Diamond;
			scopeMarkerGroup1.Size = ((System.UInt32)(5));
			scopeMarkerGroup2.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0))), Vcl.BrushStyle.Solid);
			measurementLabel5.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			measurementLabel5.Text = "Min value %Y at %X";
			scopeMarkerGroup2.Labels = measurementLabel5;
			scopeMarkerGroup2.Name = "Min";
			scopeMarkerGroup2.Pen = new Vcl.VclPen(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0))), Vcl.PenMode.CopyPen, Vcl.PenStyle.psSolid, ((System.UInt32)(1)));
			scopeMarkerGroup2.Shape = Ixvotix.PlotLab.DisplayMarkerShape.Square;
			scopeMarkerGroup2.Size = ((System.UInt32)(5));
			scopeMarkerGroup3.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0))), Vcl.BrushStyle.Solid);
			measurementLabel6.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			measurementLabel6.Text = "";
			scopeMarkerGroup3.Labels = measurementLabel6;
			scopeMarkerGroup3.Name = "Above 9000";
			scopeMarkerGroup3.Pen = new Vcl.VclPen(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0))), Vcl.PenMode.CopyPen, Vcl.PenStyle.psSolid, ((System.UInt32)(1)));
			scopeMarkerGroup3.Size = ((System.UInt32)(3));
			scopeMarkerGroup4.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(255))), Vcl.BrushStyle.Solid);
			measurementLabel7.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			measurementLabel7.Text = "";
			scopeMarkerGroup4.Labels = measurementLabel7;
			scopeMarkerGroup4.Name = "Below -9000";
			scopeMarkerGroup4.Pen = new Vcl.VclPen(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(255))), Vcl.PenMode.CopyPen, Vcl.PenStyle.psSolid, ((System.UInt32)(1)));
			scopeMarkerGroup4.Shape = Ixvotix.PlotLab.DisplayMarkerShape.Circle;
			scopeMarkerGroup4.Size = ((System.UInt32)(3));
			this.scope1.MarkerGroups.AddRange(new Ixvotix.PlotLab.ScopeMarkerGroup[] {
																					   scopeMarkerGroup1,
																					   scopeMarkerGroup2,
																					   scopeMarkerGroup3,
																					   scopeMarkerGroup4});
			this.scope1.Name = "scope1";
			this.scope1.RefreshInterval = ((System.UInt32)(100));
			this.scope1.Size = new System.Drawing.Size(689, 390);
			this.scope1.SizeLimit = ((System.UInt32)(0));
			this.scope1.TabIndex = 0;
			this.scope1.Text = "scope1";
			displayTitle1.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 21, Vcl.FontStyles.Bold);
			displayTitle1.Text = "Scope";
			displayViewSize2.Size = ((System.UInt32)(100));
			displayTitle1.ViewSize = displayViewSize2;
			this.scope1.Title = displayTitle1;
			displayToolBar1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			displayToolBar1.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			displayToolBar1.DisabledColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			displayToolBar1.GlyphColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			displayToolBar1.MouseDownBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			displayToolBar1.MouseDownButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(0)));
			displayToolBar1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			displayToolBar1.MouseOverButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.scope1.ToolBar = displayToolBar1;
			displayTrails1.Color = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			displayTrails1.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			this.scope1.Trails = displayTrails1;
			this.scope1.Visible = true;
			displayLabel5.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 13, Vcl.FontStyles.Bold);
			displayLabel5.Text = "";
			scopeXAxis1.AxisLabel = displayLabel5;
			scopeXAxis1.Color = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			scopeXAxis1.CursorSettings = displayAxisCursorSettings1;
			scopeXAxis1.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			scopeXAxis1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopeXAxis1.InternalData")));
			ticksStart1.StartFrom = 0;
			majorTicks1.StartFrom = ticksStart1;
			majorTicks1.Step = 3;
			scopeXAxis1.MajorTicks = majorTicks1;
			maxScopeAxisValue1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("maxScopeAxisValue1.InternalData")));
			basicScopeAxisValue1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("basicScopeAxisValue1.InternalData")));
			basicScopeAxisValue1.Value = 1024;
			maxScopeAxisValue1.Tick = basicScopeAxisValue1;
			maxScopeAxisValue1.Value = 1024;
			scopeXAxis1.Max = maxScopeAxisValue1;
			scopeMaxSample1.Value = ((System.UInt32)(1024));
			scopeXAxis1.MaxSample = scopeMaxSample1;
			scopeAxisValue1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopeAxisValue1.InternalData")));
			basicScopeAxisValue2.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("basicScopeAxisValue2.InternalData")));
			basicScopeAxisValue2.Value = 0;
			scopeAxisValue1.Tick = basicScopeAxisValue2;
			scopeAxisValue1.Value = 0;
			scopeXAxis1.Min = scopeAxisValue1;
			minorTicks1.Count = ((System.UInt32)(0));
			scopeXAxis1.MinorTicks = minorTicks1;
			axisToolBar1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			axisToolBar1.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			axisToolBar1.DisabledColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			axisToolBar1.GlyphColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			axisToolBar1.MouseDownBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			axisToolBar1.MouseDownButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(0)));
			axisToolBar1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			axisToolBar1.MouseOverButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			scopeXAxis1.ToolBar = axisToolBar1;
			scopeXAxis1.TrackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			scopeXAxisUnitScale1.Exponent = 0;
			scopeXAxis1.UnitScale = scopeXAxisUnitScale1;
			displayViewSize3.Size = ((System.UInt32)(100));
			scopeXAxis1.ViewSize = displayViewSize3;
			this.scope1.XAxis = scopeXAxis1;
			scopeAutoScaling1.Enabled = true;
			scopeAutoScaling1.MaxHistory = ((System.UInt32)(20));
			scopeAutoScalingSpace1.Space = ((System.UInt32)(20));
			scopeAutoScalingSpace1.Threshold = ((System.UInt32)(10));
			scopeAutoScaling1.SpaceAbove = scopeAutoScalingSpace1;
			scopeAutoScalingSpace2.Space = ((System.UInt32)(20));
			scopeAutoScalingSpace2.Threshold = ((System.UInt32)(10));
			scopeAutoScaling1.SpaceBelow = scopeAutoScalingSpace2;
			scopeYAxis1.AutoScaling = scopeAutoScaling1;
			displayLabel6.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 13, Vcl.FontStyles.Bold);
			displayLabel6.Text = "Y Axis";
			scopeYAxis1.AxisLabel = displayLabel6;
			scopeYAxis1.Color = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			scopeYAxis1.CursorSettings = displayAxisCursorSettings2;
			scopeYAxis1.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), "Arial", Vcl.FontCharset.DEFAULT_CHARSET, Vcl.FontPitch.fpDefault, true, 11, Vcl.FontStyles.None);
			scopeYAxis1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopeYAxis1.InternalData")));
			ticksStart2.StartFrom = 0;
			majorTicks2.StartFrom = ticksStart2;
			majorTicks2.Step = 1000;
			scopeYAxis1.MajorTicks = majorTicks2;
			scopeYAxis1.Max = 1000;
			scopeYAxis1.Min = -1000;
			minorTicks2.Count = ((System.UInt32)(0));
			scopeYAxis1.MinorTicks = minorTicks2;
			axisToolBar2.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			axisToolBar2.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			axisToolBar2.DisabledColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			axisToolBar2.GlyphColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			axisToolBar2.MouseDownBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			axisToolBar2.MouseDownButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(0)));
			axisToolBar2.MouseOverBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			axisToolBar2.MouseOverButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(0)));
			scopeYAxis1.ToolBar = axisToolBar2;
			scopeYAxis1.TrackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			displayViewSize4.Size = ((System.UInt32)(100));
			scopeYAxis1.ViewSize = displayViewSize4;
			this.scope1.YAxis = scopeYAxis1;
			displayZoom1.SelectionColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.scope1.Zooming = displayZoom1;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.checkBoxChannel1,
																					this.checkBoxChannelsLegend,
																					this.checkBoxChannel0});
			this.groupBox1.Location = new System.Drawing.Point(12, 408);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(171, 66);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Channels ";
			// 
			// checkBoxChannel1
			// 
			this.checkBoxChannel1.AutoSize = true;
			this.checkBoxChannel1.Checked = true;
			this.checkBoxChannel1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxChannel1.Location = new System.Drawing.Point(86, 19);
			this.checkBoxChannel1.Name = "checkBoxChannel1";
			this.checkBoxChannel1.Size = new System.Drawing.Size(74, 17);
			this.checkBoxChannel1.TabIndex = 2;
			this.checkBoxChannel1.Text = "Channel 1";
			this.checkBoxChannel1.UseVisualStyleBackColor = true;
			this.checkBoxChannel1.CheckedChanged += new System.EventHandler(this.checkBoxChannel1_CheckedChanged);
			// 
			// checkBoxChannelsLegend
			// 
			this.checkBoxChannelsLegend.AutoSize = true;
			this.checkBoxChannelsLegend.Checked = true;
			this.checkBoxChannelsLegend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxChannelsLegend.Location = new System.Drawing.Point(6, 42);
			this.checkBoxChannelsLegend.Name = "checkBoxChannelsLegend";
			this.checkBoxChannelsLegend.Size = new System.Drawing.Size(62, 17);
			this.checkBoxChannelsLegend.TabIndex = 1;
			this.checkBoxChannelsLegend.Text = "Legend";
			this.checkBoxChannelsLegend.UseVisualStyleBackColor = true;
			this.checkBoxChannelsLegend.CheckedChanged += new System.EventHandler(this.checkBoxChannelsLegend_CheckedChanged);
			// 
			// checkBoxChannel0
			// 
			this.checkBoxChannel0.AutoSize = true;
			this.checkBoxChannel0.Checked = true;
			this.checkBoxChannel0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxChannel0.Location = new System.Drawing.Point(6, 19);
			this.checkBoxChannel0.Name = "checkBoxChannel0";
			this.checkBoxChannel0.Size = new System.Drawing.Size(74, 17);
			this.checkBoxChannel0.TabIndex = 0;
			this.checkBoxChannel0.Text = "Channel 0";
			this.checkBoxChannel0.UseVisualStyleBackColor = true;
			this.checkBoxChannel0.CheckedChanged += new System.EventHandler(this.checkBoxChannel0_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.checkBoxMarkersLegend,
																					this.checkBoxMarkers});
			this.groupBox2.Location = new System.Drawing.Point(189, 408);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(77, 66);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " Markers ";
			// 
			// checkBoxMarkersLegend
			// 
			this.checkBoxMarkersLegend.AutoSize = true;
			this.checkBoxMarkersLegend.Checked = true;
			this.checkBoxMarkersLegend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMarkersLegend.Location = new System.Drawing.Point(6, 42);
			this.checkBoxMarkersLegend.Name = "checkBoxMarkersLegend";
			this.checkBoxMarkersLegend.Size = new System.Drawing.Size(62, 17);
			this.checkBoxMarkersLegend.TabIndex = 1;
			this.checkBoxMarkersLegend.Text = "Legend";
			this.checkBoxMarkersLegend.UseVisualStyleBackColor = true;
			this.checkBoxMarkersLegend.CheckedChanged += new System.EventHandler(this.checkBoxMarkersLegend_CheckedChanged);
			// 
			// checkBoxMarkers
			// 
			this.checkBoxMarkers.AutoSize = true;
			this.checkBoxMarkers.Checked = true;
			this.checkBoxMarkers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMarkers.Location = new System.Drawing.Point(6, 19);
			this.checkBoxMarkers.Name = "checkBoxMarkers";
			this.checkBoxMarkers.Size = new System.Drawing.Size(53, 17);
			this.checkBoxMarkers.TabIndex = 0;
			this.checkBoxMarkers.Text = "Show";
			this.checkBoxMarkers.UseVisualStyleBackColor = true;
			this.checkBoxMarkers.CheckedChanged += new System.EventHandler(this.checkBoxMarkers_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.checkBoxChannel1Link,
																					this.checkBoxCursorsLegend,
																					this.checkBoxChannel0Link,
																					this.checkBoxHCursor,
																					this.checkBoxVCursor});
			this.groupBox3.Location = new System.Drawing.Point(272, 408);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(273, 66);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " Cursors ";
			// 
			// checkBoxChannel1Link
			// 
			this.checkBoxChannel1Link.AutoSize = true;
			this.checkBoxChannel1Link.Location = new System.Drawing.Point(195, 19);
			this.checkBoxChannel1Link.Name = "checkBoxChannel1Link";
			this.checkBoxChannel1Link.Size = new System.Drawing.Size(74, 17);
			this.checkBoxChannel1Link.TabIndex = 4;
			this.checkBoxChannel1Link.Text = "Channel 1";
			this.checkBoxChannel1Link.UseVisualStyleBackColor = true;
			this.checkBoxChannel1Link.CheckedChanged += new System.EventHandler(this.checkBoxChannelLink_CheckedChanged);
			// 
			// checkBoxCursorsLegend
			// 
			this.checkBoxCursorsLegend.AutoSize = true;
			this.checkBoxCursorsLegend.Checked = true;
			this.checkBoxCursorsLegend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCursorsLegend.Location = new System.Drawing.Point(115, 42);
			this.checkBoxCursorsLegend.Name = "checkBoxCursorsLegend";
			this.checkBoxCursorsLegend.Size = new System.Drawing.Size(62, 17);
			this.checkBoxCursorsLegend.TabIndex = 3;
			this.checkBoxCursorsLegend.Text = "Legend";
			this.checkBoxCursorsLegend.UseVisualStyleBackColor = true;
			this.checkBoxCursorsLegend.CheckedChanged += new System.EventHandler(this.checkBoxCursorsLegend_CheckedChanged);
			// 
			// checkBoxChannel0Link
			// 
			this.checkBoxChannel0Link.AutoSize = true;
			this.checkBoxChannel0Link.Location = new System.Drawing.Point(115, 19);
			this.checkBoxChannel0Link.Name = "checkBoxChannel0Link";
			this.checkBoxChannel0Link.Size = new System.Drawing.Size(74, 17);
			this.checkBoxChannel0Link.TabIndex = 2;
			this.checkBoxChannel0Link.Text = "Channel 0";
			this.checkBoxChannel0Link.UseVisualStyleBackColor = true;
			this.checkBoxChannel0Link.CheckedChanged += new System.EventHandler(this.checkBoxChannelLink_CheckedChanged);
			// 
			// checkBoxHCursor
			// 
			this.checkBoxHCursor.AutoSize = true;
			this.checkBoxHCursor.Checked = true;
			this.checkBoxHCursor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHCursor.Location = new System.Drawing.Point(6, 42);
			this.checkBoxHCursor.Name = "checkBoxHCursor";
			this.checkBoxHCursor.Size = new System.Drawing.Size(103, 17);
			this.checkBoxHCursor.TabIndex = 1;
			this.checkBoxHCursor.Text = "Show Horizontal";
			this.checkBoxHCursor.UseVisualStyleBackColor = true;
			this.checkBoxHCursor.CheckedChanged += new System.EventHandler(this.checkBoxHCursor_CheckedChanged);
			// 
			// checkBoxVCursor
			// 
			this.checkBoxVCursor.AutoSize = true;
			this.checkBoxVCursor.Checked = true;
			this.checkBoxVCursor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxVCursor.Location = new System.Drawing.Point(6, 19);
			this.checkBoxVCursor.Name = "checkBoxVCursor";
			this.checkBoxVCursor.Size = new System.Drawing.Size(91, 17);
			this.checkBoxVCursor.TabIndex = 0;
			this.checkBoxVCursor.Text = "Show Vertical";
			this.checkBoxVCursor.UseVisualStyleBackColor = true;
			this.checkBoxVCursor.CheckedChanged += new System.EventHandler(this.checkBoxVCursor_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.checkBoxLinksLegend,
																					this.checkBoxSelection,
																					this.checkBoxMeasurement});
			this.groupBox4.Location = new System.Drawing.Point(551, 408);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(150, 66);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = " Cursor Links ";
			// 
			// checkBoxLinksLegend
			// 
			this.checkBoxLinksLegend.AutoSize = true;
			this.checkBoxLinksLegend.Checked = true;
			this.checkBoxLinksLegend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxLinksLegend.Location = new System.Drawing.Point(82, 42);
			this.checkBoxLinksLegend.Name = "checkBoxLinksLegend";
			this.checkBoxLinksLegend.Size = new System.Drawing.Size(62, 17);
			this.checkBoxLinksLegend.TabIndex = 2;
			this.checkBoxLinksLegend.Text = "Legend";
			this.checkBoxLinksLegend.UseVisualStyleBackColor = true;
			this.checkBoxLinksLegend.CheckedChanged += new System.EventHandler(this.checkBoxLinksLegend_CheckedChanged);
			// 
			// checkBoxSelection
			// 
			this.checkBoxSelection.AutoSize = true;
			this.checkBoxSelection.Location = new System.Drawing.Point(6, 42);
			this.checkBoxSelection.Name = "checkBoxSelection";
			this.checkBoxSelection.Size = new System.Drawing.Size(70, 17);
			this.checkBoxSelection.TabIndex = 1;
			this.checkBoxSelection.Text = "Selection";
			this.checkBoxSelection.UseVisualStyleBackColor = true;
			this.checkBoxSelection.CheckedChanged += new System.EventHandler(this.checkBoxSelection_CheckedChanged);
			// 
			// checkBoxMeasurement
			// 
			this.checkBoxMeasurement.AutoSize = true;
			this.checkBoxMeasurement.Checked = true;
			this.checkBoxMeasurement.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMeasurement.Location = new System.Drawing.Point(6, 19);
			this.checkBoxMeasurement.Name = "checkBoxMeasurement";
			this.checkBoxMeasurement.Size = new System.Drawing.Size(90, 17);
			this.checkBoxMeasurement.TabIndex = 0;
			this.checkBoxMeasurement.Text = "Measurement";
			this.checkBoxMeasurement.UseVisualStyleBackColor = true;
			this.checkBoxMeasurement.CheckedChanged += new System.EventHandler(this.checkBoxMeasurement_CheckedChanged);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.customStepXCheckBox,
																					this.customLabelsXCheckBox});
			this.groupBox5.Location = new System.Drawing.Point(12, 480);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(196, 39);
			this.groupBox5.TabIndex = 5;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = " X Axis ";
			// 
			// customStepXCheckBox
			// 
			this.customStepXCheckBox.AutoSize = true;
			this.customStepXCheckBox.Location = new System.Drawing.Point(107, 16);
			this.customStepXCheckBox.Name = "customStepXCheckBox";
			this.customStepXCheckBox.Size = new System.Drawing.Size(86, 17);
			this.customStepXCheckBox.TabIndex = 1;
			this.customStepXCheckBox.Text = "Custom Step";
			this.customStepXCheckBox.UseVisualStyleBackColor = true;
			this.customStepXCheckBox.CheckedChanged += new System.EventHandler(this.customStepXCheckBox_CheckedChanged);
			// 
			// customLabelsXCheckBox
			// 
			this.customLabelsXCheckBox.AutoSize = true;
			this.customLabelsXCheckBox.Location = new System.Drawing.Point(6, 16);
			this.customLabelsXCheckBox.Name = "customLabelsXCheckBox";
			this.customLabelsXCheckBox.Size = new System.Drawing.Size(95, 17);
			this.customLabelsXCheckBox.TabIndex = 0;
			this.customLabelsXCheckBox.Text = "Custom Labels";
			this.customLabelsXCheckBox.UseVisualStyleBackColor = true;
			this.customLabelsXCheckBox.CheckedChanged += new System.EventHandler(this.customLabelsXCheckBox_CheckedChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.reversedCheckBox,
																					this.logarithmicCheckBox,
																					this.customStepYCheckBox,
																					this.customLabelsYCheckBox});
			this.groupBox6.Location = new System.Drawing.Point(214, 480);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(384, 39);
			this.groupBox6.TabIndex = 6;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = " Y Axis ";
			// 
			// reversedCheckBox
			// 
			this.reversedCheckBox.AutoSize = true;
			this.reversedCheckBox.Location = new System.Drawing.Point(296, 16);
			this.reversedCheckBox.Name = "reversedCheckBox";
			this.reversedCheckBox.Size = new System.Drawing.Size(72, 17);
			this.reversedCheckBox.TabIndex = 3;
			this.reversedCheckBox.Text = "Reversed";
			this.reversedCheckBox.UseVisualStyleBackColor = true;
			this.reversedCheckBox.CheckedChanged += new System.EventHandler(this.reversedCheckBox_CheckedChanged);
			// 
			// logarithmicCheckBox
			// 
			this.logarithmicCheckBox.AutoSize = true;
			this.logarithmicCheckBox.Location = new System.Drawing.Point(200, 16);
			this.logarithmicCheckBox.Name = "logarithmicCheckBox";
			this.logarithmicCheckBox.Size = new System.Drawing.Size(80, 17);
			this.logarithmicCheckBox.TabIndex = 2;
			this.logarithmicCheckBox.Text = "Logarithmic";
			this.logarithmicCheckBox.UseVisualStyleBackColor = true;
			this.logarithmicCheckBox.CheckedChanged += new System.EventHandler(this.logarithmicCheckBox_CheckedChanged);
			// 
			// customStepYCheckBox
			// 
			this.customStepYCheckBox.AutoSize = true;
			this.customStepYCheckBox.Location = new System.Drawing.Point(107, 16);
			this.customStepYCheckBox.Name = "customStepYCheckBox";
			this.customStepYCheckBox.Size = new System.Drawing.Size(86, 17);
			this.customStepYCheckBox.TabIndex = 1;
			this.customStepYCheckBox.Text = "Custom Step";
			this.customStepYCheckBox.UseVisualStyleBackColor = true;
			this.customStepYCheckBox.CheckedChanged += new System.EventHandler(this.customStepYCheckBox_CheckedChanged);
			// 
			// customLabelsYCheckBox
			// 
			this.customLabelsYCheckBox.AutoSize = true;
			this.customLabelsYCheckBox.Location = new System.Drawing.Point(6, 16);
			this.customLabelsYCheckBox.Name = "customLabelsYCheckBox";
			this.customLabelsYCheckBox.Size = new System.Drawing.Size(95, 17);
			this.customLabelsYCheckBox.TabIndex = 0;
			this.customLabelsYCheckBox.Text = "Custom Labels";
			this.customLabelsYCheckBox.UseVisualStyleBackColor = true;
			this.customLabelsYCheckBox.CheckedChanged += new System.EventHandler(this.customLabelsYCheckBox_CheckedChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.verticalCheckBox});
			this.groupBox7.Location = new System.Drawing.Point(604, 480);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(97, 39);
			this.groupBox7.TabIndex = 7;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = " Orientation ";
			// 
			// verticalCheckBox
			// 
			this.verticalCheckBox.AutoSize = true;
			this.verticalCheckBox.Location = new System.Drawing.Point(6, 16);
			this.verticalCheckBox.Name = "verticalCheckBox";
			this.verticalCheckBox.Size = new System.Drawing.Size(61, 17);
			this.verticalCheckBox.TabIndex = 0;
			this.verticalCheckBox.Text = "Vertical";
			this.verticalCheckBox.UseVisualStyleBackColor = true;
			this.verticalCheckBox.CheckedChanged += new System.EventHandler(this.verticalCheckBox_CheckedChanged);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(713, 531);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox7,
																		  this.groupBox6,
																		  this.groupBox5,
																		  this.groupBox4,
																		  this.groupBox3,
																		  this.groupBox2,
																		  this.groupBox1,
																		  this.scope1});
			this.Name = "Form1";
			this.Text = "Advanced Scope Demo";
			((System.ComponentModel.ISupportInitialize)(this.scope1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
