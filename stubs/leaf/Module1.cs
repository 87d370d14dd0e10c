// Plain stand-in for the functions of the native bus library behind part Zentevia (not in the tree, not
// served here). It keeps everything in memory: argument contents, the bus's connection (recorded,
// no socket is opened), the command counter and last error, the commands and alerts sent, and the
// interfaces registered with their command handlers. A command or alert goes to the interface
// registered in this process under its interface number, whatever the target address (the target
// is recorded with it); the handler's return value and error come back to the sender.
// The two-letter names are the ones part Zentevia calls; the plainly named members serve the members
// part Zentevia lacked (ToByteArray, DestroyNativeInterface, the handler's registration) and let the
// native side make byte and argument arrays.
using System.Runtime.InteropServices;

public static unsafe class Module1
{
    private const int ERROR_NO_OBJECT = 1;
    private const int ERROR_INVALID_PARAMETERS = 4;
    private const int ERROR_NOT_CONFIGURED = 7;

    /// <summary>The global bus state; null before id() and after ie().</summary>
    public static leaf.EthernetBus* gv;

    /// <summary>Commands and alerts sent while connected (alerts carry counter -1).</summary>
    public static readonly List<(uint target, int counter, uint iface, uint method, int arguments)> Sent = new();

    // Contents of byte arrays (byte[]) and argument arrays (IntPtr[] of owned argument blocks).
    private static readonly Dictionary<int, object> s_contents = new();
    private static int s_lastKey;
    private static readonly List<IntPtr> s_interfaces = new();

    public static void* @new(uint size) => (void*)Marshal.AllocHGlobal((int)size);

    public static void delete(void* block, uint size) => Marshal.FreeHGlobal((IntPtr)block);

    // ---- Argument ----

    public static leaf.Argument* hw(leaf.Argument* argument)
    {
        *argument = default;
        return argument;
    }

    public static leaf.Argument* hw(leaf.Argument* argument, leaf.Argument* other)
    {
        *argument = *other;
        if (other->type == leaf.Argument.ArgumentType.BYTE_ARRAY)
            argument->value = Store(ByteArray(other).Clone());
        else if (other->type == leaf.Argument.ArgumentType.ARG_ARRAY)
            argument->value = Store(CopyAll((IntPtr[])s_contents[other->value]));
        return argument;
    }

    public static void nz(leaf.Argument* argument, int number)
    {
        oc(argument);
        argument->type = leaf.Argument.ArgumentType.NUMBER;
        argument->value = number;
    }

    public static void oc(leaf.Argument* argument)
    {
        if (argument->type == leaf.Argument.ArgumentType.ARG_ARRAY)
        {
            foreach (IntPtr item in (IntPtr[])s_contents[argument->value])
            {
                oc((leaf.Argument*)item);
                delete((void*)item, 12u);
            }
        }
        if (argument->type >= leaf.Argument.ArgumentType.BYTE_ARRAY)
            s_contents.Remove(argument->value);
        argument->type = leaf.Argument.ArgumentType.UNDEFINED;
    }

    public static int og(leaf.Argument* argument)
    {
        return argument->type == leaf.Argument.ArgumentType.NUMBER ? argument->value : 0;
    }

    /// <summary>The argument's own bytes (empty unless it is a byte array).</summary>
    public static byte[] ByteArray(leaf.Argument* argument)
    {
        return argument->type == leaf.Argument.ArgumentType.BYTE_ARRAY ? (byte[])s_contents[argument->value] : new byte[0];
    }

    public static leaf.Argument* NewByteArray(leaf.Argument* argument, byte* bytes, int length)
    {
        byte[] copy = new byte[length];
        Marshal.Copy((IntPtr)bytes, copy, 0, length);
        *argument = new leaf.Argument { type = leaf.Argument.ArgumentType.BYTE_ARRAY, value = Store(copy) };
        return argument;
    }

    public static leaf.Argument* NewArgumentArray(leaf.Argument* argument, leaf.u* arguments)
    {
        IntPtr[] items = new IntPtr[arguments->count];
        for (int i = 0; i < items.Length; i++)
            items[i] = (IntPtr)arguments->items[i];
        *argument = new leaf.Argument { type = leaf.Argument.ArgumentType.ARG_ARRAY, value = Store(CopyAll(items)) };
        return argument;
    }

    private static IntPtr[] CopyAll(IntPtr[] items)
    {
        return items.Select(item => (IntPtr)hw((leaf.Argument*)@new(12u), (leaf.Argument*)item)).ToArray();
    }

    private static int Store(object contents)
    {
        s_contents[++s_lastKey] = contents;
        return s_lastKey;
    }

    // ---- Interface ----

    public static leaf.EthernetBus.Interface* ia(leaf.EthernetBus.Interface* iface)
    {
        *iface = default;
        return iface;
    }

