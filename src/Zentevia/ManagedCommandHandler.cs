using System.Runtime.InteropServices;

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

        /// <summary>The native function pointer to HandleCommand, for registering on the bus.</summary>
        public unsafe void* NativeHandler()
        {
            return (void*)Marshal.GetFunctionPointerForDelegate(m_commandConversionDelegate);
        }

        /// <summary>
        /// Wraps copies of the native arguments, runs the managed delegate, hands its error back
        /// through the pointer and copies the handler's arguments into those the sender marked
        /// as out. The copies and the handler's arguments are disposed afterwards.
        /// </summary>
        private unsafe int HandleCommand(uint methodId, leaf.u* arguments, int reply, uint* error)
        {
            Argument[] copies = new Argument[arguments->count];
            for (int i = 0; i < copies.Length; i++)
            {
                copies[i] = new Argument(arguments->items[i]);
            }
            Argument[] managedArguments = (Argument[])copies.Clone();
            uint managedError = *error;
            int result = m_commandDelegate(methodId, ref managedArguments, reply, ref managedError);
            *error = managedError;
            for (int i = 0; i < copies.Length && i < managedArguments.Length; i++)
            {
                leaf.Argument* nativeArgument = arguments->items[i];
                if (nativeArgument->@out)
                {
                    Module1.oc(nativeArgument);
                    Module1.hw(nativeArgument, managedArguments[i].NativeArgument());
                    nativeArgument->@out = true;
                }
            }
            foreach (Argument argument in copies.Union(managedArguments))
            {
                argument.Dispose();
            }
            return result;
        }
    }
}
