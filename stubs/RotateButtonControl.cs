// Stand-in for the native RotateButton ActiveX control (CLSID AA276845-F394-4D5C-9A6D-CEE1D0AB04D6),
// which this platform has no COM to create: a managed object with only what the project's code
// calls on the control, its about box and its _DRotateButtonEvents connection point, and the knob,
// whose Fire methods raise the control's events on every advised sink.
namespace RotateButtonStub
{
    using System.Runtime.InteropServices.ComTypes;

    public class RotateButtonControl : ROTATEBUTTONLib._DRotateButton, IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// HRESULT of FindConnectionPoint for an interface the control does not source.
        /// </summary>
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private System.Collections.Generic.Dictionary<int, ROTATEBUTTONLib._DRotateButtonEvents> sinks = new System.Collections.Generic.Dictionary<int, ROTATEBUTTONLib._DRotateButtonEvents>();

        private int lastCookie;

        public void AboutBox()
        {
            System.Console.WriteLine("RotateButton control (stand-in)");
        }

        public void FindConnectionPoint(ref System.Guid riid, out IConnectionPoint ppCP)
        {
            if ((riid != typeof(ROTATEBUTTONLib._DRotateButtonEvents).GUID))
            {
                throw new System.Runtime.InteropServices.COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            this.lastCookie = (this.lastCookie + 1);
            this.sinks.Add(this.lastCookie, ((ROTATEBUTTONLib._DRotateButtonEvents)(pUnkSink)));
            pdwCookie = this.lastCookie;
        }

        public void Unadvise(int dwCookie)
        {
            this.sinks.Remove(dwCookie);
        }

        public void FireRotateVeer()
        {
            foreach (ROTATEBUTTONLib._DRotateButtonEvents sink in this.AdvisedSinks())
            {
                sink.RotateVeer();
            }
        }

        public void FireRotateRever()
        {
            foreach (ROTATEBUTTONLib._DRotateButtonEvents sink in this.AdvisedSinks())
            {
                sink.RotateRever();
            }
        }

        public void FirePush()
        {
            foreach (ROTATEBUTTONLib._DRotateButtonEvents sink in this.AdvisedSinks())
            {
                sink.Push();
            }
        }

        /// <summary>
        /// The sinks advised now, copied so that a handler may advise or unadvise while they run.
        /// </summary>
        private System.Collections.Generic.List<ROTATEBUTTONLib._DRotateButtonEvents> AdvisedSinks()
        {
            return new System.Collections.Generic.List<ROTATEBUTTONLib._DRotateButtonEvents>(this.sinks.Values);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new System.NotImplementedException();
        }

        public void GetConnectionInterface(out System.Guid pIID)
        {
            throw new System.NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new System.NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new System.NotImplementedException();
        }
    }
}
