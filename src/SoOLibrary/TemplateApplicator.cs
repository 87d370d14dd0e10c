/*
 * Applies a room-type template to a room and checks a room against one. The room type is found by
 * matching the room's RoomType string against the template's room types. Applying adds the
 * required devices up to each Quantity, then resolves each operation parameter's TypeName to a
 * domain type and uses reflection to invoke the method named by the parameter on every matching
 * device identity, component or device, passing the parameter's default. Checking first requires
 * each device type's Minimum count, then reads each value back through the matching getter and
 * lets the parameter judge it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GARRIVAN.Domain;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.DeviceTypes.Enums;
using SoOLibrary.Models;

namespace SoOLibrary.Applicators
{
	public class TemplateApplicator
	{
		public Room AddRoomToArea(Template template, string roomTypeName, Area area)
		{
			// The area is left untouched, and null returned, when the template has no room type
			// with this name.
			if (template.RoomTypes.FirstOrDefault(x => x.Name == roomTypeName) == null) { return null; }
			Room room = area.AddRoom(roomTypeName);
			// RoomType must be set before ApplyTemplate, which looks the room type up through
			// room.RoomType.
			room.RoomType = roomTypeName;
			ApplyTemplate(template, room);
			return room;
		}

		public bool IsCompliant(Template template, Room room)
		{
			List<Device> devices = room.GetAllDevices().ToList();
			// The domain shares its assembly with other parts (the SoO report has its own Device
			// and Room), so names are matched among the domain's types only.
			Type[] classTypes = Assembly.GetAssembly(typeof(Project)).GetTypes().Where(x => x.Namespace?.StartsWith(typeof(Project).Namespace) == true).ToArray();
			RoomType roomType = template.RoomTypes.FirstOrDefault(x => x.Name == room.RoomType);
			// A room whose type is absent from the template is treated as compliant.
			if (roomType == null) { return true; }
			if (GetMissingDevices(room, roomType).Any()) { return false; }
			foreach (Operation op in roomType.Operations)
			{
				foreach (Parameter param in op.Parameters)
				{
					Type type = classTypes.FirstOrDefault(x => x.Name == param.TypeName);
					// Unknown type names are skipped, and a type that is not an identity,
					// component or Device leaves the list empty; All over an empty list is true,
					// so such a parameter passes.
					if (type == null) { continue; }
					List<object> objsToCheck = new List<object>();
					if (typeof(IDeviceIdentity).IsAssignableFrom(type))
					{
						objsToCheck = devices.Select(x => x.Identity).Where(x => type.IsInstanceOfType(x)).Select(x => (object)x).ToList();
					}
					else if (typeof(IDeviceComponent).IsAssignableFrom(type))
					{
						objsToCheck = devices.SelectMany(x => x.GetComponents<IDeviceComponent>()).Where(x => type.IsInstanceOfType(x)).Select(x => (object)x).ToList();
					}
					else if (type == typeof(Device))
					{
						objsToCheck = devices.Select(x => (object)x).ToList();
					}
					if (!IsCompliant(param, type, objsToCheck)) { return false; }
				}
			}
			return true;
		}

		public void ApplyTemplate(Template template, Room room)
        {
            RoomType roomType = template.RoomTypes.FirstOrDefault(x => x.Name == room.RoomType);
            if (roomType == null) { return; }
            // Devices are added before the device list is read, so the new devices also receive
            // the operation defaults.
            AddDefaultDevices(room, roomType);
            Type[] classTypes = Assembly.GetAssembly(typeof(Project)).GetTypes().Where(x => x.Namespace?.StartsWith(typeof(Project).Namespace) == true).ToArray();
            List<Device> devices = room.GetAllDevices().ToList();
            foreach (Operation op in roomType.Operations)
            {
                foreach (Parameter param in op.Parameters)
                {
                    Type type = classTypes.FirstOrDefault(x => x.Name == param.TypeName);
                    if (type == null) { continue; }
                    List<object> objsToApply = new List<object>();
                    // One argument array is built per parameter and reused for every object; it
                    // holds null when the parameter is none of the four known kinds.
                    object[] paramArray = new object[] { GetParamDefaultValue(param) };
                    if (typeof(IDeviceIdentity).IsAssignableFrom(type))
                    {
                        objsToApply = devices.Select(x => x.Identity).Where(x => type.IsInstanceOfType(x)).Select(x => (object)x).ToList();
                    }
                    else if (typeof(IDeviceComponent).IsAssignableFrom(type))
                    {
                        objsToApply = devices.SelectMany(x => x.GetComponents<IDeviceComponent>()).Where(x => type.IsInstanceOfType(x)).Select(x => (object)x).ToList();
                    }
                    else if (type == typeof(Device))
                    {
                        objsToApply = devices.Select(x => (object)x).ToList();
                    }
                    foreach (object obj in objsToApply)
                    {
                        ApplyMethod(type, param.ParameterName, obj, paramArray);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the default boxed, so reflection can pass it as the single argument of the
        /// invoked method.
        /// </summary>
        private object GetParamDefaultValue(Parameter param)
        {
            if (param is EnumParameter e)
            {
                return e.DefaultValue;
            }
            if (param is IntParameter i)
            {
                return i.DefaultValue;
            }
            if (param is ByteParameter b)
            {
                return b.DefaultValue;
            }
            if (param is UShortParameter us)
            {
                return us.DefaultValue;
            }
            return null;
        }

        private void AddDefaultDevices(Room room, RoomType roomType)
        {
            List<DeviceTypeEnum> devicesToAdd = new List<DeviceTypeEnum>();
            foreach (RequiredDevice requiredDevice in roomType.RequiredDevices)
            {
                // Applying fills up to Quantity, while the compliance check counts only up to
                // Minimum.
                for(int i = 0; i < requiredDevice.Quantity; i++)
                {
                    devicesToAdd.Add(requiredDevice.DeviceType);
                }
            }
            // Only devices beyond those already present are added, so applying twice does not
            // duplicate them.
            devicesToAdd = GetMissingDevices(room, devicesToAdd).ToList();
            AddDeviceList(room, devicesToAdd);
        }

        private IEnumerable<DeviceTypeEnum> GetMissingDevices(Room room, RoomType roomType)
        {
			List<DeviceTypeEnum> devices = new List<DeviceTypeEnum>();
			foreach (RequiredDevice requiredDevice in roomType.RequiredDevices)
			{
				for (int i = 0; i < requiredDevice.Minimum; i++)
				{
					devices.Add(requiredDevice.DeviceType);
				}
			}
			devices = GetMissingDevices(room, devices).ToList();
			return devices;
		}

		/// <summary>
		/// Computes a multiset difference: each device in the room cancels at most one matching
		/// entry. Example: wanted [A, A, B] with room devices [A, C] gives [A, B].
		/// </summary>
		private IEnumerable<DeviceTypeEnum> GetMissingDevices(Room room, IEnumerable<DeviceTypeEnum> devices)
		{
			List<DeviceTypeEnum> devicesToAdd = devices.ToList();
			List<DeviceTypeEnum> devicesInRoom = room.GetAllDevices().Select(x => x.DeviceType).ToList();
			foreach (DeviceTypeEnum deviceType in devicesInRoom)
            {
                if (devicesToAdd.Contains(deviceType))
                {
                    devicesToAdd.Remove(deviceType);
                }
            }
            return devicesToAdd;
		}

		private void AddDeviceList(Room room, IEnumerable<DeviceTypeEnum> devices)
        {
            foreach(DeviceTypeEnum deviceType in devices)
            {
                room.AddDevice(deviceType, false);
            }
        }

        private bool IsCompliant(Parameter param, Type type, IEnumerable<object> objsToCheck)
        {
			// The parameter names a setter, so the matching getter is called with no arguments;
			// "set_Level" becomes "get_Level".
			string getter = param.ParameterName.Replace("set_", "get_");
			// Every matching object must pass; a getter that fails yields null, which the
			// parameter then judges.
			return objsToCheck.All(x => param.IsCompliant(ApplyMethod(type, getter, x)));
		}

        private object ApplyMethod(Type type, string methodName, object obj, object[] paramArray = null)
        {
            try
            {
                // GetMethod returns null for a missing public method, giving null here; any
                // exception from lookup or invocation is caught below and also ends in null.
                return type.GetMethod(methodName)?.Invoke(obj, paramArray);
            }
            catch (Exception)
			{
			}

			return null;
		}
	}
}
