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
            Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => button.AboutBox());
            Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => button.ShowAboutBox());
            button.CreateAndDestroyControl();
            Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => button.AboutBox());
            Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => button.ShowAboutBox());
        }
    }
}
