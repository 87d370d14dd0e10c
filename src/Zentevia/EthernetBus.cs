/*
 * Forwards bus operations from static methods to the native library, and wraps a 16-byte native
 * interface that can register a managed command handler under an interface ID. Each SendCommand
 * overload collects the native pointers of up to five Argument objects, increments the counter in
 * Module1.gv to get a fresh number, and returns the result of one shared native send call;
 * SendAlert uses the same call with -1 and no arguments. The arguments stay owned by the caller
 * and must not be disposed before the call returns. GetLastError reads the error field of that
 * same Module1.gv structure.
 */
using System;
using System.Runtime.InteropServices;

namespace Zentevia
{
    public partial class EthernetBus
    {
        public partial class Interface : IDisposable
        {
            /// <summary>
            /// Called through ManagedCommandHandler with wrappers of the received arguments; the
            /// array is passed by ref so the handler may replace it, and afterwards each native
            /// argument flagged as out is refilled from the element at the same index, up to the
            /// shorter array's length. error starts with the native value and its final value is
            /// written back; the int result is returned to the native caller.
            /// </summary>
            public delegate int CommandDelegate(uint methodId, ref Zentevia.Argument[] arguments, int reply, ref uint error);

            /// <summary>
            /// Null after Dispose or if the allocation returned null; freed with the same 16-byte
            /// size it was allocated with.
            /// </summary>
            private unsafe leaf.EthernetBus.Interface* m_nativeInterface;

            /// <summary>
            /// Allocates and initializes the native interface but registers nothing; the
            /// registering constructor chains here so the pointer exists before RegisterInterface
            /// receives it.
            /// </summary>
            public unsafe Interface()
            {
                leaf.EthernetBus.Interface* nativeInterface = (leaf.EthernetBus.Interface*)Module1.@new(16u);
                try
                {
                    m_nativeInterface = nativeInterface != null ? Module1.ia(nativeInterface) : null;
                }
                catch
                {
                    Module1.delete(nativeInterface, 16u);
                    throw;
                }
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Keeps the handler, and with it the delegate native code calls, alive as long as
            /// the interface.
            /// </summary>
            private ManagedCommandHandler m_commandHandler;

            /// <summary>
            /// Registers the interface on the bus under interfaceId: commands and alerts sent to
            /// that interface reach commandDelegate until the interface is disposed.
            /// </summary>
            public unsafe Interface(uint interfaceId, CommandDelegate commandDelegate) : this()
            {
                m_commandHandler = new ManagedCommandHandler(commandDelegate);
                Module1.RegisterInterface(m_nativeInterface, interfaceId, m_commandHandler.NativeHandler());
                GC.KeepAlive(this);
            }

            private unsafe void DestroyNativeInterface()
            {
                leaf.EthernetBus.Interface* nativeInterface = m_nativeInterface;
                // A second Dispose finds the field already null, so the interface is destroyed and
                // freed once.
                if (nativeInterface != null)
                {
                    // Unregistered by the native destructor before the 16-byte block is freed.
                    m_nativeInterface = null;
                    Module1.DestroyInterface(nativeInterface);
                    Module1.delete(nativeInterface, 16u);
                }
                GC.KeepAlive(this);
            }

            public unsafe leaf.EthernetBus.Interface* NativeInterface()
            {
                return m_nativeInterface;
            }

            /// <summary>
            /// Dispose(false) releases nothing; the native interface is torn down only by an
            /// explicit Dispose.
            /// </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    DestroyNativeInterface();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
        }

        public delegate void ConnectDisconnectDelegate([MarshalAs(UnmanagedType.U1)] bool connected);

        /// <summary>
        /// Codes run from 0 to 12; they are static fields rather than constants, so any code can
        /// reassign them, and ERROR_NO_ERROR matches the 0 that GetLastError returns when
        /// Module1.gv is null.
        /// </summary>
        public static uint ERROR_NO_ERROR = 0u;
        public static uint ERROR_NO_OBJECT = 1u;
        public static uint ERROR_LOCKED = 2u;
        public static uint ERROR_NOT_IMPLEMENTED = 3u;
        public static uint ERROR_INVALID_PARAMETERS = 4u;
        public static uint ERROR_FAILED = 5u;
        public static uint ERROR_TIMED_OUT = 6u;
        public static uint ERROR_NOT_CONFIGURED = 7u;
        public static uint ERROR_NO_PARENT = 8u;
        public static uint ERROR_BUSY = 9u;
        public static uint ERROR_ASYNCHRONOUS = 10u;
        public static uint ERROR_MEMORY = 11u;
        public static uint ERROR_NOT_SUPPORTED = 12u;

        public static void Init()
        {
            Module1.id();
        }

        public static void Fini()
        {
            Module1.ie();
        }

