/*
 * Tests AxRotateButton against RotateButtonControl. The about-box calls must throw
 * InvalidActiveXStateException both before and after the lifecycle hooks run. An
 * AxRotateButtonEventMulticaster over the button is advised on the control's connection point by
 * hand, and each fired event must reach only its own handler, with the button as sender.
 */
namespace RotateButtonTests
{
    using Xunit;

    public class AxRotateButtonTests
    {
        /// <summary>
        /// Calls the lifecycle methods that AxHost calls when it creates and destroys the control.
        /// </summary>
        private class HostedAxRotateButton : AxROTATEBUTTONLib.AxRotateButton
        {
            public void CreateAndDestroyControl()
            {
                this.AttachInterfaces();
                this.CreateSink();
                this.DetachSink();
            }
        }

        [Fact]
        public void AboutBoxWithoutAControlThrowsAlsoAfterAFailedLifecycle()
        {
            HostedAxRotateButton button = new HostedAxRotateButton();
            // Both AboutBox and AxHost's ShowAboutBox must throw while no lifecycle hook has run
            // yet.
            Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => button.AboutBox());
            Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => button.ShowAboutBox());
            // Running attach, sink creation and sink removal in AxHost's order must still leave
            // both about-box calls throwing.
            button.CreateAndDestroyControl();
            Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => button.AboutBox());
            Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => button.ShowAboutBox());
        }

        [Fact]
        public void EachNoticeReachesOnlyItsOwnHandlersWithTheControlAsSender()
        {
            RotateButtonStub.RotateButtonControl control = new RotateButtonStub.RotateButtonControl();
            AxROTATEBUTTONLib.AxRotateButton button = new AxROTATEBUTTONLib.AxRotateButton();
            System.Collections.Generic.List<string> heard = new System.Collections.Generic.List<string>();
            // Kept in a variable so that this same delegate instance can be removed later.
            System.EventHandler veer = (sender, e) => { Assert.Same(button, sender); heard.Add("RotateVeer"); };
            button.RotateVeer += veer;
            button.RotateRever += (sender, e) => { Assert.Same(button, sender); heard.Add("RotateRever"); };
            button.Push += (sender, e) => { Assert.Same(button, sender); heard.Add("Push"); };
            // What AxHost's CreateSink does on Windows, which Mono's AxHost cannot.
            System.Guid events = typeof(ROTATEBUTTONLib._DRotateButtonEvents).GUID;
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            control.FindConnectionPoint(ref events, out connectionPoint);
            int cookie;
            connectionPoint.Advise(new AxROTATEBUTTONLib.AxRotateButtonEventMulticaster(button), out cookie);

            // Events fire in a different order from their subscription, so the list checks that
            // each handler runs for its own event, in firing order.
            control.FirePush();
            control.FireRotateVeer();
            control.FireRotateRever();
            Assert.Equal(new[] { "Push", "RotateVeer", "RotateRever" }, heard);

            button.RotateVeer -= veer;
            control.FireRotateVeer();
            // With the veer handler removed, firing RotateVeer adds nothing, so the list keeps its
            // three earlier entries.
            Assert.Equal(3, heard.Count);
        }
    }
}
