// Plain stand-in for the structs of the native bus library behind part Zentevia (not in the tree, not
// served here): the argument block, the global bus state, the bus interface and the argument list.
// Only the fields part Zentevia reads or writes, sized to the blocks it allocates (12 and 16 bytes).
// The functions over them are in Module1.cs.
using System.Runtime.InteropServices;

namespace leaf
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Argument
    {
        public enum ArgumentType
        {
            UNDEFINED,
            NUMBER,
            BYTE_ARRAY,
            ARG_ARRAY
        }

        public bool @out;
        public ArgumentType type;
        /// <summary>The number; for a byte or argument array, the key of its contents in Module1.</summary>
        public int value;
    }

    /// <summary>The argument list a command carries to the interface that handles it.</summary>
    public unsafe struct u
    {
        public int count;
        public Argument** items;
    }

    /// <summary>The global bus state (Module1.gv): counter, last error and the connection.</summary>
    public unsafe struct EthernetBus
    {
        public enum Connection
        {
            None,
            Client,
            Server,
            Plain,
            Tls
        }

        public int m_counter;
        public int lastError;
        public Connection connection;
        public uint clientAddress;
        public uint serverAddress;
        public uint remoteUdpAddress;

        [StructLayout(LayoutKind.Sequential)]
        public struct Interface
        {
            /// <summary>The interface number commands are addressed to; 0 until registered.</summary>
            public uint id;
            /// <summary>Function pointer: int (uint method, u* arguments, int reply, uint* error).</summary>
            public void* handler;
        }
    }
}
