using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System;
using System.Collections.Generic;
using System.Linq;


namespace GARRIVAN.Domain.CommissioningProcesses
{
	/// <summary>Read a button's load table to control which output(s) may be controlled by a button</summary>
	public class ReadButtonLoadTable : ICommissioningProcess
	{
		readonly Device device;
		/// <summary>
		/// The button is looked up again on every access, so it follows any change to the device's
		/// button list. It throws if the button with this input id has been removed.
		/// </summary>
		Button button => device.GetComponents<Button>().First(b => b.InputId == buttonInputId);
		readonly IIrbConnection connection;
		readonly byte buttonInputId;
		readonly uint source;

		/// <param name="device">Device that contains button(s) to read</param>
		/// <param name="button">Button to read load parameters from</param>
		/// <param name="connection">Connection to use for sending across network</param>
		public ReadButtonLoadTable(Device device, Button button, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
		{
			this.device = device ?? throw new ArgumentNullException(nameof(device));
			this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
			if (button == null)
				throw new ArgumentNullException(nameof(button));
			buttonInputId = button.InputId;
			source = sourceSerialNumber;
		}

		public async System.Threading.Tasks.Task<bool> Execute(IProgress<string> progress, System.Threading.CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				progress?.Report(ProgressMessage.Canceled);
				throw new System.Threading.Tasks.TaskCanceledException();
			}

			// This process always reads profile 1; use ReadButtonLoadTableV4 to read other
			// profiles.
			const byte profileID = 1; // local buttons are now combined table only, so always read from profile 1
			IrbMessageBuilder builder = new IrbMessageBuilder(source,
				((Components.DeviceComponents.IIrbDeviceIdentity)device.Identity).SerialNumber,
				IrbFunctionCodeEnum.GetParamsOrData, IrbSFC.ReadButtonLoadTableEntry);

			// The device counts inputs and profiles from zero while the model counts them from
			// one. For example, input 3 in profile 1 is sent as 2, 0.
			builder.Payload.Add((byte)(button.InputId - 1));
			builder.Payload.Add((byte)(profileID - 1));

			progress?.Report(ProgressMessage.Reading(IrbSFC.ReadButtonLoadTableEntry, device, button.Description));
			IrbMessage response = await connection.SendRequest(builder.ToMessage(), token);
			// 11 bytes means Payload[1..10]; the parser also reads 8 load bytes starting at offset
			// 3.
			if (response == IrbMessage.NullMessage || response.PayloadLength < 11) // zero index + profile + 8 load table bytes
			{
				return false;
			}

			// The reply echoes the zero-based input index at offset 1. A reply for another input
			// is rejected rather than applied to the wrong button.
			if (response.Payload[1] + 1 != button.InputId)
			{
				// Ignore response, must be for a different button
				return false;
			}

			return new ParseButtonLoadTable(device).Parse(response, progress);
		}

		public override string ToString()
		{
			return $"Read {button.Description} Load Table";
		}
	}

	/// <summary>Parse a button's load table which controls which outputs may be controlled by that button</summary>
	public class ParseButtonLoadTable : IIrbParser
	{
		readonly Device device;
		/// <summary>
		/// Profile ids run from 1 to 16; a larger id returns false before any button state is
		/// changed.
		/// </summary>
		private byte MaxProfileId = 16;

		/// <exception cref="ArgumentNullException">device is null</exception>
		public ParseButtonLoadTable(Device device)
		{
			this.device = device ?? throw new ArgumentNullException(nameof(device));
		}

