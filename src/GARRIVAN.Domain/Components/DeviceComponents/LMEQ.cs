using System.Collections.Generic;
using System.Linq;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The favourites of a switch with an LMEQ screen: its load and group items, over the LMEQ row.
/// </summary>
public class LMEQ : DeviceComponent
{
    internal readonly LMEQRow lmeqRow;

    internal LMEQ(Project project, LMEQRow lmeqRow) : base(project)
    {
        this.lmeqRow = lmeqRow;
    }

    public IEnumerable<LMEQLoadItem> LoadItems => lmeqRow.GetLMEQLoadsRows().Select(r => new LMEQLoadItem(r, this));

    public IEnumerable<LMEQGroupItem> GroupItems => lmeqRow.GetLMEQGroupRows().Select(r => new LMEQGroupItem(r, this));
}
