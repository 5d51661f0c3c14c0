namespace ROTATEBUTTONLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// .NET events of _DRotateButtonEvents; the runtime adds and removes their handlers through
    /// the event provider named here.
    /// </summary>
    [ComEventInterface(typeof(_DRotateButtonEvents), typeof(_DRotateButtonEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DRotateButtonEvents_Event
    {
        event _DRotateButtonEvents_RotateVeerEventHandler RotateVeer;
        event _DRotateButtonEvents_RotateReverEventHandler RotateRever;
        event _DRotateButtonEvents_PushEventHandler Push;
    }
}
