namespace OCR
{
    using System;

    public static class Program
    {
        // Usage: Example.exe TEXT LEFT TOP WIDTH HEIGHT (what the stand-in server sees on the screen, and its region of interest)
        public static void Main(string[] args)
        {
            OcrServer.Screen = args[0];
            // Fewer than five arguments, or a non-number here, throws before anything runs.
            SpeedOcrServer.Left = int.Parse(args[1]);
            SpeedOcrServer.Top = int.Parse(args[2]);
            SpeedOcrServer.Width = int.Parse(args[3]);
            SpeedOcrServer.Height = int.Parse(args[4]);
            // Register must run before either class is created, since creating one looks up its
            // server in the table Register fills.
            OcrServer.Register();

            Console.WriteLine("DoOCR: " + new Cls_OCR().DoOCR());
            SpeedOCR control = new SpeedOCR();
            int left = 0, top = 0, width = 0, height = 0;
            object found = control.GetROI(ref left, ref top, ref width, ref height);
            Console.WriteLine("GetROI: {0} {1} {2} {3} {4}", found, left, top, width, height);
            control.ReDraw();
            Console.WriteLine("ReDraw: " + SpeedOcrServer.ReDraws);
        }
    }
}
