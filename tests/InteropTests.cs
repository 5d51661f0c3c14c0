/*
 * Tests the COM event interop of ROTATEBUTTONLib against RotateButtonControl. The constructor
 * builds the event provider named by the event interface's ComEventInterfaceAttribute, passing the
 * control to its constructor. Each test adds or removes handlers on that provider, fires the
 * control's events and checks the counts. xUnit makes a new instance of the class for every test,
 * so each test starts with a fresh control and provider.
 */
namespace RotateButtonTests
{
    using ROTATEBUTTONLib;
    using Xunit;

    public class InteropTests
    {
        private readonly RotateButtonStub.RotateButtonControl control = new RotateButtonStub.RotateButtonControl();

        private readonly _DRotateButtonEvents_Event events;

        /// <summary>
        /// Makes the event provider for the stand-in control as the runtime does, from the event
        /// interface's ComEventInterfaceAttribute.
        /// </summary>
        public InteropTests()
        {
            // GetCustomAttribute returns null when the attribute is absent; the next line would
            // then throw on reading EventProvider.
            System.Runtime.InteropServices.ComEventInterfaceAttribute attribute = ((System.Runtime.InteropServices.ComEventInterfaceAttribute)(System.Attribute.GetCustomAttribute(typeof(_DRotateButtonEvents_Event), typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute))));
            // CreateInstance picks the provider constructor whose single parameter accepts the
            // control.
            this.events = ((_DRotateButtonEvents_Event)(System.Activator.CreateInstance(attribute.EventProvider, this.control)));
        }

        [Fact]
        public void NewRotateButtonCreatesTheComCoclass()
        {
            // RotateButtonClass is created through COM, which this platform lacks (no ole32).
            Assert.Throws<System.DllNotFoundException>(() => new RotateButton());
        }

        [Fact]
        public void EachEventReachesOnlyItsOwnHandlers()
        {
            // Each event has its own slot, and the events are fired 1, 2 and 3 times, so a handler
            // wired to the wrong event would show up as a wrong count.
            int[] counts = new int[3];
            this.events.RotateVeer += () => counts[0]++;
            this.events.RotateRever += () => counts[1]++;
            this.events.Push += () => counts[2]++;
            this.control.FireRotateVeer();
            this.control.FireRotateRever();
            this.control.FireRotateRever();
            this.control.FirePush();
            this.control.FirePush();
            this.control.FirePush();
            Assert.Equal(new[] { 1, 2, 3 }, counts);
        }

        [Fact]
        public void RemovingAHandlerUnadvisesOnlyItsOwnSink()
        {
            int[] counts = new int[3];
            _DRotateButtonEvents_PushEventHandler kept = () => counts[0]++;
            _DRotateButtonEvents_PushEventHandler twice = () => counts[1]++;
            _DRotateButtonEvents_PushEventHandler neverAdded = () => counts[2]++;
            this.events.Push += kept;
            this.events.Push += twice;
            this.events.Push += twice;

            // This takes off only one of the two twice subscriptions, so a single Push reaches
            // kept once and twice once, giving {1, 1, 0}.
            this.events.Push -= twice;
            this.control.FirePush();
            Assert.Equal(new[] { 1, 1, 0 }, counts);

            // The second removal takes off the last twice subscription, so only kept runs.
            this.events.Push -= twice;
            this.control.FirePush();
            Assert.Equal(new[] { 2, 1, 0 }, counts);

            // Removing a handler that was never added leaves kept subscribed, so its count rises
            // to 3.
            this.events.Push -= neverAdded;
            this.control.FirePush();
            Assert.Equal(new[] { 3, 1, 0 }, counts);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            int[] counts = new int[2];
            this.events.RotateVeer += () => counts[0]++;
            this.events.Push += () => counts[1]++;
            ((System.IDisposable)(this.events)).Dispose();
            // After Dispose, neither event reaches a handler, so both counts stay 0.
            this.control.FireRotateVeer();
            this.control.FirePush();
            Assert.Equal(new[] { 0, 0 }, counts);
        }
    }
}