		/// <summary>Parse load bytes from the received message</summary>
		/// <param name="message">IRB Message received</param>
		/// <param name="progress">Progress updates</param>
		/// <returns>True if the load table was parsed, false otherwise</returns>
		public bool Parse(IrbMessage message, IProgress<string> progress)
		{
			// The check here repeats the 11-byte minimum from the read step, because this parser
			// can also be called on its own.
			if (message == IrbMessage.NullMessage || message.PayloadLength < 11)
				return false;

			// Get button
			Button button = device.GetComponents<Button>().First(b => b.InputId == message.Payload[1] + 1);

			// Load Params
			byte profileId = (byte)(message.Payload[2] + 1);
			if (profileId > MaxProfileId) return false;

			// The button type is checked in the profile the message is for, so a group button is
			// parsed as a group only in the profiles where it is one.
			if (button.GetButtonType(profileId) == ButtonTypeEnum.GroupButton)
			{
				// For group buttons the load bytes hold a 2-byte group id at offset 3 instead of a
				// bitmap.
				ushort groupID = IrbArray.BytesToUShort(message, 3);
				button.SetGroup(profileId, groupID);
			}
			else if (message.PayloadLength >= 12)
			{
				// DL6000 buttons have a different byte count for load table entries
				// because they have three load type bytes which must be supplied when sending back the CPT

				// Set button type for DL6000 button
				button.ProcessButtonTypeInput(message.Payload[11], profileId);

				// A scene cycle table is only 2 bytes wide, while an ordinary load table is 8
				// bytes.
				if (message.Payload[11] == (byte)ButtonTypeEnum.SceneCycle)
				{
					// Set SceneCycle Table entry flag, which are also actually associated with
					// output or local group 1 when set to Scene Cycle Mode, not profile 1
					button.EvaluateSceneCycleTable(IrbArray.ToBitArray(message, 3, 2), profileId);
				}
				else
				{
					// Evaluate load table as normal
					button.EvaluateLoadTable(IrbArray.ToBitArray(message, 3, 8), profileId);
				}
			}
			else
			{
				// Evaluate load table as normal
				button.EvaluateLoadTable(IrbArray.ToBitArray(message, 3, 8), profileId);
			}

			return true;
		}
	}

	/// <summary>Send a button's load settings</summary>
	public class SendButtonLoadTable : ICommissioningProcess
	{
		readonly Device device;
		readonly IIrbConnection connection;
		readonly Components.DeviceComponents.Button button;
		readonly byte profileID;
		readonly uint source;

		/// <param name="device">Device with button to send config to</param>
		/// <param name="button">Button on device to send settings to</param>
		/// <param name="connection">IRB connection to use for sending</param>
		/// <exception cref="System.ArgumentNullException">device is null</exception>
		/// <exception cref="System.ArgumentNullException">connection is null</exception>
		/// <exception cref="System.ArgumentNullException">button is null</exception>
		public SendButtonLoadTable(Device device,
			Components.DeviceComponents.Button button,
			byte profileID,
			IIrbConnection connection,
			uint sourceSerialNumber = 0xFFFF1111)
		{
			this.device = device ?? throw new ArgumentNullException(nameof(device));
			this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
			this.button = button ?? throw new ArgumentNullException(nameof(button));
			this.profileID = profileID;
			source = sourceSerialNumber;
		}

		public async System.Threading.Tasks.Task<bool> Execute(IProgress<string> progress, System.Threading.CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				progress?.Report(ProgressMessage.Canceled);
				throw new System.Threading.Tasks.TaskCanceledException();
			}

			// The body layout depends on the button type in this profile, and is always 8 bytes
			// after the input and profile bytes.
			ButtonTypeEnum type = button.GetButtonType(profileID);
			IrbMessageBuilder builder = new IrbMessageBuilder(source,
				((Components.DeviceComponents.IIrbDeviceIdentity)device.Identity).SerialNumber,
				IrbFunctionCodeEnum.LoadSpecificParams, IrbSFC.WriteButtonLoadTableEntry);

			// Load Params
			builder.Payload.Add((byte)(button.InputId - 1));
			builder.Payload.Add((byte)(profileID - 1));