    public static void RegisterInterface(leaf.EthernetBus.Interface* iface, uint id, void* handler)
    {
        iface->id = id;
        iface->handler = handler;
        s_interfaces.Add((IntPtr)iface);
    }

    public static void DestroyInterface(leaf.EthernetBus.Interface* iface)
    {
        s_interfaces.Remove((IntPtr)iface);
    }

    // ---- Bus ----

    public static void id()
    {
        if (gv == null)
        {
            gv = (leaf.EthernetBus*)@new((uint)sizeof(leaf.EthernetBus));
            *gv = default;
        }
    }

    public static void ie()
    {
        if (gv != null)
            delete(gv, (uint)sizeof(leaf.EthernetBus));
        gv = null;
    }

    public static void ny(uint clientAddress, uint serverAddress) => Open(leaf.EthernetBus.Connection.Client, clientAddress, serverAddress);

    public static void nx() => Open(leaf.EthernetBus.Connection.Server, 0u, 0u);

    public static void nw(uint serverAddress) => Open(leaf.EthernetBus.Connection.Plain, 0u, serverAddress);

    public static void nv(uint serverAddress) => Open(leaf.EthernetBus.Connection.Tls, 0u, serverAddress);

    private static void Open(leaf.EthernetBus.Connection connection, uint clientAddress, uint serverAddress)
    {
        gv->lastError = 0;
        bool needsServer = connection != leaf.EthernetBus.Connection.Server;
        if ((needsServer && serverAddress == 0) || (connection == leaf.EthernetBus.Connection.Client && clientAddress == 0))
        {
            gv->lastError = ERROR_INVALID_PARAMETERS;
            return;
        }
        gv->connection = connection;
        gv->clientAddress = clientAddress;
        gv->serverAddress = serverAddress;
    }

    public static void nu() => gv->connection = leaf.EthernetBus.Connection.None;

    public static bool nt() => gv->connection != leaf.EthernetBus.Connection.None;

    public static void il(uint address) => gv->remoteUdpAddress = address;

    // ob(bus, target, counter, interface, method, arguments..., 0): the list ends with a 0.
    public static int ob(leaf.EthernetBus* bus, uint target, int counter, uint iface, uint method, int end)
        => Send(bus, target, counter, iface, method);

    public static int ob(leaf.EthernetBus* bus, uint target, int counter, uint iface, uint method, leaf.Argument* a1, int end)
        => Send(bus, target, counter, iface, method, a1);

    public static int ob(leaf.EthernetBus* bus, uint target, int counter, uint iface, uint method, leaf.Argument* a1, leaf.Argument* a2, int end)
        => Send(bus, target, counter, iface, method, a1, a2);

    public static int ob(leaf.EthernetBus* bus, uint target, int counter, uint iface, uint method, leaf.Argument* a1, leaf.Argument* a2, leaf.Argument* a3, int end)
        => Send(bus, target, counter, iface, method, a1, a2, a3);

    public static int ob(leaf.EthernetBus* bus, uint target, int counter, uint iface, uint method, leaf.Argument* a1, leaf.Argument* a2, leaf.Argument* a3, leaf.Argument* a4, int end)
        => Send(bus, target, counter, iface, method, a1, a2, a3, a4);

    public static int ob(leaf.EthernetBus* bus, uint target, int counter, uint iface, uint method, leaf.Argument* a1, leaf.Argument* a2, leaf.Argument* a3, leaf.Argument* a4, leaf.Argument* a5, int end)
        => Send(bus, target, counter, iface, method, a1, a2, a3, a4, a5);

    /// <summary>
    /// Hands the message to the interface registered under iface, which may fill the arguments
    /// the sender marked as out; returns its value and leaves its error in lastError. Fails with
    /// -1 when the bus is not connected or no interface has that number.
    /// </summary>
    private static int Send(leaf.EthernetBus* bus, uint target, int counter, uint iface, uint method, params leaf.Argument*[] arguments)
    {
        bus->lastError = 0;
        if (bus->connection == leaf.EthernetBus.Connection.None)
        {
            bus->lastError = ERROR_NOT_CONFIGURED;
            return -1;
        }
        Sent.Add((target, counter, iface, method, arguments.Length));
        leaf.EthernetBus.Interface* receiver = null;
        foreach (IntPtr registered in s_interfaces)
        {
            if (((leaf.EthernetBus.Interface*)registered)->id == iface)
                receiver = (leaf.EthernetBus.Interface*)registered;
        }
        if (receiver == null)
        {
            bus->lastError = ERROR_NO_OBJECT;
            return -1;
        }
        fixed (leaf.Argument** items = arguments)
        {
            leaf.u list = new leaf.u { count = arguments.Length, items = items };
            uint error = 0u;
            var handler = (delegate* unmanaged[Stdcall]<uint, leaf.u*, int, uint*, int>)receiver->handler;
            int result = handler(method, &list, counter, &error);
            bus->lastError = (int)error;
            return result;
        }
    }
}
