/*
 * The host's runtime part, shared by the example and the tests: Shift_JIS, and the code's
 * DllImports resolved to the native SDK's stand-in built next to the program.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

static class Host
{
    internal static void Start()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string sdk = Path.Combine(AppContext.BaseDirectory, "libsdkstub.so");
        NativeLibrary.SetDllImportResolver(typeof(IxdalorCallbackManager).Assembly, (name, assembly, path) => NativeLibrary.Load(sdk));
    }
}
