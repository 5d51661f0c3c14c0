/*
 * Declares the dispatch interface that the control calls back on to raise its events; a sink
 * implements it, and the dispatch ID chooses the method.
 */
namespace ROTATEBUTTONLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B16D4B21-4EA0-498A-AD64-6F884E152357")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DRotateButtonEvents
    {
        /// <summary>
        /// IDs 1 to 3 must match the IDs the control fires, or an event reaches the wrong method or
        /// none.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void RotateVeer();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RotateRever();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Push();
    }
}
