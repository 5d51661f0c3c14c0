/*
 * Receives the control's event calls and passes each one to the delegate field with the same event
 * name. Other code fills those public fields, and the constructor starts them all empty.
 */
namespace ROTATEBUTTONLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DRotateButtonEvents_SinkHelper : _DRotateButtonEvents
    {
        public _DRotateButtonEvents_RotateVeerEventHandler m_RotateVeerDelegate;

        public _DRotateButtonEvents_RotateReverEventHandler m_RotateReverDelegate;

        public _DRotateButtonEvents_PushEventHandler m_PushDelegate;
        /// <summary>
        /// Set to 0 by the constructor; nothing in this class changes it afterward.
        /// </summary>
        public int m_dwCookie;

        public void RotateVeer()
        {
            // A null delegate means no handler is attached, so the event is dropped without error;
            // the same holds for the other two methods.
            if ((this.m_RotateVeerDelegate != null))
            {
                this.m_RotateVeerDelegate();
                return;
            }
        }
        public void RotateRever()
        {
            if ((this.m_RotateReverDelegate != null))
            {
                this.m_RotateReverDelegate();
                return;
            }
        }
        public void Push()
        {
            if ((this.m_PushDelegate != null))
            {
                this.m_PushDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create sinks.
        /// </summary>
        internal _DRotateButtonEvents_SinkHelper()
        {
            m_dwCookie = 0;
            this.m_RotateVeerDelegate = null;
            this.m_RotateReverDelegate = null;
            this.m_PushDelegate = null;
        }
    }
}
