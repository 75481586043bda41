/*
 * Tests the two static helpers: ChangeToColor must give every pixel the target RGB while keeping
 * the source alpha, and getConcurrentApps must return an empty string until a second process with
 * this process's name is running.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Xunit;

namespace tpminfo.Tests
{
    public class ClassTests
    {
        [Fact]
        public void ChangeToColor_TakesColourAndKeepsAlpha()
        {
            var bitmap = new Bitmap(3, 1);
            bitmap.SetPixel(0, 0, Color.FromArgb(255, 10, 20, 30));
            // This pixel's expected result is (128, 1, 2, 3): alpha 128 comes from the source and
            // RGB from the target colour.
            bitmap.SetPixel(1, 0, Color.FromArgb(128, 200, 100, 0));
            bitmap.SetPixel(2, 0, Color.FromArgb(0, 0, 0, 0));

            var result = ClassMyImages.ChangeToColor(bitmap, Color.FromArgb(1, 2, 3));

            Assert.Equal(new Size(3, 1), result.Size);
            Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), result.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.FromArgb(128, 1, 2, 3).ToArgb(), result.GetPixel(1, 0).ToArgb());
            // The fully transparent pixel is checked on alpha alone.
            Assert.Equal(0, result.GetPixel(2, 0).A);
        }

        [Fact]
        public void GetConcurrentApps_ReportsOnlyAnotherProcessOfTheSameName()
        {
            // The first call runs before anything is started, so it needs no other process to
            // share the test runner's name.
            Assert.Equal("", ClassInstances.getConcurrentApps());

            // A copy of sleep named after this process stands in for a second copy of the program.
            var current = Process.GetCurrentProcess();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tpminfo-instance-" + current.Id));
            // The copy's file name equals ProcessName, so GetProcessesByName finds it under a
            // different Id.
            var copy = Path.Combine(dir.FullName, current.ProcessName);
            File.Copy("/bin/sleep", copy, true);
            using (var other = Process.Start(copy, "30"))
            {
                try
                {
                    Assert.Contains("already running", ClassInstances.getConcurrentApps());
                }
                finally
                {
                    // Kill and wait come before the directory is deleted, so the executable is no
                    // longer running when its file is removed.
                    other.Kill();
                    other.WaitForExit();
                    dir.Delete(true);
                }
            }
        }
    }
}
