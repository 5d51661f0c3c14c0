/*
 * Wraps a COM control class so .NET code can create it, call its AboutBox method and subscribe to
 * the three events raised through the source interface named in ComSourceInterfaces.
 */
namespace ROTATEBUTTONLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AA276845-F394-4D5C-9A6D-CEE1D0AB04D6")]
    [ComSourceInterfaces("ROTATEBUTTONLib._DRotateButtonEvents\0\0")]
    public class RotateButtonClass : _DRotateButton, RotateButton, _DRotateButtonEvents_Event
    {
        public virtual extern event _DRotateButtonEvents_RotateVeerEventHandler RotateVeer;

        public virtual extern event _DRotateButtonEvents_RotateReverEventHandler RotateRever;

        public virtual extern event _DRotateButtonEvents_PushEventHandler Push;

        /// <summary>
        /// The dispatch ID matches the one in _DRotateButton, so this call and the interface call
        /// reach the same COM member.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
}