        public static void ConnectClient(uint clientAddress, uint serverAddress)
        {
            Module1.ny(clientAddress, serverAddress);
        }

        public static void StartServer()
        {
            Module1.nx();
        }

        public static void Connect(uint serverAddress)
        {
            Module1.nw(serverAddress);
        }

        public static void ConnectTls(uint serverAddress)
        {
            Module1.nv(serverAddress);
        }

        public static void Disconnect()
        {
            Module1.nu();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsConnected()
        {
            return Module1.nt();
        }

        /// <summary>
        /// Passes -1 where SendCommand passes a counter value, and no arguments, so an alert leaves
        /// the counter unchanged; the native result is discarded.
        /// </summary>
        public static unsafe void SendAlert(uint target, uint iface, uint method)
        {
            Module1.ob(Module1.gv, target, -1, iface, method, 0);
        }

        /// <summary>
        /// Pointers are taken from the last argument to the first; a null Argument throws
        /// NullReferenceException here, before the counter is incremented, so a failed call uses up
        /// no number.
        /// </summary>
        public unsafe static int SendCommand(uint target, uint iface, uint method, Argument argument1, Argument argument2, Argument argument3, Argument argument4, Argument argument5)
        {
            leaf.Argument* nativeArgument5 = argument5.NativeArgument();
            leaf.Argument* nativeArgument4 = argument4.NativeArgument();
            leaf.Argument* nativeArgument3 = argument3.NativeArgument();
            leaf.Argument* nativeArgument2 = argument2.NativeArgument();
            leaf.Argument* nativeArgument1 = argument1.NativeArgument();
            // Pre-increment: a counter of 41 becomes 42 and 42 is sent.
            int num = ++Module1.gv->m_counter;
            return Module1.ob(Module1.gv, target, num, iface, method, nativeArgument1, nativeArgument2, nativeArgument3, nativeArgument4, nativeArgument5, 0);
        }

        /// <summary>
        /// Same steps as the five-argument overload with four arguments; the shorter overloads
        /// below follow the same pattern.
        /// </summary>
        public unsafe static int SendCommand(uint target, uint iface, uint method, Argument argument1, Argument argument2, Argument argument3, Argument argument4)
        {
            leaf.Argument* nativeArgument4 = argument4.NativeArgument();
            leaf.Argument* nativeArgument3 = argument3.NativeArgument();
            leaf.Argument* nativeArgument2 = argument2.NativeArgument();
            leaf.Argument* nativeArgument1 = argument1.NativeArgument();
            int num = ++Module1.gv->m_counter;
            return Module1.ob(Module1.gv, target, num, iface, method, nativeArgument1, nativeArgument2, nativeArgument3, nativeArgument4, 0);
        }

        public unsafe static int SendCommand(uint target, uint iface, uint method, Argument argument1, Argument argument2, Argument argument3)
        {
            leaf.Argument* nativeArgument3 = argument3.NativeArgument();
            leaf.Argument* nativeArgument2 = argument2.NativeArgument();
            leaf.Argument* nativeArgument1 = argument1.NativeArgument();
            int num = ++Module1.gv->m_counter;
            return Module1.ob(Module1.gv, target, num, iface, method, nativeArgument1, nativeArgument2, nativeArgument3, 0);
        }

        public unsafe static int SendCommand(uint target, uint iface, uint method, Argument argument1, Argument argument2)
        {
            leaf.Argument* nativeArgument2 = argument2.NativeArgument();
            leaf.Argument* nativeArgument1 = argument1.NativeArgument();
            int num = ++Module1.gv->m_counter;
            return Module1.ob(Module1.gv, target, num, iface, method, nativeArgument1, nativeArgument2, 0);
        }

        public unsafe static int SendCommand(uint target, uint iface, uint method, Argument argument)
        {
            leaf.Argument* nativeArgument = argument.NativeArgument();
            int num = ++Module1.gv->m_counter;
            return Module1.ob(Module1.gv, target, num, iface, method, nativeArgument, 0);
        }

        /// <summary>
        /// With no arguments only the IDs and the new counter value are sent, but the counter still
        /// advances.
        /// </summary>
        public unsafe static int SendCommand(uint target, uint iface, uint method)
        {
            int num = ++Module1.gv->m_counter;
            return Module1.ob(Module1.gv, target, num, iface, method, 0);
        }

        public static void SetRemoteUdpAddr(uint addr)
        {
            Module1.il(addr);
        }

        /// <summary>
        /// Returns 0, equal to ERROR_NO_ERROR, when Module1.gv is null.
        /// </summary>
        public static unsafe uint GetLastError()
        {
            uint num = 0u;
            if (Module1.gv != null)
            {
                num = (uint)Module1.gv->lastError;
            }
            return num;
        }
    }
}
