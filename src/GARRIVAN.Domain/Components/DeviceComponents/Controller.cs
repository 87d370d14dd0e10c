/*
 * Wraps a device's controller row for binding. LineVoltage, PowerFactor, RawMilliAmps,
 * WattIncrementCOV, Circuit and the firmware version are persisted in that row, and LineVoltage
 * and RawMilliAmps store null for 120 and 0 respectively. BASModule, PowerInWatts, PowerTotalizer
 * and ActiveScene are held only in fields of this object, so they are never written to the row.
 * Every setter returns early when the value is unchanged and otherwise raises PropertyChanged.
 */
using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Components.RoomComponents;
using GARRIVAN.Domain.Repository;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class Controller : DeviceComponent, INotifyPropertyChanged
    {
        public const byte DefaultTransitionLevel = 25;
        public const ushort DefaultLineVoltage = 120;
        public const BASModuleEnum DefaultNetworkBridge = BASModuleEnum.None;

        /// <summary>
        /// Bound once in the constructor; readonly, so it cannot be pointed at another row later.
        /// </summary>
        protected readonly DLMdb.ControllerRow controllerRow;

        private BASModuleEnum basModule;
        private ushort powerInWatts;
        private uint powerTotalizer;
        private Scene activeScene;

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion

        #region Constructors

        internal Controller(Project project, DLMdb.DeviceRow deviceRow)
            : base(project)
        {
            // Takes the first controller row of the device; First throws InvalidOperationException
            // when the device has none.
            controllerRow = deviceRow.GetControllerRows().First();
        }

        #endregion

        #region Properties - Always present

        public BASModuleEnum BASModule
        {
            get => basModule;
            // Internal setter: only code in this assembly can change the module or the active
            // scene.
            internal set
            {
                if (BASModule == value) return;
                basModule = value;
                NotifyPropertyChanged();
            }
        }
        public ushort LineVoltage
        {
            get => controllerRow.LineVoltage;
            set
            {
                if (LineVoltage == value) return;
                // The default voltage is stored as null rather than as 120.
                if (value == DefaultLineVoltage)
                    controllerRow.SetLineVoltageNull();
                else
                    controllerRow.LineVoltage = value;
                NotifyPropertyChanged();
            }
        }
        public byte PowerFactor
        {
            get => controllerRow.PowerFactor;
            set
            {
                if (PowerFactor == value) return;
                controllerRow.PowerFactor = value;
                NotifyPropertyChanged();
            }
        }
        public ushort RawMilliAmps
        {
            get => controllerRow.RawMilliAmps;
            set
            {
                if (RawMilliAmps == value) return;
                controllerRow.RawMilliAmps = value;
                // Zero is written first and then turned into a null column, so a zero reading is
                // kept as null.
                if (controllerRow.RawMilliAmps == 0)
                    controllerRow.SetRawMilliAmpsNull();
                NotifyPropertyChanged();
            }
        }

        public ushort PowerInWatts
        {
            get => powerInWatts;
            set
            {
                if (PowerInWatts == value) return;
                powerInWatts = value;
                NotifyPropertyChanged();
            }
        }

        public uint PowerTotalizer
        {
            get => powerTotalizer;
            set
            {
                if (PowerTotalizer == value) return;
                powerTotalizer = value;
                NotifyPropertyChanged();
            }
        }

        public byte WattIncrementCOV
        {
            get => controllerRow.WattIncrementCOV;
            set
            {
                if (WattIncrementCOV == value) return;
                controllerRow.WattIncrementCOV = value;
                NotifyPropertyChanged();
            }
        }

        public string Circuit
        {
            get => controllerRow.Circuit;
            set
            {
                if (Circuit == value) return;
                controllerRow.Circuit = value;
                NotifyPropertyChanged();
            }
        }

        public double CurrentConsumption
        {
            // Converts milliamps to amps rounded to two places, for example 1234 mA gives 1.23.
            get => Math.Round(controllerRow.RawMilliAmps / 1000.0d, 2);
            set
            {
                if (CurrentConsumption == value) return;
                // Adds 0.5 before the cast so that positive values round half up: 1.2345 A gives
                // 1234.5 + 0.5, which truncates to 1235 mA. Going through RawMilliAmps raises a
                // RawMilliAmps notification before this one.
                RawMilliAmps = (ushort)((value * 1000) + 0.5);
                NotifyPropertyChanged();
            }
        }

        public string LumenetixFirmwareVersion
        {
            get => controllerRow.LumenetixFirmwareVersion;
            set
            {
                if (LumenetixFirmwareVersion == value) return;
                controllerRow.LumenetixFirmwareVersion = value;
                NotifyPropertyChanged();
            }
        }

        public Scene ActiveScene
        {
            get => activeScene;
            internal set
            {
                if (activeScene == value) return;
                activeScene = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Get-only and set to None at construction; nothing in this class changes it.
        /// </summary>
        public LoadShedMode LoadShedMode { get; } = LoadShedMode.None;
        #endregion

    }
}
