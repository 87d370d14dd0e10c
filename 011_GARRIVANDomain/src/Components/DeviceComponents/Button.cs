using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A switch button over its Button row: mode, type per profile and the loads it drives.
/// </summary>
public class Button : DeviceComponent, INotifyPropertyChanged
{
    internal readonly ButtonRow buttonRow;
    private byte? buttonLEDLevel;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal Button(Project project, ButtonRow buttonRow) : base(project)
    {
        this.buttonRow = buttonRow;
    }

    public byte InputId => buttonRow.InputId;

    public bool IsRocker => !buttonRow.IsIsRockerNull() && buttonRow.IsRocker;

    /// <summary>
    /// The LED level last read from the device; null until read.
    /// </summary>
    public byte? ButtonLEDLevel
    {
        get => buttonLEDLevel;
        set
        {
            if (buttonLEDLevel == value) return;
            buttonLEDLevel = value;
            NotifyPropertyChanged();
        }
    }

    public virtual ButtonModeEnum ButtonMode
    {
        get => buttonRow.ButtonMode;
        set
        {
            if (ButtonMode == value) return;
            buttonRow.ButtonMode = value;
            NotifyPropertyChanged();
        }
    }

    public virtual byte ButtonModeInt
    {
        get => (byte)buttonRow.ButtonModeInt;
        set
        {
            if (ButtonModeInt == value) return;
            buttonRow.ButtonModeInt = value;
            NotifyPropertyChanged();
        }
    }

    public ButtonTypeEnum GetButtonType(byte profileId) => ButtonRow.GetButtonType(buttonRow, profileId);

    public virtual void SetButtonType(ButtonTypeEnum buttonType, byte profileId)
    {
        if (ButtonRow.SetButtonType(buttonRow, profileId, buttonType))
            NotifyPropertyChanged(nameof(GetButtonType));
    }

    /// <summary>
    /// True when the load is in the button's load table of the profile.
    /// </summary>
    public bool IsLoadIncluded(byte profileId, WiredLoad load) => buttonRow.GetLoadsRows(profileId).Contains(load.loadRow);
}
