using System.Text;
using Xunit;
using Zentevia;

namespace GARRIVAN.Tests.Zentevia;

// One class: the bus state is global, so these run one after another.
public unsafe class EthernetBusTests
{
    [Fact]
    public void ArgumentsOfEachTypeReadBack()
    {
        using (var number = new Argument(42))
        using (var copy = new Argument(number.NativeArgument()))
        {
            Assert.Equal(Argument.ArgumentType.NUMBER, copy.Type());
            Assert.Equal(42, copy.ToNumber());
            // A number has no text form of its own, so ToString falls back to the type name.
            Assert.Equal(typeof(Argument).FullName, copy.ToString());
        }

        // Byte and argument arrays come from the native side; the managed wrapper copies them.
        leaf.Argument bytes, list;
        fixed (byte* text = Encoding.Default.GetBytes("hello"))
            Module1.NewByteArray(&bytes, text, 5);
        using (var argument = new Argument(&bytes))
        {
            // The native argument is freed right after wrapping; the reads below still see "hello"
            // because the wrapper holds its own copy.
            Module1.oc(&bytes);
            Assert.Equal(Argument.ArgumentType.BYTE_ARRAY, argument.Type());
            Assert.Equal("hello", argument.ToString());
            // ToByteArray hands out a copy, so writing into it leaves the argument unchanged.
            argument.ToByteArray()[0] = (byte)'j';
            Assert.Equal("hello", argument.ToString());
        }

        using var item = new Argument(7);
        leaf.Argument* items = item.NativeArgument();
        // items points at a local, so this native array is only valid within this method.
        var native = new leaf.u { count = 1, items = &items };
        Module1.NewArgumentArray(&list, &native);
        using (var array = new Argument(&list))
        {
            Module1.oc(&list);
            Assert.Equal(Argument.ArgumentType.ARG_ARRAY, array.Type());
            // An argument array has no bytes of its own.
            Assert.Empty(array.ToByteArray());
        }
    }

    [Fact]
    public void BusComesUpAndDownAndReportsTheLastError()
    {
        EthernetBus.Init();
        try
        {
            // A failed connect leaves the bus unconnected, and a later send returns -1 with its
            // own error.
            EthernetBus.Connect(0u);
            Assert.Equal(EthernetBus.ERROR_INVALID_PARAMETERS, EthernetBus.GetLastError());
            Assert.False(EthernetBus.IsConnected());
            Assert.Equal(-1, EthernetBus.SendCommand(1u, 2u, 3u));
            Assert.Equal(EthernetBus.ERROR_NOT_CONFIGURED, EthernetBus.GetLastError());

            // Each way of connecting must succeed and disconnect fully before the next one runs.
            foreach (Action connect in new Action[] { () => EthernetBus.Connect(0x7F000001u), () => EthernetBus.ConnectTls(0x7F000001u), () => EthernetBus.ConnectClient(0x7F000002u, 0x7F000001u), EthernetBus.StartServer })
            {
                connect();
                Assert.Equal(EthernetBus.ERROR_NO_ERROR, EthernetBus.GetLastError());
                Assert.True(EthernetBus.IsConnected());
                EthernetBus.Disconnect();
                Assert.False(EthernetBus.IsConnected());
            }
        }
        finally
        {
            EthernetBus.Fini();
        }
        Assert.Equal(EthernetBus.ERROR_NO_ERROR, EthernetBus.GetLastError());
    }

    [Fact]
    public void CommandAndAlertReachTheRegisteredHandlerAndItsReplyComesBack()
    {
        var calls = new List<string>();
        EthernetBus.Interface.CommandDelegate handler = (uint methodId, ref Argument[] arguments, int reply, ref uint error) =>
        {
            calls.Add($"{methodId}:{reply}:{string.Join(",", arguments.Select(a => a.ToNumber()))}");
            if (arguments.Length == 2)
                arguments[1] = new Argument(arguments[0].ToNumber() * 2);
            // The handler's error becomes the bus's last error and its return value becomes
            // SendCommand's result.
            error = EthernetBus.ERROR_BUSY;
            return 99;
        };
        EthernetBus.Init();
        try
        {
            EthernetBus.Connect(0x7F000001u);
            using var input = new Argument(21);
            using var output = new Argument();
            output.SetOut(true);
            using (new EthernetBus.Interface(5u, handler))
            {
                Assert.Equal(99, EthernetBus.SendCommand(0x10u, 5u, 9u, input, output));
                Assert.Equal(EthernetBus.ERROR_BUSY, EthernetBus.GetLastError());
                Assert.Equal(42, output.ToNumber());
                Assert.True(output.IsOut());
                Assert.Equal(21, input.ToNumber());

                EthernetBus.SendAlert(0x10u, 5u, 4u);
                // The command arrives with reply 1 and both arguments, output still 0; the alert
                // arrives with reply -1 and no arguments.
                Assert.Equal(new[] { "9:1:21,0", "4:-1:" }, calls);

                Assert.Equal(-1, EthernetBus.SendCommand(0x10u, 6u, 9u));
                Assert.Equal(EthernetBus.ERROR_NO_OBJECT, EthernetBus.GetLastError());
            }
            // Once the interface is disposed, object 5 has no handler either.
            Assert.Equal(-1, EthernetBus.SendCommand(0x10u, 5u, 9u));
            Assert.Equal(EthernetBus.ERROR_NO_OBJECT, EthernetBus.GetLastError());
        }
        finally
        {
            EthernetBus.Fini();
        }
    }
}
