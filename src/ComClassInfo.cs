/*
 * Declares COM's IProvideClassInfo interface and a helper that fetches a type's ITypeInfo,
 * returning an HRESULT instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WELROFEN.PdfViewerNet
{
    [ComImport]
    [Guid("B196B283-BAB4-101A-B69C-00AA00341D07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProvideClassInfo
    {
        /// <summary>
        /// PreserveSig keeps the HRESULT as the return value rather than turning it into an
        /// exception.
        /// </summary>
        [PreserveSig]
        int GetClassInfo(out ITypeInfo typeInfo);
    }

    internal static class ComClassInfo
    {
        // The coclass's ITypeInfo from the framework's COM interop (none on Mono: it fails there).
        internal static int GetClassInfo(Type type, out ITypeInfo typeInfo)
        {
            try
            {
                IntPtr p = Marshal.GetITypeInfoForType(type);
                try { typeInfo = (ITypeInfo)Marshal.GetObjectForIUnknown(p); }
                finally { Marshal.Release(p); }
                return 0;
            }
            catch (Exception ex)
            {
                typeInfo = null;
                // Any failure becomes its HRESULT, with typeInfo set to null.
                return ex.HResult;
            }
        }
    }
}
