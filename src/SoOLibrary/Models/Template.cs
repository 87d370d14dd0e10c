using System.Collections.Generic;
using GARRIVAN.DeviceTypes.Enums;

namespace SoOLibrary.Models
{
	/// <summary>
	/// A library of room types: what each type of room must hold and how its devices are set.
	/// </summary>
	public class Template
	{
		public List<RoomType> RoomTypes { get; set; } = new List<RoomType>();
	}

	/// <summary>
	/// Rooms are matched to a room type by name (Room.RoomType).
	/// </summary>
	public class RoomType
	{
		public string Name { get; set; }
		public List<Operation> Operations { get; set; } = new List<Operation>();
		public List<RequiredDevice> RequiredDevices { get; set; } = new List<RequiredDevice>();
	}

	public class Operation
	{
		public List<Parameter> Parameters { get; set; } = new List<Parameter>();
	}

	/// <summary>
	/// One setting of a device, its identity or a component: TypeName is the simple name of the
	/// domain type, ParameterName the name of its setter (e.g. "set_Level"). A value read back is
	/// compliant when it equals the parameter's default.
	/// </summary>
	public abstract class Parameter
	{
		public string TypeName { get; set; }
		public string ParameterName { get; set; }

		public abstract bool IsCompliant(object value);
	}

	public class EnumParameter : Parameter
	{
		public Enum DefaultValue { get; set; }

		public override bool IsCompliant(object value) => Equals(DefaultValue, value);
	}

	public class IntParameter : Parameter
	{
		public int DefaultValue { get; set; }

		public override bool IsCompliant(object value) => value is int v && v == DefaultValue;
	}

	public class ByteParameter : Parameter
	{
		public byte DefaultValue { get; set; }

		public override bool IsCompliant(object value) => value is byte v && v == DefaultValue;
	}

	public class UShortParameter : Parameter
	{
		public ushort DefaultValue { get; set; }

		public override bool IsCompliant(object value) => value is ushort v && v == DefaultValue;
	}

	/// <summary>
	/// Applying a template adds devices up to Quantity; a room is compliant while it holds at
	/// least Minimum of them.
	/// </summary>
	public class RequiredDevice
	{
		public DeviceTypeEnum DeviceType { get; set; }
		public int Quantity { get; set; }
		public int Minimum { get; set; }
	}
}
