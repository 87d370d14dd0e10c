/*
 * Contract for a network device: settable identity, discovery and addressing fields, plus
 * read-only location, child, bridge, router and address properties.
 */
using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.Domain.Components.NetworkDeviceComponents
{
	public interface INetwork
	{
		DeviceTypeEnum DeviceType { get; }
		string Description { get; set; }
		string Name { get; set; }
		string Vendor { get; set; }
		string Model { get; set; }
		/// <summary>
		/// Nullable, so a device can have no network ID set.
		/// </summary>
		ushort? NetworkID { get; set; }
		string Location { get; }
		bool IsDiscovered { get; set; }
		bool HasChildDevices { get; }
		int BridgeCount { get; }
		bool IsRouter { get; }
		int BacnetMode { get; set; }

		ushort IPv4NN { get; set; }

		ushort IPv6NN { get; set; }

		string IPAddress { get; }
	}
}
