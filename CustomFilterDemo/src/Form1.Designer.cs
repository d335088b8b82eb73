namespace CustomFilterDemo
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            Ixvotix.PlotLab.ScopeChannel scopeChannel2 = new Ixvotix.PlotLab.ScopeChannel();
            Ixvotix.PlotLab.ScopeChannel scopeChannel3 = new Ixvotix.PlotLab.ScopeChannel();
            Ixvotix.PlotLab.ScopePoints scopePoints1 = new Ixvotix.PlotLab.ScopePoints();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Ixvotix.PlotLab.ScopePoints scopePoints2 = new Ixvotix.PlotLab.ScopePoints();
            Ixvotix.PlotLab.ScopePoints scopePoints3 = new Ixvotix.PlotLab.ScopePoints();
            Ixvotix.PlotLab.ScopeDataView scopeDataView1 = new Ixvotix.PlotLab.ScopeDataView();
            Ixvotix.PlotLab.DisplayHighlighting displayHighlighting1 = new Ixvotix.PlotLab.DisplayHighlighting();
            Ixvotix.PlotLab.ChannelItemHighlighting channelItemHighlighting1 = new Ixvotix.PlotLab.ChannelItemHighlighting();
            Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting1 = new Ixvotix.PlotLab.DisplayItemHighlighting();
            Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting2 = new Ixvotix.PlotLab.DisplayItemHighlighting();
            Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting3 = new Ixvotix.PlotLab.DisplayItemHighlighting();
            Ixvotix.PlotLab.ChannelMouseHitPoint channelMouseHitPoint1 = new Ixvotix.PlotLab.ChannelMouseHitPoint();
            Ixvotix.PlotLab.MeasurementLabel measurementLabel1 = new Ixvotix.PlotLab.MeasurementLabel();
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
            OpenWire.Proxy.SinkPin sinkPin1 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SourcePin sourcePin1 = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.SinkPin sinkPin2 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SourcePin sourcePin2 = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.SinkPin sinkPin3 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SourcePin sourcePin3 = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.SinkPin sinkPin4 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SourcePin sourcePin4 = new OpenWire.Proxy.SourcePin();
            this.scope1 = new Ixvotix.PlotLab.Scope(this);
            this.startButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.genericReal1 = new Ixvotix.SignalLab.GenericReal(this);
            this.genericReal2 = new Ixvotix.SignalLab.GenericReal(this);
            this.genericReal3 = new Ixvotix.SignalLab.GenericReal(this);
            this.lowPass1 = new Ixvotix.SignalLab.LowPass(this);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scope1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericReal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericReal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericReal3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowPass1)).BeginInit();
            this.SuspendLayout();
            // 
            // scope1
            // 
            this.scope1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scope1.BackColor = System.Drawing.Color.Black;
            new Ixvotix.PlotLab.ScopeChannels().AddRange(new Ixvotix.PlotLab.ScopeChannel[] {
            scopeChannel1,
            scopeChannel2,
            scopeChannel3});
            scopeChannel3.Color = System.Drawing.Color.Blue;
            scopeChannel3.Name = "Low Pass filter";
            scopePoints1.Brush = new Vcl.VclBrush(System.Drawing.Color.Red, Vcl.BrushStyle.Solid);
            scopePoints1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopePoints1.InternalData")));
            scopePoints1.Pen = new Vcl.VclPen(System.Drawing.Color.Red, Vcl.PenMode.CopyPen, Vcl.PenStyle.Solid, 1);
            scopePoints1.Size = ((uint)(3u));
            scopeChannel3.Points = scopePoints1;
            new Ixvotix.PlotLab.ScopeChannels().AddRange(new Ixvotix.PlotLab.ScopeChannel[] {
            scopeChannel1,
            scopeChannel2,
            scopeChannel3});
            scopeChannel2.Color = System.Drawing.Color.Lime;
            scopeChannel2.Name = "Custom Filter";
            scopePoints2.Brush = new Vcl.VclBrush(System.Drawing.Color.Red, Vcl.BrushStyle.Solid);
            scopePoints2.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopePoints2.InternalData")));
            scopePoints2.Pen = new Vcl.VclPen(System.Drawing.Color.Red, Vcl.PenMode.CopyPen, Vcl.PenStyle.Solid, 1);
            scopePoints2.Size = ((uint)(3u));
            scopeChannel2.Points = scopePoints2;
            new Ixvotix.PlotLab.ScopeChannels().AddRange(new Ixvotix.PlotLab.ScopeChannel[] {
            scopeChannel1,
            scopeChannel2,
            scopeChannel3});
            scopeChannel1.Color = System.Drawing.Color.Red;
            scopeChannel1.Name = "Simulated Data";
            scopePoints3.Brush = new Vcl.VclBrush(System.Drawing.Color.Red, Vcl.BrushStyle.Solid);
            scopePoints3.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopePoints3.InternalData")));
            scopePoints3.Pen = new Vcl.VclPen(System.Drawing.Color.Red, Vcl.PenMode.CopyPen, Vcl.PenStyle.Solid, 1);
            scopePoints3.Size = ((uint)(3u));
            scopeChannel1.Points = scopePoints3;
            this.scope1.Channels.AddRange(new Ixvotix.PlotLab.ScopeChannel[] {
            scopeChannel1,
            scopeChannel2,
            scopeChannel3});
            scopeDataView1.GridColor = System.Drawing.Color.Green;
            scopeDataView1.ZeroGridColor = System.Drawing.Color.White;
            this.scope1.DataView = scopeDataView1;
            channelItemHighlighting1.Color = System.Drawing.Color.Lime;
            channelItemHighlighting1.HiglightFromMouse = false;
            displayHighlighting1.Channels = channelItemHighlighting1;
            displayItemHighlighting1.Color = System.Drawing.Color.Lime;
            displayHighlighting1.CursorLinks = displayItemHighlighting1;
            displayItemHighlighting2.Color = System.Drawing.Color.Lime;
            displayHighlighting1.Cursors = displayItemHighlighting2;
            displayItemHighlighting3.Color = System.Drawing.Color.Lime;
            displayHighlighting1.Markers = displayItemHighlighting3;
            channelMouseHitPoint1.Color = System.Drawing.Color.Red;
            measurementLabel1.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 11, ((uint)(0u)));
            measurementLabel1.Text = "";
            channelMouseHitPoint1.PointLabel = measurementLabel1;
            displayHighlighting1.MouseHitPoint = channelMouseHitPoint1;
            this.scope1.Highlighting = displayHighlighting1;
            pinList1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList1.ConnectionData")));
            this.scope1.InputPins = pinList1;
            displayLabel1.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 13, ((uint)(1u)));
            displayLabel1.Text = "";
            legendGroup1.Caption = displayLabel1;
            scopeLegendView1.Channels = legendGroup1;
            displayLabel2.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 13, ((uint)(1u)));
            displayLabel2.Text = "";
            legendGroup2.Caption = displayLabel2;
            scopeLegendView1.CursorLinks = legendGroup2;
            displayLabel3.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 13, ((uint)(1u)));
            displayLabel3.Text = "";
            legendGroup3.Caption = displayLabel3;
            scopeLegendView1.Cursors = legendGroup3;
            scopeLegendView1.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 11, ((uint)(0u)));
            displayLabel4.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 13, ((uint)(1u)));
            displayLabel4.Text = "";
            legendGroup4.Caption = displayLabel4;
            scopeLegendView1.MarkerGroups = legendGroup4;
            scopeLegendView1.MouseDownBorderColor = System.Drawing.Color.Yellow;
            scopeLegendView1.MouseDownButtonColor = System.Drawing.Color.Olive;
            scopeLegendView1.MouseOverBorderColor = System.Drawing.Color.Lime;
            scopeLegendView1.MouseOverButtonColor = System.Drawing.Color.Green;
            displayViewSize1.Size = ((uint)(100u));
            scopeLegendView1.ViewSize = displayViewSize1;
            this.scope1.Legend = scopeLegendView1;
            this.scope1.Location = new System.Drawing.Point(12, 12);
            this.scope1.Name = "scope1";
            this.scope1.RefreshInterval = ((uint)(100u));
            this.scope1.Size = new System.Drawing.Size(663, 325);
            this.scope1.SizeLimit = ((uint)(0u));
            this.scope1.TabIndex = 0;
            this.scope1.Text = "scope1";
            displayTitle1.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 21, ((uint)(1u)));
            displayTitle1.Text = "Scope";
            displayViewSize2.Size = ((uint)(100u));
            displayTitle1.ViewSize = displayViewSize2;
            this.scope1.Title = displayTitle1;
            displayToolBar1.BorderColor = System.Drawing.Color.Green;
            displayToolBar1.ButtonColor = System.Drawing.Color.Black;
            displayToolBar1.DisabledColor = System.Drawing.Color.Green;
            displayToolBar1.GlyphColor = System.Drawing.Color.Yellow;
            displayToolBar1.MouseDownBorderColor = System.Drawing.Color.Yellow;
            displayToolBar1.MouseDownButtonColor = System.Drawing.Color.Olive;
            displayToolBar1.MouseOverBorderColor = System.Drawing.Color.Lime;
            displayToolBar1.MouseOverButtonColor = System.Drawing.Color.Green;
            this.scope1.ToolBar = displayToolBar1;
            displayTrails1.Color = System.Drawing.Color.White;
            displayTrails1.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 11, ((uint)(0u)));
            this.scope1.Trails = displayTrails1;
            this.scope1.Visible = true;
            displayLabel5.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 13, ((uint)(1u)));
            displayLabel5.Text = "";
            scopeXAxis1.AxisLabel = displayLabel5;
            scopeXAxis1.Color = System.Drawing.Color.White;
            scopeXAxis1.CursorSettings = displayAxisCursorSettings1;
            scopeXAxis1.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 11, ((uint)(0u)));
            scopeXAxis1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopeXAxis1.InternalData")));
            ticksStart1.StartFrom = 0D;
            majorTicks1.StartFrom = ticksStart1;
            majorTicks1.Step = 10D;
            scopeXAxis1.MajorTicks = majorTicks1;
            maxScopeAxisValue1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("maxScopeAxisValue1.InternalData")));
            basicScopeAxisValue1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("basicScopeAxisValue1.InternalData")));
            basicScopeAxisValue1.Value = 1024D;
            maxScopeAxisValue1.Tick = basicScopeAxisValue1;
            maxScopeAxisValue1.Value = 1024D;
            scopeXAxis1.Max = maxScopeAxisValue1;
            scopeMaxSample1.Value = ((uint)(((uint)(1024u))));
            scopeXAxis1.MaxSample = scopeMaxSample1;
            scopeAxisValue1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopeAxisValue1.InternalData")));
            basicScopeAxisValue2.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("basicScopeAxisValue2.InternalData")));
            basicScopeAxisValue2.Value = 0D;
            scopeAxisValue1.Tick = basicScopeAxisValue2;
            scopeAxisValue1.Value = 0D;
            scopeXAxis1.Min = scopeAxisValue1;
            minorTicks1.Count = ((uint)(0u));
            scopeXAxis1.MinorTicks = minorTicks1;
            axisToolBar1.BorderColor = System.Drawing.Color.Green;
            axisToolBar1.ButtonColor = System.Drawing.Color.Black;
            axisToolBar1.DisabledColor = System.Drawing.Color.Green;
            axisToolBar1.GlyphColor = System.Drawing.Color.Yellow;
            axisToolBar1.MouseDownBorderColor = System.Drawing.Color.Yellow;
            axisToolBar1.MouseDownButtonColor = System.Drawing.Color.Olive;
            axisToolBar1.MouseOverBorderColor = System.Drawing.Color.Lime;
            axisToolBar1.MouseOverButtonColor = System.Drawing.Color.Green;
            scopeXAxis1.ToolBar = axisToolBar1;
            scopeXAxis1.TrackColor = System.Drawing.Color.Red;
            scopeXAxisUnitScale1.Exponent = 0;
            scopeXAxis1.UnitScale = scopeXAxisUnitScale1;
            displayViewSize3.Size = ((uint)(100u));
            scopeXAxis1.ViewSize = displayViewSize3;
            this.scope1.XAxis = scopeXAxis1;
            scopeAutoScaling1.Enabled = true;
            scopeAutoScaling1.MaxHistory = ((uint)(20u));
            scopeAutoScalingSpace1.Space = ((uint)(20u));
            scopeAutoScalingSpace1.Threshold = ((uint)(10u));
            scopeAutoScaling1.SpaceAbove = scopeAutoScalingSpace1;
            scopeAutoScalingSpace2.Space = ((uint)(20u));
            scopeAutoScalingSpace2.Threshold = ((uint)(10u));
            scopeAutoScaling1.SpaceBelow = scopeAutoScalingSpace2;
            scopeYAxis1.AutoScaling = scopeAutoScaling1;
            displayLabel6.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 13, ((uint)(1u)));
            displayLabel6.Text = "Y Axis";
            scopeYAxis1.AxisLabel = displayLabel6;
            scopeYAxis1.Color = System.Drawing.Color.White;
            scopeYAxis1.CursorSettings = displayAxisCursorSettings2;
            scopeYAxis1.Font = new Vcl.VclFont(System.Drawing.Color.White, "Arial", Vcl.FontStyle.Bold, Vcl.FontPitch.Default, true, 11, ((uint)(0u)));
            scopeYAxis1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopeYAxis1.InternalData")));
            ticksStart2.StartFrom = 0D;
            majorTicks2.StartFrom = ticksStart2;
            majorTicks2.Step = 10D;
            scopeYAxis1.MajorTicks = majorTicks2;
            scopeYAxis1.Max = 1000D;
            scopeYAxis1.Min = -1000D;
            minorTicks2.Count = ((uint)(0u));
            scopeYAxis1.MinorTicks = minorTicks2;
            axisToolBar2.BorderColor = System.Drawing.Color.Green;
            axisToolBar2.ButtonColor = System.Drawing.Color.Black;
            axisToolBar2.DisabledColor = System.Drawing.Color.Green;
            axisToolBar2.GlyphColor = System.Drawing.Color.Yellow;
            axisToolBar2.MouseDownBorderColor = System.Drawing.Color.Yellow;
            axisToolBar2.MouseDownButtonColor = System.Drawing.Color.Olive;
            axisToolBar2.MouseOverBorderColor = System.Drawing.Color.Lime;
            axisToolBar2.MouseOverButtonColor = System.Drawing.Color.Green;
            scopeYAxis1.ToolBar = axisToolBar2;
            scopeYAxis1.TrackColor = System.Drawing.Color.Red;
            displayViewSize4.Size = ((uint)(100u));
            scopeYAxis1.ViewSize = displayViewSize4;
            this.scope1.YAxis = scopeYAxis1;
            displayZoom1.SelectionColor = System.Drawing.Color.White;
            this.scope1.Zooming = displayZoom1;
            // 
            // startButton
            // 
            this.startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.startButton.Location = new System.Drawing.Point(12, 343);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 1;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(93, 343);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 2;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // genericReal1
            // 
            sinkPin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin1.ConnectionData")));
            this.genericReal1.InputPin = sinkPin1;
            sourcePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin1.ConnectionData")));
            this.genericReal1.OutputPin = sourcePin1;
            // 
            // genericReal2
            // 
            sinkPin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin2.ConnectionData")));
            this.genericReal2.InputPin = sinkPin2;
            sourcePin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin2.ConnectionData")));
            this.genericReal2.OutputPin = sourcePin2;
            this.genericReal2.ProcessData += new Ixvotix.SignalLab.ProcessRealNotify(this.genericReal2_ProcessData);
            // 
            // genericReal3
            // 
            sinkPin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin3.ConnectionData")));
            this.genericReal3.InputPin = sinkPin3;
            sourcePin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin3.ConnectionData")));
            this.genericReal3.OutputPin = sourcePin3;
            this.genericReal3.ProcessData += new Ixvotix.SignalLab.ProcessRealNotify(this.genericReal3_ProcessData);
            // 
            // lowPass1
            // 
            this.lowPass1.Alpha = 1D;
            this.lowPass1.Frequency = 1000D;
            sinkPin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin4.ConnectionData")));
            this.lowPass1.InputPin = sinkPin4;
            this.lowPass1.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("lowPass1.InternalData")));
            sourcePin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin4.ConnectionData")));
            this.lowPass1.OutputPin = sourcePin4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(190, 348);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "First Sample in the buffer :";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(325, 348);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "None";
            this.label2.UseMnemonic = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 378);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.scope1);
            this.Name = "Form1";
            this.Text = "Custom Filter Demo";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.scope1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericReal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericReal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericReal3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowPass1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixvotix.PlotLab.Scope scope1;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Timer timer1;
        private Ixvotix.SignalLab.GenericReal genericReal1;
        private Ixvotix.SignalLab.GenericReal genericReal2;
        private Ixvotix.SignalLab.GenericReal genericReal3;
        private Ixvotix.SignalLab.LowPass lowPass1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
