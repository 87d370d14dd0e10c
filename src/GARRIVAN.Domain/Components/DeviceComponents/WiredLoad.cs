using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A load output of a wired controller, over its Loads row.
/// </summary>
public class WiredLoad : Load
{

    internal WiredLoad(Project project, LoadsRow loadRow) : base(project, loadRow)
    {
    }

    public BankTypeEnum BankType
    {
        get => loadRow.BankType;
        set
        {
            if (BankType == value) return;
            loadRow.BankType = value;
            NotifyPropertyChanged();
        }
    }
}
