using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System;
using System.Linq;

namespace GARRIVAN.Domain.CommissioningProcesses
{
	/// <summary>Read button event parameters from a device</summary>
	public class ParseButtonEvents : IIrbParser
	{
		readonly Device device;
		readonly IBridge bridge;

		/// <param name="device">The device who's button event parameters were read</param>
		/// <exception cref="System.ArgumentNullException">device is null</exception>
		/// <exception cref="System.ArgumentException">device is not a group device</exception>
		public ParseButtonEvents(Device device)
		{
			this.device = device ?? throw new ArgumentNullException(nameof(device));
			bridge = device.GetComponents<IBridge>().FirstOrDefault();
			if (bridge == null)
				throw new ArgumentException("Cannot read button event params: device is not a group device");
		}

		/// <summary>
		/// Returns false when the message cannot hold a button event, and true when a slot was
		/// rewritten or cleared, so a false result leaves the bridge's slot untouched.
		/// </summary>
		public bool Parse(IrbMessage message, IProgress<string> progress)
		{
			if (message == IrbMessage.NullMessage)
				return false;

			// Payload[7] is the last byte indexed by a fixed index here, so 8 bytes is the
			// minimum; the group or scene read at offset 8 also touches the byte after it.
			if (message.PayloadLength < 8) return false;

			// A zero days byte means the device has no event in this slot, so the message is
			// skipped without clearing the local slot.
			if (message.Payload[6] == 0)
				return false;

			// get button event params from message
			byte slotIndex = message.Payload[1];
			byte input = message.Payload[2];
			byte days = message.Payload[6];
			// The group or scene number (offset 8, after the priority byte); it serves only as the
			// empty-slot test below.
			ushort groupNumber = IrbArray.BytesToUShort(message, 8);

			// remove empty button events
			if (input == 0 || input > ButtonEvent.MaxDeviceInput || days == 0 || groupNumber == 0 || groupNumber == ushort.MaxValue)
			{
				// Empty slots are removed locally so the bridge ends up matching what the device
				// reports.
				bridge.DeleteButtonEvent(slotIndex);
				return true;
			}

			// Deleting first makes sure AddButtonEventAt creates a new event at this slot index
			// instead of keeping stale fields.
			bridge.DeleteButtonEvent(slotIndex);
			var buttonEvent = bridge.AddButtonEventAt(slotIndex);

			// Input must be set before ButtonDevice is read, because ButtonDevice is checked right
			// after it. First throws if the device has no button with the reported input id.
			buttonEvent.Input = message.Payload[2];
			if (buttonEvent.ButtonDevice != null)
				buttonEvent.Button = buttonEvent.ButtonDevice.GetComponents<Button>()
					.First(b => b.InputId == message.Payload[3]);

			buttonEvent.OnActionLevel = message.Payload[4];
			buttonEvent.OffActionLevel = message.Payload[5];
			buttonEvent.ActiveDays = message.Payload[6];
			buttonEvent.Priority = (PriorityLevelEnum)message.Payload[7];

			ushort groupOrSceneID = IrbArray.BytesToUShort(message, 8);
			// IsSceneOutput is only tested after Input is set, since the input decides whether the
			// target id is a scene or a group. First throws if the room's active profile has no
			// scene with this id.
			if (buttonEvent.IsSceneOutput)
			{
				var room = buttonEvent.Bridge.Device.Room;
				buttonEvent.Scene = room.GetActiveProfile().Scenes.First(s => s.Id == groupOrSceneID);
			}
			else
			{
				// The group is added to the project, so a group number from the device that the
				// project does not know yet is created instead of rejected.
				buttonEvent.Group = device.project.AddNetworkGroup(groupOrSceneID);
			}

			return true;
		}
	}

	/// <summary>Send the current device's button events</summary>
	public class SendButtonEvents : ICommissioningProcess
	{
		readonly Device device;
		readonly IBridge bridge;
		readonly IIrbConnection connection;
		readonly uint source;

