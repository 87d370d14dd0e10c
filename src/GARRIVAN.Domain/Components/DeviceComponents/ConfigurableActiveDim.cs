/*
 * Exposes one button row's active-dim flag as a bindable property and finds the matching Button
 * component on the same device by InputId; the setter raises PropertyChanged only when the flag
 * really changes.
 */
using GARRIVAN.Domain.Repository;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class ConfigurableActiveDim : DeviceComponent, INotifyPropertyChanged
    {
        DLMdb.ButtonRow buttonRow;

        #region Events

        /// <summary>
        /// The class raises PropertyChanged through INotifyPropertyChanged, so binding
        /// through that interface sees it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion

        #region Constructors

        internal ConfigurableActiveDim(Project project, DLMdb.ButtonRow buttonRow) : base(project)
        {
            this.buttonRow = buttonRow;
        }
        #endregion

        #region Properties - Always present

        public byte InputId => buttonRow.InputId;
        /// <summary>
        /// Searched again on every read; First throws InvalidOperationException when the device has
        /// no Button with this InputId.
        /// </summary>
        public Button Button => Device.GetComponents<Button>().First(b => b.InputId == InputId);
        public bool ActiveDimEnabled
        {
            get => buttonRow.ActiveDimEnabled;
            set
            {
                if (value == ActiveDimEnabled) return;
                buttonRow.ActiveDimEnabled = value;
                NotifyPropertyChanged();
            }
        }

        #endregion

    }
}
