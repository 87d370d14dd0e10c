/*
 * Defines the typed row for the Wireless table and adds computed values on top of the generated
 * column accessors. BatteryPercent clamps the stored Battery reading between two fixed limits and
 * scales it to 0–100. DiscoveredHost builds a .local host name from DiscoveredOnLMBR. UUID
 * combines the project's SiteId with the value StingExtensions.ConvertIPv6ToMAC returns for
 * IPv6Address. Several nullable columns read back a fixed value instead of throwing when null: -1
 * for NetworkKey, null for DiscoveredOnLMBR, 0 for Battery and ConfigButtonLockMode, and 8 for
 * TransmitPower.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Domain.Repository;

partial class DLMdb
{
    public class WirelessRow : DataRow
    {
        #region Private Constants
        /// <summary>
        /// Battery readings at or above this limit report 100 percent; anything higher is clamped
        /// down to it first.
        /// </summary>
        private const double MAX_BATTERY = 3.0;
        /// <summary>
        /// Readings at or below this limit report 0 percent, and that includes the 0 Battery
        /// returns for a null column.
        /// </summary>
        private const double MIN_BATTERY = 2.2;
        #endregion

        #region Private Member(s)
        /// <summary>
        /// Held only on the row object and not in any column, so saving, loading, copying and
        /// change tracking of the data set leave it out.
        /// </summary>
        private double _runTime = 0;
        private WirelessDataTable tableWireless;
        #endregion

        #region Public Properties
        public double RunTime { get { return _runTime; } set { _runTime = value; } }

        #endregion

        #region Public Methods
        /// <summary>
        /// Example: Battery 2.6 gives (2.6 - 2.2) * 100 / 0.8 = 50. A reading of 3.3 is clamped to
        /// 3.0 and gives 100. A null Battery reads as 0, is clamped to 2.2 and gives 0.
        /// </summary>
        public int BatteryPercent
        {
            get
            {
                double battery = this.Battery;
                if (battery < MIN_BATTERY)
                    battery = MIN_BATTERY;
                else if (battery > MAX_BATTERY)
                    battery = MAX_BATTERY;

                // Math.Round defaults to round-half-to-even, so an exact .5 goes to the even
                // integer; the clamp above keeps the result between 0 and 100 for any finite
                // reading.
                return (int)Math.Round((battery - MIN_BATTERY) * 100 / (MAX_BATTERY - MIN_BATTERY));
            }
        }
        #endregion
        #region Save Methods

        /// <summary>
        /// Deletes the row through the owning data set.
        /// </summary>
        public void SafeDelete() => ((DLMdb)Table.DataSet).SafeDelete(this);

        /// <summary>
        /// A name of four characters or fewer gets the "lmbr-" prefix; longer names are used as the
        /// host name as given. DiscoveredOnLMBR returns null when the column is null, and the host
        /// is then null too.
        /// </summary>
        public string DiscoveredHost
        {
            get
            {
                if (DiscoveredOnLMBR == null)
                    return null;
                // Example: "A1B2" yields "lmbr-A1B2.local" and "gateway01" yields
                // "gateway01.local".
                if (DiscoveredOnLMBR.Length <= 4)
                    return $"lmbr-{DiscoveredOnLMBR}.local";
                else
                    return $"{DiscoveredOnLMBR}.local";
            }
        }

        public string UUID
        {
            get
            {
                // Recomputed on every read with nothing cached. A row outside a DLMdb makes the as
                // cast yield null and throws here, and a null IPv6Address column throws inside
                // that getter.
                return GARRIVAN.Security.Guid.NewDeviceUUID((Table.DataSet as DLMdb).GetProject().SiteId, StingExtensions.ConvertIPv6ToMAC(IPv6Address));
            }
        }
        #endregion

        #region Columns
        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal WirelessRow(DataRowBuilder rb) : base(rb)
        {
            // Same table caching as in GroupButtonRow; every column accessor and null check below
            // depends on this field being set.
            tableWireless = (WirelessDataTable)Table;
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public int DeviceKey
        {
            // Plain unboxing cast, so a DBNull DeviceKey throws InvalidCastException, unlike the
            // guarded columns further down.
            get { return (int)this[tableWireless.DeviceKeyColumn]; }
            set { this[tableWireless.DeviceKeyColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public int NetworkKey
        {
            get
            {
                // A null column reads as -1, so a caller cannot tell it apart from a stored -1
                // without calling IsNetworkKeyNull.
                if (IsNetworkKeyNull())
                    return -1;
                return (int)this[tableWireless.NetworkKeyColumn];
            }
            set { this[tableWireless.NetworkKeyColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public string IPv6Address
        {
            // No null check here: a null address throws, and UUID throws along with it because it
            // reads this property.
            get { return (string)this[tableWireless.IPv6AddressColumn]; }
            set { this[tableWireless.IPv6AddressColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public int RSSI
        {
            get { return (int)this[tableWireless.RSSIColumn]; }
            set { this[tableWireless.RSSIColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public string DiscoveredOnLMBR
        {
            get
            {
                if (IsDiscoveredOnLMBRNull())
                    return null;
                return (string)this[tableWireless.DiscoveredOnLMBRColumn];
            }
            set { this[tableWireless.DiscoveredOnLMBRColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public double Battery
        {
            get
            {
                // A null reading comes back as 0, which BatteryPercent then clamps to MIN_BATTERY
                // and reports as 0 percent.
                if (IsBatteryNull())
                    return 0;
                return (double)this[tableWireless.BatteryColumn];
            }
            set { this[tableWireless.BatteryColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool REEDMaster
        {
            get { return (bool)this[tableWireless.REEDMasterColumn]; }
            set { this[tableWireless.REEDMasterColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public int ConfigButtonLockMode
        {
            get
            {
                // A null column reads as lock mode 0, so a stored 0 and a missing value look the
                // same to callers.
                if (IsConfigButtonLockModeNull())
                    return 0;
                return (int)this[tableWireless.ConfigButtonLockModeColumn];
            }
            set { this[tableWireless.ConfigButtonLockModeColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public int TransmitPower
        {
            get
            {
                // A null column reads as a transmit power of 8; stored values are passed through
                // without any range check.
                if (IsTransmitPowerNull())
                    return 8;
                return (int)this[tableWireless.TransmitPowerColumn];
            }
            set { this[tableWireless.TransmitPowerColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DeviceRow DeviceRow
        {
            // GetParentRow returns null when no Device row matches this row's DeviceKey.
            get { return (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_Wireless"]); }
            set { SetParentRow(value, Table.ParentRelations["FK_Device_Wireless"]); }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public NetworkRow NetworkRow
        {
            // Returns null when NetworkKey is null, even though the NetworkKey getter reports -1
            // in that case, or when no Network row has the key.
            get { return (NetworkRow)GetParentRow(Table.ParentRelations["FK_Network_Wireless"]); }
            set { SetParentRow(value, Table.ParentRelations["FK_Network_Wireless"]); }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool IsNetworkKeyNull() => IsNull(tableWireless.NetworkKeyColumn);

        /// <summary>
        /// After this call NetworkKey reads -1 and NetworkRow reads null.
        /// </summary>
        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public void SetNetworkKeyNull() => this[tableWireless.NetworkKeyColumn] = Convert.DBNull;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool IsDiscoveredOnLMBRNull() => IsNull(tableWireless.DiscoveredOnLMBRColumn);

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public void SetDiscoveredOnLMBRNull() => this[tableWireless.DiscoveredOnLMBRColumn] = Convert.DBNull;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool IsBatteryNull() => IsNull(tableWireless.BatteryColumn);

        /// <summary>
        /// After this call Battery reads 0, and BatteryPercent therefore reads 0.
        /// </summary>
        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public void SetBatteryNull() => this[tableWireless.BatteryColumn] = Convert.DBNull;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool IsConfigButtonLockModeNull() => IsNull(tableWireless.ConfigButtonLockModeColumn);

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public void SetConfigButtonLockModeNull() => this[tableWireless.ConfigButtonLockModeColumn] = Convert.DBNull;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool IsTransmitPowerNull() => IsNull(tableWireless.TransmitPowerColumn);

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public void SetTransmitPowerNull() => this[tableWireless.TransmitPowerColumn] = Convert.DBNull;
        #endregion
    }
}
