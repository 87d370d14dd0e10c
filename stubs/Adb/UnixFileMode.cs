// Stand-in for System.IO.UnixFileMode, a .NET 7 type that net48 lacks: the permission bits of a
// file, as the touchscreen code hands them to PushAsync. (The Polyfill package's copy is internal,
// and the stand-in library's public PushAsync takes it.)
namespace System.IO
{
    [Flags]
    public enum UnixFileMode
    {
        OtherExecute = 1,
        OtherWrite = 2,
        OtherRead = 4,
        GroupExecute = 8,
        GroupWrite = 16,
        GroupRead = 32,
        UserExecute = 64,
        UserWrite = 128,
        UserRead = 256
    }
}
