/*
 * Parameterless handler for RotateVeer, kept out of COM's view by ComVisible(false).
 */
namespace ROTATEBUTTONLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DRotateButtonEvents_RotateVeerEventHandler();
}
