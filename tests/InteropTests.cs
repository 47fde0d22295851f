/*
 * Checks that the interop types reach the in-process OCR servers: each test sets the servers'
 * static fields, calls through Cls_OCR or SpeedOCR, then compares what comes back.
 */
namespace OCR
{
    using Xunit;

    public class InteropTests
    {
        public InteropTests()
        {
            // xUnit builds a new instance for each test, so the creation delegates are in place
            // before every test.
            OcrServer.Register();
        }

        [Fact]
        public void DoOCRReturnsTheServersText()
        {
            OcrServer.Screen = "正常 123";
            Assert.Equal("正常 123", new Cls_OCR().DoOCR());
        }

        [Fact]
        public void GetROIFillsInTheRegionAndReturnsTheServersValue()
        {
            SpeedOcrServer.Left = 10;
            SpeedOcrServer.Top = 20;
            SpeedOcrServer.Width = 300;
            SpeedOcrServer.Height = 40;
            int left = 0, top = 0, width = 0, height = 0;
            Assert.Equal(true, new SpeedOCR().GetROI(ref left, ref top, ref width, ref height));
            Assert.Equal(new[] { 10, 20, 300, 40 }, new[] { left, top, width, height });
        }

        [Fact]
        public void ReDrawReachesTheServer()
        {
            // ReDraws is static and shared, so this compares against its own starting count.
            int before = SpeedOcrServer.ReDraws;
            new SpeedOCR().ReDraw();
            Assert.Equal(before + 1, SpeedOcrServer.ReDraws);
        }
    }
}
