namespace GARRIVAN.Schedules.Holiday
{
    /// <summary>
    /// A utility interface for interfacing with all the different aspects of creating and managing <see cref="Holiday"/> instances.
    /// </summary>
    public interface IHolidayManager
    {
        /// <summary>
        /// Combines "Custom" and "Default" holidays and returns them as a single list.
        /// </summary>
        /// <param name="consumer"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<IEnumerable<Holiday>> GetAllHolidays(GARRIVAN.LMBRAPI.ILMBRApi? consumer, CancellationToken cancellationToken = default);
        /// <summary>
        /// Custom holidays are the ones the interface allows to be deleted and sent to the
        /// controller.
        /// </summary>
        Task<IEnumerable<Holiday>> GetCustomHolidays(GARRIVAN.LMBRAPI.ILMBRApi? consumer, CancellationToken cancellationToken = default);
        Task<IEnumerable<Holiday>> GetDefaultHolidays(GARRIVAN.LMBRAPI.ILMBRApi? consumer, CancellationToken cancellationToken = default);

        Task<Holiday> GetCustomHoliday(GARRIVAN.LMBRAPI.ILMBRApi? consumer, int holidayID, CancellationToken cancellationToken = default);
        Task<Holiday> GetDefaultHoliday(GARRIVAN.LMBRAPI.ILMBRApi? consumer, int holidayID, CancellationToken cancellationToken = default);

        // Shouldn't be able to delete Default holidays
        Task<bool> DeleteHoliday(GARRIVAN.LMBRAPI.ILMBRApi? consumer, int holidayID, CancellationToken cancellationToken = default);

        // Shouldn't be able to send Default holidays to the controller.
        Task<List<Holiday>> SendHolidays(GARRIVAN.LMBRAPI.ILMBRApi? consumer, IEnumerable<Holiday> holidays, CancellationToken cancellationToken = default);
        Task<Holiday> SendHoliday(GARRIVAN.LMBRAPI.ILMBRApi? consumer, Holiday holiday, CancellationToken cancellationToken = default);

        // Doesn't affect the Holiday on the controller, only the interpretation by the client (enables or disables the holiday behavior (observances)).
        Task EnableHolidays(GARRIVAN.LMBRAPI.ILMBRApi? consumer, IEnumerable<Holiday> holidays, CancellationToken cancellationToken = default);
        /// <summary>
        /// Like EnableHolidays, this changes only how the client interprets the holidays.
        /// </summary>
        Task DisableHolidays(GARRIVAN.LMBRAPI.ILMBRApi? consumer, IEnumerable<Holiday> holidays, CancellationToken cancellationToken = default);
        Task EnableHoliday(GARRIVAN.LMBRAPI.ILMBRApi? consumer, Holiday holiday, CancellationToken cancellationToken = default);
        Task DisableHoliday(GARRIVAN.LMBRAPI.ILMBRApi? consumer, Holiday holiday, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Exposes a settable holiday manager so callers can swap in their own implementation.
    /// </summary>
    public interface IHolidayManagerClient
    {
        IHolidayManager HolidayManager { get; set; }
    }
}
