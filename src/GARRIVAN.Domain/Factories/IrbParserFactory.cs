/*
 * Picks the parser for an incoming IRB message. It finds the device in the given room that the
 * message concerns, then chooses a parser class from the function code, the sub-function code and,
 * for some codes, the device's components, interface version or firmware version. A null result
 * means no parser applies: the message is empty, its device isn't in the room, or its codes aren't
 * handled.
 */
using System;
using System.Linq;
using GARRIVAN.Domain.CommissioningProcesses;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.Factories
{
    class IrbParserFactory
    {
        internal IIrbParser CreateIrbParser(IrbMessage message, Room room)
        {
            // A missing room is a caller error, while a missing or empty message is an expected
            // case and only yields null.
            if (room == null) 
                throw new ArgumentNullException("room");

            if (message == null || message.IsNull)
            {
                return null;
            }

            // Simple messages are matched on the destination serial number; the other handled
            // codes below are matched on the source serial number.
            if (message.FunctionCode == IrbFunctionCodeEnum.IrbSimpleMessage)
            {
                Device target = getDevice(room, message.DestinationSerialNo);
                if (target == null) return null;
                return CreateIrbSfcParser(message, target);
            }

            if (message.FunctionCode == IrbFunctionCodeEnum.Load_Ack)
            {
                Device target = getDevice(room, message.SourceSerialNo);
                if (target == null) return null;
                return new ParseLoadAck(target);
            }

            // Function code 0x91 leads to notify handling, which looks at the first payload byte
            // instead of the sub-function code.
            if ((int)message.FunctionCode == 0x91)
            {
                Device target = getDevice(room, message.SourceSerialNo);
                if (target == null) return null;
                return CreateNotifySfcParser(message, target);
            }

            // Shade component messages always get the shade-count parser, whatever their
            // sub-function.
            if (message.FunctionCode == IrbFunctionCodeEnum.COMPONENT_SHADE)
            {
                Device target = getDevice(room, message.SourceSerialNo);
                if (target == null) return null;
                return new ParseShadeCount(target);
            }
            
            return null;
        }
        /// <summary>
        /// Returns the first device whose identity is an IRB identity with a matching serial
        /// number; devices without such an identity are skipped, and null comes back when none
        /// matches.
        /// </summary>
        private Device getDevice(Room room, SerialNumber serial)
        {
            return room.GetAllDevices().FirstOrDefault(d =>
                d.Identity is IIrbDeviceIdentity identity &&
                identity.SerialNumber == serial.ToInt());
        }
        private IIrbParser CreateIrbSfcParser(IrbMessage message, Device target)
        {
            // Most sub-function codes map to a single parser built on the target device; the cases
            // with extra checks are the ones whose payload layout depends on the device.
            switch(message.SubFunctionCode)
            {
                case IrbSFC.AcknowledgePowerData:
                    return new ParseAcknowledgePowerData(target);
                case IrbSFC.AnalogPhotocellParameters:
                    return new ParseAnalogPhotocellParameters(target);
                case IrbSFC.AstroParams:
                    return new ParseAstroParams(target);
                case IrbSFC.BasicParams:
                    return new ParseBasicParams(target);
                case IrbSFC.ButtonDescription:
                    return new ParseButtonDescription(target);
                case IrbSFC.ButtonEvents:
                    return new ParseButtonEvents(target);
                case IrbSFC.ButtonParams:
                    return new ParseButtonParams(target);
                case IrbSFC.ClockParams:
                    return new ParseClockParams(target);
                case IrbSFC.ControllerLoadShed:
                    return new ParseControllerLoadShed(target, false);
                case IrbSFC.ControllerParams:
                    return new ParseControllerParams(target, false);
                case IrbSFC.ControllerSceneFollow:
                    return new ParseControllerSceneFollow(target);
                case IrbSFC.ControllerSceneTable:
                    return new ParseControllerSceneTable(target);
                case IrbSFC.CryptoData:
                    return new ParseCryptoParams(target);
                case IrbSFC.Daylighting400Dimmed:
                    return new ParseDaylighting400Dimmed(target);
                case IrbSFC.Daylighting400Switched:
                    return new ParseDaylighting400Switched(target);
                case IrbSFC.Daylighting500Dimmed:
                    return new ParseDaylighting500Dimmed(target);
                case IrbSFC.Daylighting500Switched:
                    return new ParseDaylighting500Switched(target);
                case IrbSFC.Daylighting600Params:
                    return new ParseDaylighting600Params(target);
                case IrbSFC.DaylightingCircuits:
                    return new ParseDaylightingCircuits(target);
                case IrbSFC.DaylightingEventParams:
                    // Devices that have a Daylighting600 component use the 600 event layout; all
                    // others use the plain one.
                    if (target.HasComponent<Daylighting600>())
                        return new ParseDaylightingEventParams600(target);
                    return new ParseDaylightingEventParams(target);
                case IrbSFC.DaylightingParams:
                    // Interface version 0 or 1 gets the original layout, and version 2 or above
                    // gets V2.
                    if (target.InterfaceVersion < 2)
                    {
                        return new ParseDaylightingParams(target);
                    }
                    else
                    {
                        return new ParseDaylightingParamsV2(target);
                    }
                case IrbSFC.DaylightingZone600Params:
                    return new ParseDaylightingZone600Params(target);
                case IrbSFC.DeviceDescription:
                    return new ParseDeviceDescription(target);
                case IrbSFC.DeviceIrbLogging:
                    return new ParseDeviceIrbLogging(target);
                case IrbSFC.DeviceLocation:
                    return new ParseDeviceLocation(target);
                case IrbSFC.DeviceLogging:
                    return new ParseDeviceLogging(target);
                case IrbSFC.DSTParams:
                    return new ParseDSTParams(target);
                case IrbSFC.EventParams:
                    return new ParseEventParams(target);
                case IrbSFC.EventDescription:
                    return new ParseEventDescription(target);
                case IrbSFC.GroupParams:
                    return new ParseGroupSlot(target);
                case IrbSFC.HolidayParams:
                    // Holiday parameters are handed the device's project rather than the device.
                    return new ParseHolidayParams(target.project);
                case IrbSFC.LmgsScreenDescription:
                    return new ParseLmgsScreenDescription(target);
                case IrbSFC.ButtonSubDescription:
                    return new ParseButtonSubDescription(target);
                case IrbSFC.LmgsButtonParams:
                    return new ParseLmgsButtonParams(target);
                case IrbSFC.LmgsParams:
                    return new ParseLmgsParams(target);
                case IrbSFC.LmgsScreenParams:
                    return new ParseLmgsScreenParams(target);
                case IrbSFC.LmgsEnabledButtons:
                    return new ParseLmgsEnabledButtons(target);
                case IrbSFC.LoadOpMode123Params:
                    return new ParseLoadOpMode123Params(target);
                case IrbSFC.LoadOpMode124Params:
                    return new ParseLoadOpMode124Params(target);
                case IrbSFC.LoadParams:
                    return new ParseLoadParams(target, false);
                case IrbSFC.LoadPriorityArray:
                    return new ParseLoadPriorityArray(target);
                case IrbSFC.LocationParams:
                    return new ParseLocationParams(target);
                case IrbSFC.NetworkBridgeOpenADRParams:
                    return new ParseNetworkBridgeOpenADRParams(target);
                case IrbSFC.NetworkBridgeParams:
                    // Thresholds are checked from the highest down, so the first match wins:
                    // firmware 6.x or above gets V6, 5.2 gets V5, 4.0 gets V4, and anything below
                    // 4.0 gets the base parser.
                    if (target.FirmwareVersion >= new Version(6, 0))
                    {
                        return new ParseNetworkBridgeParamsV6(target);
                    }
                    if (target.FirmwareVersion >= new Version(5, 0))
                    {
                        return new ParseNetworkBridgeParamsV5(target);
                    }
                    if (target.FirmwareVersion >= new Version(4, 0))
                    {
                        return new ParseNetworkBridgeParamsV4(target);
                    }
                    return new ParseNetworkBridgeParams(target);
                case IrbSFC.OccupancyGroups:
                    return new ParseOccupancyGroup(target);
                case IrbSFC.SensorParams:
                    return new ParseSensorParams(target);
                case IrbSFC.ShadeCalibrationParameter:
                    return new ParseShadeCalibrationParameter(target);
                case IrbSFC.ShadeStatistics:
                    return new ParseShadeStatistics(target);
                case IrbSFC.SwitchParams:
                    return new ParseSwitchParams(target);
                case IrbSFC.LoadTableWallSwitchSensor:
                    // LMSW devices get no parser for this table; other devices get the button load
                    // table if they have a Button component and the sensor load table otherwise.
                    if (target.DeviceType == DeviceTypeEnum.LMSW)
                    {
                        return null;
                    }
                    else if (target.HasComponent<Button>())
                    {
                        return new ParseButtonLoadTable(target);
                    }
                    else
                    {
                        return new ParseSensorLoadTable(target);
                    }
                case IrbSFC.LoadTable:
                    // The plain load table always uses the sensor load-table parser, with no
                    // component check.
                    return new ParseSensorLoadTable(target);
                // These sub-functions are recognised but get no parser, the same as unknown codes.
                case IrbSFC.WirelessParams:
                    return null;
                case IrbSFC.GROUP_SWITCHMODE:
                    return null;
                
                default:
                    return null;
            }
        }

        private IIrbParser CreateNotifySfcParser(IrbMessage message, Device target)
        {
            // The length check comes first so that reading the first payload byte can't go out of
            // range on an empty payload.
            if (message.PayloadLength < 1) return null;

            // Only a first byte of 0x05 gets a parser, the LMGS button status one; any other value
            // yields null.
            if (message.Payload[0] == 0x05)
            {
                return new ParseLmgsButtonStatus(target);
            }

            return null;
        }
    }
}
