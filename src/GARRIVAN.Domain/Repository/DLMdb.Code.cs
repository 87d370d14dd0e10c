/*
 * Adds to the nested DeviceRow a private field for its typed DeviceDataTable.
 */
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Repository
{
    public partial class DLMdb
    {
        public partial class DeviceRow : System.Data.DataRow
        {
            #region Private
            private DeviceDataTable tableDevice;
            #endregion
        }
    }
}
