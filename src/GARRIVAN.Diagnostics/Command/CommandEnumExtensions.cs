using System.ComponentModel;
using System.Reflection;

namespace GARRIVAN.Diagnostics.Command
{
    public static class CommandEnumExtensions
    {
        /// <summary>
        /// Returns the type of the command via extenstion.
        /// </summary>
        /// <remarks>CommmandTable is used as a fast lookup to map the command to its assocaited type.</remarks>
        /// <param name="command"></param>
        /// <returns></returns>
        public static Type GetAssociatedCommandType(this CommandEnum command)
        {
            return CommandTable.GetCommandType(command);
        }

        /// <summary>
        /// Returns true if the command is directed towards a device.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool IsDeviceCommand(this CommandEnum command)
        {
            bool result = false;
            if (Enum.IsDefined(command.GetType(), command))
            {
                // Throws if a defined enum field lacks DeviceCommandAttribute. Undefined values
                // return false.
                result = (Attribute.GetCustomAttribute(command.GetType().GetField(command.ToString()), typeof(DeviceCommandAttribute)) as DeviceCommandAttribute).IsDeviceCommand;
            }
            return result;
        }

        /// <summary>
        /// Returns teh description of the command via extension.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static string GetDescription(this CommandEnum command)
        {
            string result = string.Empty;
            if (Enum.IsDefined(command.GetType(), command))
            {
                var description = Attribute.GetCustomAttribute(command.GetType().GetField(command.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute;
                // Falls back to the enum name when no Description is present. Undefined values
                // return an empty string.
                result = description != null ? description.Description : command.ToString();
            }
            return result;
        }

        internal class CommandTable
        {
            /// <summary>
            /// Determines the type of the command.
            ///
            /// If a new comamnd is added, that comamnd needs to be included here.
            /// </summary>
            /// <param name="command"></param>
            /// <returns></returns>
            public static Type GetCommandType(CommandEnum command)
            {
                // A command missing from the table yields null, so callers must check before
                // creating it.
                if (!commandTable.ContainsKey(command))
                    return null;
                return commandTable[command];
            }

            /// <summary>
            /// Every CommandEnum value that can be run must appear here, or it resolves to no type.
            /// </summary>
            private static Dictionary<CommandEnum, Type> commandTable = new Dictionary<CommandEnum, Type>()
            {
                    {CommandEnum.ConnectionStrength, typeof(ConnectionStrengthCommand) },
                    {CommandEnum.HistoricalData, typeof(HistoryDataCommand) },
                    {CommandEnum.Ping, typeof(PingCommand) },
                    {CommandEnum.AllDevices, typeof(AllDevicesCommand) },
                    {CommandEnum.Hops, typeof(HopsCommand) },
                    {CommandEnum.BatteryLevel, typeof(BatteryLevelCommand) },
                    {CommandEnum.LastKnownBatteryLevel, typeof(LastKnownBatteryLevelCommand) },
                    {CommandEnum.TableList, typeof(TableListCommand) },
                    {CommandEnum.DeviceDictionary, typeof(DeviceDictionaryCommand) },
                    {CommandEnum.Save, typeof(SaveCommand) },
                    {CommandEnum.PtPTable, typeof(PtPTableCommand) },
            };
        }
    }

}
