namespace RotateButtonExample
{
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Uses AxRotateButton as a form's code does, on the stand-in control from stubs/, and turns or
    /// pushes the knob once for each argument: veer, rever or push.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            RotateButtonStub.RotateButtonControl control = new RotateButtonStub.RotateButtonControl();
            AxROTATEBUTTONLib.AxRotateButton button = new AxROTATEBUTTONLib.AxRotateButton();
            button.RotateVeer += (sender, e) => System.Console.WriteLine("RotateVeer from " + sender.GetType().Name);
            button.RotateRever += (sender, e) => System.Console.WriteLine("RotateRever from " + sender.GetType().Name);
            button.Push += (sender, e) => System.Console.WriteLine("Push from " + sender.GetType().Name);

            // AxHost's part, which Mono lacks: what CreateSink's ConnectionPointCookie does on Windows.
            System.Guid events = typeof(ROTATEBUTTONLib._DRotateButtonEvents).GUID;
            IConnectionPoint connectionPoint;
            ((IConnectionPointContainer)(control)).FindConnectionPoint(ref events, out connectionPoint);
            int cookie;
            connectionPoint.Advise(new AxROTATEBUTTONLib.AxRotateButtonEventMulticaster(button), out cookie);

            foreach (string move in args)
            {
                if ((move == "veer"))
                {
                    control.FireRotateVeer();
                }
                else if ((move == "rever"))
                {
                    control.FireRotateRever();
                }
                else if ((move == "push"))
                {
                    control.FirePush();
                }
                else
                {
                    System.Console.Error.WriteLine("unknown move: " + move);
                }
            }
        }
    }
}
