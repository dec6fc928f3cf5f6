// The host's part: hands the app's assembly to the stand-in device, which starts the activity
// marked MainLauncher and takes the user's commands from the console.
using System;

static class Program
{
    static void Main()
    {
        Android.Device.Load(typeof(MelneRio.SplashScreen).Assembly);
        Android.Device.Run(Console.In, Console.Out);
    }
}
