/*
 * Defines a label settings type that adds no members to OptionalLabel; each constructor hands its
 * arguments unchanged to the matching base constructor.
 */
using System.ComponentModel;


namespace Ixvotix.PlotLab
{
	[Description( "Measurement Labels settings class." )]
	public class MeasurementLabel : OptionalLabel
	{
		public MeasurementLabel( int handle ) : base( handle ) { }
		/// <summary>
		/// Overloads taking other accept only a MeasurementLabel, not any OptionalLabel.
		/// </summary>
		public MeasurementLabel(Vcl.IVclContainer container, int handle, MeasurementLabel other) : base(container, handle, other) { }
		public MeasurementLabel(Vcl.IVclContainer container, int handle) : base(container, handle) { }
		public MeasurementLabel(Vcl.IVclContainer container, string property_name, MeasurementLabel other) : base(container, property_name, other) { }
		public MeasurementLabel(Vcl.IVclContainer container, string property_name) : base(container, property_name) { }
		public MeasurementLabel(Vcl.IVclContainer container) : base(container) { }
		/// <summary>
		/// Implicitly runs OptionalLabel's parameterless constructor.
		/// </summary>
		public MeasurementLabel() { }
	}
}