			if (type == ButtonTypeEnum.GroupButton)
			{
				// Local Group
				if (button.GetGroup(profileID) != null)
				{
					// The group id goes out high byte first, the same order the parser uses when
					// it reads it with BytesToUShort at offset 3.
					byte high = (byte)((button.GetGroup(profileID).Id >> 8) & 0xff);
					byte low = (byte)(button.GetGroup(profileID).Id & 0xff);

					builder.Payload.Add(high);
					builder.Payload.Add(low);
				}
				else
				{
					builder.Payload.Add(0x00);
					builder.Payload.Add(0x00);
				}

				// Reserved
				for (int i = 0; i < 6; i++)
				{
					builder.Payload.Add(0x00);
				}
			}
			else if (type == ButtonTypeEnum.Load || type == ButtonTypeEnum.MomentaryRamp)
			{
				// Load and Ramp Load Table
				builder.Payload.AddRange(button.GetLoadTable(profileID).ToArray(8));
			}
			else
			{
				// If button is scene, SceneCycle, or Virtual, it does not have its own load table settings, send zeroes
				builder.Payload.AddRange(Enumerable.Repeat((byte)0, 8).ToArray());
			}

			progress?.Report(ProgressMessage.Sending(IrbSFC.WriteButtonLoadTableEntry, device, button.Description));

			if (!await connection.SendWaitForAck(builder.ToMessage(), token))
			{
				Logging.Logger.Log(Logging.LogType.Error,
					   ProgressMessage.FailedSending(IrbSFC.WriteButtonLoadTableEntry, device));
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			return $"Send {button.Description} Load Table";
		}
	}

	/// <summary>
	/// Reads one profile's entry and requires a 12-byte reply, so the type byte at offset 11 that
	/// the parser reads is always there.
	/// </summary>
	public class ReadButtonLoadTableV4 : ICommissioningProcess
	{
		readonly Device device;
		Button button => device.GetComponents<Button>().First(b => b.InputId == buttonInputId);
		readonly IIrbConnection connection;
		readonly byte buttonInputId;
		byte profileID;
		readonly uint source;

		/// <param name="device">Device that contains button(s) to read</param>
		/// <param name="button">Button to read load parameters from</param>
		/// <param name="profileID">Profile number to read load parameters from</param>
		/// <param name="connection">Connection to use for sending across network</param>
		public ReadButtonLoadTableV4(Device device, Button button, byte profileID, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
		{
			this.device = device ?? throw new ArgumentNullException(nameof(device));
			this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
			this.profileID = profileID;
			if (button == null)
				throw new ArgumentNullException(nameof(button));
			buttonInputId = button.InputId;
			source = sourceSerialNumber;
		}

		public async System.Threading.Tasks.Task<bool> Execute(IProgress<string> progress, System.Threading.CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				progress?.Report(ProgressMessage.Canceled);
				throw new System.Threading.Tasks.TaskCanceledException();
			}

			IrbMessageBuilder builder = new IrbMessageBuilder(source,
				((Components.DeviceComponents.IIrbDeviceIdentity)device.Identity).SerialNumber,
				IrbFunctionCodeEnum.GetParamsOrData, IrbSFC.ReadButtonLoadTableEntry);

			builder.Payload.Add((byte)(button.InputId - 1));
			builder.Payload.Add((byte)(profileID - 1));

			progress?.Report(ProgressMessage.Reading(IrbSFC.ReadButtonLoadTableEntry, device, button.Description));
			IrbMessage response = await connection.SendRequest(builder.ToMessage(), token);
			// 12 bytes allows for Payload[11], the button type byte that the parser needs in order
			// to tell scene cycle tables apart.
			if (response == IrbMessage.NullMessage || response.PayloadLength < 12) // zero index + profile + 8 load table bytes
			{
				progress?.Report(ProgressMessage.FailedReading(IrbSFC.ReadButtonLoadTableEntry, device, button.Description));
				return false;
			}

			if (response.Payload[1] + 1 != button.InputId)
			{
				// Ignore response, must be for a different button
				progress?.Report(ProgressMessage.FailedReading(IrbSFC.ReadButtonLoadTableEntry, device, button.Description));
				return false;
			}

			return new ParseButtonLoadTable(device).Parse(response, progress);
		}

