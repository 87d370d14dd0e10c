using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A bank of a panel's loads (twelve loads a bank) and its type, over its LoadBank row.
/// </summary>
public class LoadBank : DeviceComponent, ILoadBank, INotifyPropertyChanged
{
    internal readonly LoadBankRow loadBankRow;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// The row is kept, not copied; every property reads and writes it directly.
    /// </summary>
    internal LoadBank(Project project, LoadBankRow loadBankRow) : base(project)
    {
        this.loadBankRow = loadBankRow;
    }

    public BankTypeEnum BankType
    {
        get => loadBankRow.BankType;
        set
        {
            // Writes go to the row, so any other wrapper over the same row reads the new value at
            // once, but only this instance raises PropertyChanged.
            if (BankType == value) return;
            loadBankRow.BankType = value;
            NotifyPropertyChanged();
        }
    }

    public int Index
    {
        get => loadBankRow.Index;
        set
        {
            if (Index == value) return;
            loadBankRow.Index = value;
            NotifyPropertyChanged();
        }
    }
}
