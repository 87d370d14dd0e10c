/*
 * Wraps a button row as a device component with its own PropertyChanged event and a shared minimum
 * switch version of 6.13.
 */
using System;
using static GARRIVAN.Domain.Repository.DLMdb;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class ToggleDim : DeviceComponent
    {
        private ButtonRow buttonRow;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal ToggleDim(Project project, ButtonRow buttonRow) : base(project)
        {
            this.buttonRow = buttonRow;
        }

        /// <summary>
        /// Static and read-only, so one Version(6, 13) instance is shared by all callers and
        /// compares by major and then minor number.
        /// </summary>
        public static readonly Version MINIMUM_SWITCH_VERSION = new Version(6, 13);
    }
}