		/// <exception cref="System.ArgumentNullException">device or connection is null</exception>
		/// <exception cref="System.ArgumentException">device is not a Bridge</exception>
		public SendButtonEvents(Device device, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
		{
			this.device = device ?? throw new ArgumentNullException();
			bridge = device.GetComponents<IBridge>().FirstOrDefault();
			this.connection = connection ?? throw new ArgumentNullException();

			if (bridge == null)
				throw new ArgumentException("Cannot send button event params: device is not a group device");

			source = sourceSerialNumber;
		}

		/// <summary>
		/// Writes every slot from 0 to MaxButtonEventCount - 1, so slots with no active event are
		/// cleared on the device too. Stops and returns false at the first slot that is not
		/// acknowledged.
		/// </summary>
		public async System.Threading.Tasks.Task<bool> Execute(IProgress<string> progress, System.Threading.CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				progress?.Report(ProgressMessage.Canceled);
				throw new System.Threading.Tasks.TaskCanceledException();
			}
			// On older firmware nothing is sent and the method still returns true, so the overall
			// commissioning run goes on with only a warning.
			if (device.FirmwareVersion < Bridge.MinimumNetworkGroupsFirmware)
			{
				progress?.Report("Warning: Button Event Params not sent. Please update firmware to use this feature.");
				return true;
			}

			// The counter is a byte, so this loop only ends if MaxButtonEventCount is 255 or less.
			for (byte i = 0; i < bridge.MaxButtonEventCount; i++)
			{
				if (token.IsCancellationRequested)
				{
					progress?.Report(ProgressMessage.Canceled);
					throw new System.Threading.Tasks.TaskCanceledException();
				}

				ButtonEvent buttonEvent = bridge.GetButtonEvent(i);
				if (buttonEvent != null && buttonEvent.IsActive) {
					if (!await SendButtonEvent(buttonEvent, progress, token)) return false;
				}
				else
				{
					// if null or unused, still send to device in case it had stored
					// events but we are removing them in the CPT
					if (!await SendEmptyButtonEvent(i, progress, token))
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Writes a placeholder record: input, button and actions are 0xff, and group and scene are
		/// both zero. The parser above treats a record like this as an empty slot.
		/// </summary>
		async System.Threading.Tasks.Task<bool> SendEmptyButtonEvent(byte slotIndex, IProgress<string> progress, System.Threading.CancellationToken token)
		{
			progress?.Report(ProgressMessage.Sending(IrbSFC.WriteButtonEventParamItem, device, $"(Slot {slotIndex})"));
			IrbMessageBuilder builder = new IrbMessageBuilder(source, ((Components.DeviceComponents.IIrbDeviceIdentity)device.Identity).SerialNumber,
				IrbFunctionCodeEnum.LoadSpecificParams, IrbSFC.WriteButtonEventParamItem);

			// slot
			builder.Payload.Add(slotIndex);

			// input (NULL input)
			builder.Payload.Add(0xff);

			// button id (NULL button id)
			builder.Payload.Add(0xff);

			// on/off action
			builder.Payload.Add(0xff);
			builder.Payload.Add(0xff);

			// days of week
			builder.Payload.Add(0b00111110);

			// priority
			builder.Payload.Add(0x08);

			// group / scene (Groups can never be 0, so both 0 means NULL settings)
			builder.Payload.Add(0x00);
			builder.Payload.Add(0x00);

			return await connection.SendWaitForAck(builder.ToMessage(), token);
		}

		/// <summary>
		/// The payload layout must match what ParseButtonEvents reads: slot, input, button id, on,
		/// off, days, priority, then 2 bytes of group or scene id. Button must not be null.
		/// </summary>
		public async System.Threading.Tasks.Task<bool> SendButtonEvent(ButtonEvent buttonEvent, IProgress<string> progress, System.Threading.CancellationToken token)
		{
			progress?.Report(ProgressMessage.Sending(IrbSFC.WriteButtonEventParamItem, device, $"(Slot {buttonEvent.Slot})"));
			IrbMessageBuilder builder = new IrbMessageBuilder(source, ((Components.DeviceComponents.IIrbDeviceIdentity)device.Identity).SerialNumber,
				IrbFunctionCodeEnum.LoadSpecificParams, IrbSFC.WriteButtonEventParamItem);

			// slot
			builder.Payload.Add(buttonEvent.Slot);

			// input
			builder.Payload.Add(buttonEvent.Input);

			// button id
			builder.Payload.Add(buttonEvent.Button.InputId);

			// on/off action
			if (buttonEvent.OnAction == EventActionEnum.DoNothing)
				builder.Payload.Add(buttonEvent.OnActionLevel);
			else builder.Payload.Add((byte)buttonEvent.OnAction);

			// When an action is set, its enum value takes the place of a level; otherwise the raw
			// level byte is sent.
			if (buttonEvent.OffAction == EventActionEnum.DoNothing)
				builder.Payload.Add(buttonEvent.OffActionLevel);
			else builder.Payload.Add((byte)buttonEvent.OffAction);

			// days of week
			builder.Payload.Add(buttonEvent.ActiveDays);

			// priority
			builder.Payload.Add((byte)buttonEvent.Priority);

			// group / scene
			builder.Payload.AddRange(GroupOrSceneId(buttonEvent));

			return await connection.SendWaitForAck(builder.ToMessage(), token);
		}

		System.Collections.Generic.IEnumerable<byte> GroupOrSceneId(ButtonEvent buttonEvent)
		{
			if (!buttonEvent.IsActive)
			{
				// Zero is a value that never belongs to a real group, so it marks the slot as
				// having no target.
				return IrbArray.ToBytes((short)0);
			}
			else if (buttonEvent.IsSceneOutput)
			{
				return IrbArray.ToBytes((ushort)buttonEvent.Scene.Id);
			}
			else
			{
				return IrbArray.ToBytes(buttonEvent.Group.Id);
			}
		}
	}
}