		public override string ToString()
		{
			string profile = profileID == 1 ? "" : $" (Profile {profileID})";
			return $"Read {button.Description} Load Table" + profile;
		}
	}

	/// <summary>Send a button's load settings</summary>
	public class SendButtonLoadTableV4 : ICommissioningProcess
	{
		readonly Device device;
		readonly IIrbConnection connection;
		readonly Components.DeviceComponents.Button button;
		readonly byte profileID;
		readonly uint source;
		readonly List<Components.RoomComponents.Profile> profiles = new List<Components.RoomComponents.Profile>();

		/// <param name="device">Device with button to send config to</param>
		/// <param name="button">Button on device to send settings to</param>
		/// <param name="profileID">Profile number to send the load table to</param>
		/// <param name="connection">IRB connection to use for sending</param>
		/// <exception cref="System.ArgumentNullException">device is null</exception>
		/// <exception cref="System.ArgumentNullException">connection is null</exception>
		/// <exception cref="System.ArgumentNullException">button is null</exception>
		public SendButtonLoadTableV4(Device device,
			Components.DeviceComponents.Button button,
			byte profileID,
			IIrbConnection connection,
			uint sourceSerialNumber = 0xFFFF1111)
		{
			this.device = device ?? throw new ArgumentNullException(nameof(device));
			this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
			this.button = button ?? throw new ArgumentNullException(nameof(button));
			this.profileID = profileID; 
			// Profiles are captured when the process is built, so profiles added to the room later
			// are not seen by Execute.
			profiles = device.Room.GetComponents<Components.RoomComponents.Profile>().ToList(); 
			source = sourceSerialNumber;
		}

		public async System.Threading.Tasks.Task<bool> Execute(IProgress<string> progress, System.Threading.CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				progress?.Report(ProgressMessage.Canceled);
				throw new System.Threading.Tasks.TaskCanceledException();

			}

			ButtonTypeEnum type = button.GetButtonType(profileID);
			IrbMessageBuilder builder = new IrbMessageBuilder(source,
				((Components.DeviceComponents.IIrbDeviceIdentity)device.Identity).SerialNumber,
				IrbFunctionCodeEnum.LoadSpecificParams, IrbSFC.WriteButtonLoadTableEntry);

			// Load Params
			builder.Payload.Add((byte)(button.InputId - 1));
			builder.Payload.Add((byte)(profileID - 1));

			if (type == ButtonTypeEnum.GroupButton)
			{
				// First throws if the room has no profile with this id. The profile found is not
				// used after that.
				var profile = profiles.Where(x => x.Id == profileID).First();

				// Local Group
				if (button.GetGroup(profileID) != null)
				{
					byte high = (byte)((button.GetGroup(profileID).Id >> 8) & 0xff);
					byte low = (byte)(button.GetGroup(profileID).Id & 0xff);

					builder.Payload.Add(high);
					builder.Payload.Add(low);
				}
				else
				{
					builder.Payload.Add(0x00);
					builder.Payload.Add(0x00);
				}

				// Reserved
				for (int i = 0; i < 6; i++)
				{
					builder.Payload.Add(0x00);
				}
			}
			else if (type == ButtonTypeEnum.Load || type == ButtonTypeEnum.MomentaryRamp || type == ButtonTypeEnum.Virtual)
			{
				// Load and Ramp Load Table
				builder.Payload.AddRange(button.GetLoadTable(profileID).ToArray(8));
			}
			else if (type == ButtonTypeEnum.SceneCycle)
			{
				// On firmware below 6.33 the table bytes are left out while the destination byte
				// is still added, so the message carries 8 fewer bytes.
				if (device.FirmwareVersion >= new Version(6, 33))
				{
					// Scene Cycle Table
					builder.Payload.AddRange(button.GetSceneCycleTable(profileID).ToArray(2));
					builder.Payload.AddRange(Enumerable.Repeat((byte)0, 6).ToArray());
				}
				else
				{
					progress?.Report("Warning: Scene Cycle table not sent. Please update firmware to use this feature.");
				}
			}
			else
			{
				// If button is scene, it does not have its own load table settings, send zeroes
				builder.Payload.AddRange(Enumerable.Repeat((byte)0, 8).ToArray());
			}

