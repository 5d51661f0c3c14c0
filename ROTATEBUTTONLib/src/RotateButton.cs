namespace ROTATEBUTTONLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the control; new RotateButton() creates a RotateButtonClass.
    /// </summary>
    [ComImport]
    [Guid("4228D70E-41C3-4C13-BE24-ACA68BCC5B19")]
    [CoClass(typeof(RotateButtonClass))]
    public interface RotateButton : _DRotateButton, _DRotateButtonEvents_Event
    {
    }
}
