// Stand-in for the Windows OCR COM server, which cannot be had here: it answers the calls of the
// interop types in src/TelreVan/Interop/OCR.cs, and Register() plays the part of registering the server.
namespace OCR
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class OcrServer : _Cls_OCR
    {
        public static string Screen = "";

        public string DoOCR()
        {
            return Screen;
        }

        // Mono's System.__ComObject asks this table for a creation delegate before it calls ole32's CoCreateInstance.
        public static void Register()
        {
            Hashtable table = (Hashtable)typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            table[typeof(Cls_OCRClass)] = new ObjectCreationDelegate(aggregator => Marshal.GetIUnknownForObject(new OcrServer()));
            table[typeof(SpeedOCRClass)] = new ObjectCreationDelegate(aggregator => Marshal.GetIUnknownForObject(new SpeedOcrServer()));
        }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class SpeedOcrServer : _SpeedOCR
    {
        public static int Left, Top, Width, Height, ReDraws;

        public object GetROI(ref int nLeft, ref int nTop, ref int nWidth, ref int nHeight)
        {
            nLeft = Left;
            nTop = Top;
            nWidth = Width;
            nHeight = Height;
            return Width > 0 && Height > 0;
        }

        public void ReDraw()
        {
            ReDraws++;
        }
    }
}
