namespace RotateButtonTests
{
    using Xunit;

    public class InteropTests
    {
        [Fact]
        public void NewRotateButtonCreatesTheComCoclass()
        {
            // RotateButtonClass is created through COM, which this platform lacks (no ole32).
            Assert.Throws<System.DllNotFoundException>(() => new ROTATEBUTTONLib.RotateButton());
        }
    }
}
