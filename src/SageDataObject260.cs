/*
 * Declares a COM interface that managed code calls through IDispatch. Each call is routed by its
 * DispId rather than by vtable order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SageDataObject260
{
    /// <summary>
    /// With TypeIdentifier, this embedded copy is matched to the server's interface by its Guid, so
    /// that Guid must stay unchanged.
    /// </summary>
    [ComImport]
    [Guid("7075CC64-F056-11D0-A34B-000000000000")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface IWorkSpace
    {
        /// <summary>
        /// Each argument is marshalled as a BSTR, and any the caller leaves out is sent as an empty
        /// string.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        bool Connect(
            [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Path,
            [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Usr,
            [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Psw,
            [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Unique);

        /// <summary>
        /// The result comes back as an IDispatch object, reached by late binding or a cast to
        /// another imported interface.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateObject([MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Disconnect();
    }
}
