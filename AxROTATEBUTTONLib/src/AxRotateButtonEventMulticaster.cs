namespace AxROTATEBUTTONLib
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    ///Multicaster class for distributing events to all event handlers.
    ///</summary>
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxRotateButtonEventMulticaster : ROTATEBUTTONLib._DRotateButtonEvents
    {
        
        private AxRotateButton parent;
        
        /// <summary>
        ///Multicaster class for distributing events to all event handlers.
        ///</summary>
        public AxRotateButtonEventMulticaster(AxRotateButton parent)
        {
            // Must not be null, since every event method dereferences it and would throw
            // NullReferenceException.
            this.parent = parent;
        }
        
        /// <summary>
        /// RotateVeer
        /// </summary>
        public virtual void RotateVeer()
        {
            // Handlers get the wrapper control as sender, not this sink, so they see the control
            // they subscribed to.
            this.parent.RaiseOnRotateVeer(this.parent, new global::System.EventArgs());
        }
        
        /// <summary>
        /// RotateRever
        /// </summary>
        public virtual void RotateRever()
        {
            // Same forwarding rule as above, with fresh empty arguments per call.
            this.parent.RaiseOnRotateRever(this.parent, new global::System.EventArgs());
        }
        
        /// <summary>
        /// Push
        /// </summary>
        public virtual void Push()
        {
            this.parent.RaiseOnPush(this.parent, new global::System.EventArgs());
        }
    }
}
