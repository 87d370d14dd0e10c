/*
 * Keeps the in-memory Device objects for one device row's children in step with the underlying
 * data rows and the room's components. The constructor wraps each existing child row once, and
 * later changes go through AddDevice and RemoveDevice, which update both the list and the rows.
 * Moving an existing device detaches it from its room or old parent without deleting its row, then
 * reparents it. Creating a new device is delegated to the room. GetAllDevices walks the tree
 * recursively through each child's own ChildDevices component.
 */
namespace GARRIVAN.Domain.Components.DeviceComponents
{
    using System.Collections.Generic;
    using System.Linq;
    using DeviceTypes.Enums;
    using Factories;
    using Repository;
    using static Repository.DLMdb;

    /// <summary>
    /// ChildDevices exposes the children of a device
    /// </summary>
    public class ChildDevices : DeviceComponent
    {
        private readonly DeviceRow deviceRow;

        private readonly List<Device> childDevices;

        public IEnumerable<Device> ChildrenDevices => this.childDevices;

        internal ChildDevices(Project project, DeviceRow deviceRow) : base(project)
        {
            this.deviceRow = deviceRow;
            this.childDevices = new List<Device>();
            var childRows = deviceRow.GetDeviceRows();
            foreach (DeviceRow childRow in childRows)
            {

                var device = new Device(project, childRow);
                this.childDevices.Add(device);
            }
        }

        public bool CanAddDevice(DeviceTypeEnum type, int addCount = 1)
        {
            DeviceFactory factory = new DeviceFactory();
            // Capacity is judged against the owning device's room, with this device's row as the
            // prospective parent.
            return factory.CanCreateDevice(this.Device.Room, type, this.deviceRow, addCount);
        }

        /// <summary>
        /// Returns false and changes nothing if the capacity check fails. Otherwise the device's
        /// row is reparented to parent's row, and the device is appended to this instance's list.
        /// </summary>
        public bool AddDevice(Device device, Device parent, Device oldParent) 
        {

            if (!this.CanAddDevice(device.DeviceType))
            {
                return false;
            }

            // Remove the device from its current location.
            if (oldParent == null)
            {
                // A null oldParent means the device sits directly in its room. deleteRow false
                // keeps the row so it can be reparented below.
                device.Room.RemoveDevice(device, deleteRow: false);
            }
            else
            {
                oldParent.GetComponents<ChildDevices>().First().RemoveDevice(device, deleteRow: false);
            }

            device.deviceRow.DeviceRowParent = parent.deviceRow;
            device.deviceRow.RoomRow = parent.Room.roomRow;

            this.childDevices.Add(device);

            // All descendants of the moved device get the new room.
            if (device.GetComponents<ChildDevices>().Any())
            {
                // GetAllDevices reaches every depth, so grandchildren and deeper descendants also
                // move to the new room.
                foreach (var subDevice in device.GetComponents<ChildDevices>().First().GetAllDevices())
                {
                    subDevice.deviceRow.RoomRow = parent.Room.roomRow;
                }
            }

            parent.Room.RefreshComponents();

            return true;
        }

        public Device AddDevice(Room room, DeviceTypeEnum deviceType, bool forceCreate = false)
        {
            // Firmware and hardware versions default to 1.0 when not given.
            return this.AddDevice(room, deviceType, new System.Version(1, 0), forceCreate);
        }
        public Device AddDevice(Room room, DeviceTypeEnum deviceType, System.Version firmwareVersion, bool forceCreate = false)
        {

            return this.AddDevice(room, deviceType, firmwareVersion, new System.Version(1, 0), forceCreate);
        }
        public Device AddDevice(Room room, DeviceTypeEnum deviceType, System.Version firmwareVersion, System.Version hardwareVersion, bool forceCreate)
        {

            var newDevice = room.AddDevice(deviceType, firmwareVersion, hardwareVersion, this.deviceRow, forceCreate);
            this.childDevices.Add(newDevice);
            return newDevice;
        }

        public void RemoveDevice(Device device, bool deleteRow = true)
        {
            // The room is read before the optional delete, so that room's components can still be
            // refreshed afterwards.
            var room = device.Room;
            this.childDevices.Remove(device);

            if (deleteRow)
            {
                device.Delete();
            }

            room.RefreshComponents();

            // AcceptChanges commits pending edits and deletions across the whole DataSet, not only
            // this device's rows.
            if (this.deviceRow.Table.DataSet is DLMdb DB)
            {
                DB.AcceptChanges();
            }
        }

        public IEnumerable<Device> GetAllDevices()
        {
            // The walk is pre-order, so each child comes before its own descendants: children A
            // (with child A1) and B give A, A1, B.
            var list = new List<Device>();
            foreach (var d in this.childDevices)
            {
                list.Add(d);
                var child = d.GetComponents<ChildDevices>().FirstOrDefault();
                if (child != null)
                {
                    list.AddRange(child.GetAllDevices());
                }
            }

            return list;
        }




    }
}
