namespace Zentevia
{
    internal partial class ManagedCommandHandler
    {
        /// <summary>
        /// Native-side signature; HandleCommand turns the raw argument list and error pointer into
        /// the managed delegate's ref parameters.
        /// </summary>
        private unsafe delegate int CommandConversionDelegate(uint methodId, leaf.u* arguments, int reply, uint* error);

        private EthernetBus.Interface.CommandDelegate m_commandDelegate;

        private CommandConversionDelegate m_commandConversionDelegate;

        public unsafe ManagedCommandHandler(EthernetBus.Interface.CommandDelegate commandDelegate)
        {
            m_commandDelegate = commandDelegate;
            // Held in a field so the delegate stays reachable while native code may still call it.
            m_commandConversionDelegate = HandleCommand;
        }
    }
}
