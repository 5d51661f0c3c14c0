/*
 * Declares the hidden IDispatch interface for the control's methods, so calls go through Invoke by
 * dispatch ID instead of a vtable slot.
 */
namespace ROTATEBUTTONLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [Guid("4228D70E-41C3-4C13-BE24-ACA68BCC5B19")]
    public interface _DRotateButton
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
    }
}
