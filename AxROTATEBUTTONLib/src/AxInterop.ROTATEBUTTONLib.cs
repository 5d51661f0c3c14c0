/*
 * Hosts an ActiveX control in a Windows Forms AxHost and exposes three of its notifications as
 * ordinary .NET events. AxHost calls AttachInterfaces to cast the created control to its dispatch
 * interface and keep it in ocx. CreateSink then connects a multicaster object to the control's
 * event connection point, and DetachSink later disconnects that link. The three delegate fields
 * hold subscribers, and the internal Raise methods invoke them. AboutBox works only after ocx is
 * set.
 */
namespace AxROTATEBUTTONLib
{
    
    
    /// <summary> 
    /// Support class for the System.Windows.Forms.AxHost class for the ROTATEBUTTONLib ActiveX control.
    /// </summary>
    [System.ComponentModel.DefaultEvent("RotateVeer")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{aa276845-f394-4d5c-9a6d-cee1d0ab04d6}")]
    public class AxRotateButton : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Stays null until AttachInterfaces succeeds; a failed cast is swallowed there and leaves
        /// it null.
        /// </summary>
        private ROTATEBUTTONLib._DRotateButton ocx;
        
        private AxRotateButtonEventMulticaster eventMulticaster;

        /// <summary>
        /// Created in CreateSink and used by DetachSink, so it is null whenever connecting failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        private System.EventHandler onRotateVeer;

        private System.EventHandler onRotateRever;

        private System.EventHandler onPush;
        
        public AxRotateButton() : 
                base("aa276845-f394-4d5c-9a6d-cee1d0ab04d6")
        {
            // Routes the host's about-box request to AboutBox, which forwards it to the control.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }

        public event System.EventHandler RotateVeer
        {
            // Synchronized locks the instance, so concurrent add and remove calls cannot lose a
            // handler while the delegate is being recombined.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.onRotateVeer += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.onRotateVeer -= value;
            }
        }

        public event System.EventHandler RotateRever
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.onRotateRever += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.onRotateRever -= value;
            }
        }

        public event System.EventHandler Push
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.onPush += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.onPush -= value;
            }
        }

        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                // Raised when the control interface was never obtained, for example before the
                // control is created.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        protected override void CreateSink()
        {
            // Any failure is swallowed, so no sink is attached and the events are simply never
            // raised.
            try
            {
                this.eventMulticaster = new AxRotateButtonEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ROTATEBUTTONLib._DRotateButtonEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is null and the resulting exception is absorbed by
                // the empty catch.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying control object, and this cast gives typed access
                // for AboutBox.
                this.ocx = ((ROTATEBUTTONLib._DRotateButton)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        internal void RaiseOnRotateVeer(object sender, System.EventArgs e)
        {
            // With no subscribers the delegate is null, and invoking it would throw.
            if ((this.onRotateVeer != null))
            {
                this.onRotateVeer(sender, e);
            }
        }
        
        internal void RaiseOnRotateRever(object sender, System.EventArgs e)
        {
            if ((this.onRotateRever != null))
            {
                this.onRotateRever(sender, e);
            }
        }
        
        internal void RaiseOnPush(object sender, System.EventArgs e)
        {
            if ((this.onPush != null))
            {
                this.onPush(sender, e);
            }
        }
    }
}