			// Destination
			byte destination = 0;

			// One destination byte follows the 8 table bytes: the scene id for scene buttons,
			// fixed codes for scene cycle and ramp buttons, and a rocker or plain code for
			// everything else.
			switch (type)
			{
				case ButtonTypeEnum.Scene:
					destination = button.GetSceneID(profileID);
					break;
				case ButtonTypeEnum.SceneCycle:
					destination = 0xF0;
					break;
				case ButtonTypeEnum.MomentaryRamp:
					destination = 0x64;
					break;
				case ButtonTypeEnum.Virtual:
				case ButtonTypeEnum.GroupButton:
				case ButtonTypeEnum.Load:
				default:
					if (button.IsRocker)
					{
						destination = 0xEF;
					}
					else
					{
						destination = 0xFF;
					}
					break;
			}

			builder.Payload.Add(destination);

			progress?.Report(ProgressMessage.Sending(IrbSFC.WriteButtonLoadTableEntry, device, button.Description));

			if (!await connection.SendWaitForAck(builder.ToMessage(), token))
			{
				progress?.Report(ProgressMessage.FailedSending(IrbSFC.WriteButtonLoadTableEntry, device, button.Description));
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			string profile = profileID == 1 ? "" : $" (Profile {profileID})";
			return $"Send {button.Description} Load Table" + profile;
		}
	}

	/// <summary> Read a button's load parameters </summary>
	public class ReadButtonParams : ICommissioningProcess
	{
		readonly Device device;
		Components.DeviceComponents.Button button => device.GetComponents<Components.DeviceComponents.Button>().First(b => b.InputId == buttonInputId);
		readonly IIrbConnection connection;
		readonly byte buttonInputId;
		public const int DefaultRampRateImmediate = 0b00010001;
		readonly uint source;

		/// <param name="device">Device that contains button(s) to read</param>
		/// <param name="button">Button to read load parameters from</param>
		/// <param name="connection">Connection to use for sending across network</param>
		/// <param name="sourceSerialNumber">Serial number to send as the source when using this process</param>
		public ReadButtonParams(Device device, Components.DeviceComponents.Button button, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
		{
			this.device = device ?? throw new ArgumentNullException(nameof(device));
			this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
			if (button == null)
				throw new ArgumentNullException(nameof(button));
			buttonInputId = button.InputId;
			source = sourceSerialNumber;
		}

		public async System.Threading.Tasks.Task<bool> Execute(IProgress<string> progress, System.Threading.CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				progress?.Report(ProgressMessage.Canceled);
				throw new System.Threading.Tasks.TaskCanceledException();
			}

			IrbMessageBuilder builder = new IrbMessageBuilder(source,
				((Components.DeviceComponents.IIrbDeviceIdentity)device.Identity).SerialNumber,
				IrbFunctionCodeEnum.GetParamsOrData, IrbSFC.ReadButtonLoadTableParam);

			builder.Payload.Add((byte)(button.InputId - 1));

			progress?.Report(ProgressMessage.Reading(IrbSFC.ReadButtonLoadTableParam, device, button.Description));
			IrbMessage response = await connection.SendRequest(builder.ToMessage(), token);
			// 15 bytes is the minimum reply length that ParseButtonParams is given here.
			if (response == IrbMessage.NullMessage || response.PayloadLength < 15) // message payload + zero index byte
			{
				return false;
			}

			if (response.Payload[1] + 1 != button.InputId)
			{
				// Ignore response, must be for a different button
				return false;
			}

			return new ParseButtonParams(device).Parse(response, progress);
		}

		public override string ToString()
		{
			return $"Read Button Params {button.Description}";
		}
	}
}
