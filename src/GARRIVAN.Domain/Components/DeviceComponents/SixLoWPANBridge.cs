using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The wireless bridge (gateway) part of a device and whether it is secured to the site.
/// </summary>
public class SixLoWPANBridge : DeviceComponent, INotifyPropertyChanged
{
    /// <summary>
    /// Held only in memory, not in a row, so it starts at the enum's default each time the object
    /// is built.
    /// </summary>
    private SixLoWPANBridgeSecurityState _securedToSite;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal SixLoWPANBridge(Project project) : base(project)
    {
    }

    public SixLoWPANBridgeSecurityState SecuredToSite
    {
        get => _securedToSite;
        set
        {
            // Equals compares the values, so assigning the same state again raises no
            // PropertyChanged.
            if (Equals(_securedToSite, value)) return;
            _securedToSite = value;
            NotifyPropertyChanged();
        }
    }
}
