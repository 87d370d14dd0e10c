namespace GARRIVAN.Irb
{
    /// <summary>
    /// A link that carries IRB messages to devices and brings their replies back.
    /// </summary>
    public interface IIrbConnection
    {
        /// <summary>
        /// closeIrb defaults to true on every sending method that takes it.
        /// </summary>
        Task<bool> Send(IrbMessage msgToSend, bool closeIrb = true);

        /// <summary>
        /// Both SendRequest overloads default to a timeout of 15000.
        /// </summary>
        Task<IrbMessage> SendRequest(IrbMessage msgToSend, CancellationToken cancellationToken = default, bool closeIrb = true, int timeout = 15000);

        Task<IrbMessage> SendRequest(IrbMessage msgToSend, Func<IrbMessage, IrbMessage, bool> condition, CancellationToken cancellationToken = default, bool closeIrb = true, int timeout = 15000);

        /// <summary>
        /// ListenRequest sends nothing and, unlike the others, has no default timeout.
        /// </summary>
        Task<IrbMessage> ListenRequest(Func<IrbMessage, bool> condition, int timeout, CancellationToken cancellationToken = default);

        /// <summary>
        /// expectedResponseCount defaults to -1 and progress may be null.
        /// </summary>
        Task<List<IrbMessage>> SendRequestMultiple(IrbMessage msgToSend, int requestMultipleTimeout, CancellationToken cancellationToken = default, IProgress<IrbMessage> progress = null, int expectedResponseCount = -1);

        Task<List<IrbMessage>> SendBootloadRequestMultiple(List<IrbMessage> messagesToSend, int requestMultipleTimeout, Func<IrbMessage, IrbMessage, bool> condition, CancellationToken cancellationToken = default, IProgress<IrbMessage> progress = null);

        /// <summary>
        /// Bootload requests default to a timeout of 5000, a third of the 15000 the other requests
        /// use.
        /// </summary>
        Task<IrbMessage> SendBootloadRequest(IrbMessage irbMessage, CancellationToken cancellationToken = default, int timeout = 5000);

        Task<IrbMessage> SendBootloadRequest(IrbMessage irbMessage, Func<IrbMessage, IrbMessage, bool> condition, CancellationToken cancellationToken = default, int timeout = 5000);

        Task<bool> SendWaitForAck(IrbMessage msgToSend, CancellationToken cancellationToken = default, int timeout = 15000);
    }
}
