/*
 * Drives the application's entry point and Form1's animation, reading private fields by
 * reflection. The first test hooks the static Application.Idle event so that, once Main's message
 * loop is idle, the handler finds the open Form1, checks its two controls and closes it, which
 * lets Main return. The second test shows a form, clicks the button, then fires the timer by hand
 * and samples pixels at fixed tick counts to check each stage of the shape. Both tests touch
 * shared static Application state, so parallel runs are disabled.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void MainOpensForm1WithButtonAndPictureBox()
        {
            Form1 opened = null;
            bool hasControls = false;
            // Closing the form ends Application.Run, so the invoked entry point returns; without
            // this handler the test would block forever.
            EventHandler close = (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is Form1) opened = (Form1)f;
                }
                // If Form1 is not open yet, a later idle event tries again.
                if (opened == null) return;
                hasControls = opened.Controls["button1"] is Button && opened.Controls["pictureBox1"] is PictureBox;
                opened.Close();
            };
            Application.Idle += close;
            try
            {
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                // Unhooking keeps this static handler from firing in later tests.
                Application.Idle -= close;
            }
            Assert.NotNull(opened);
            Assert.True(hasControls);
        }

        [Fact]
        public void ButtonStartsAnimationThatRunsAndRepeats()
        {
            using (var form = new Form1())
            {
                form.Show();
                var timer = (Timer)typeof(Form1).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Invoking the protected OnTick raises Tick synchronously, so frames advance
                // exactly, without waiting on the clock.
                var onTick = typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance);
                var box = (PictureBox)form.Controls["pictureBox1"];
                ((Button)form.Controls["button1"]).PerformClick();
                Assert.True(timer.Enabled);

                int ticks = 0;
                Func<int, int, bool> white = (x, y) =>
                {
                    var image = (Bitmap)box.BackgroundImage;
                    // Offsets are from the image centre with negative y upward; a red channel
                    // above 128 counts as white.
                    return image.GetPixel(image.Width / 2 + x, image.Height / 2 + y).R > 128;
                };
                // The tick count is cumulative, so n is an absolute tick: tickTo(22) from 0 runs
                // 22 ticks, then tickTo(23) runs just one.
                Action<int> tickTo = n => { while (ticks < n) { onTick.Invoke(timer, new object[] { EventArgs.Empty }); ticks++; } };

                tickTo(22);   // the pause: only the black background
                Assert.False(white(0, 0));
                var frame = box.BackgroundImage;
                var graphics = (Graphics)typeof(Form1).GetField("g", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                tickTo(23);   // the diamond, corners 141 from the centre; the last frame and its graphics are released
                // A disposed Bitmap or Graphics throws ArgumentException on property access, which
                // is how these asserts detect release.
                Assert.Throws<ArgumentException>(() => frame.Width);
                Assert.Throws<ArgumentException>(() => graphics.SmoothingMode);
                Assert.True(white(0, 0));
                Assert.True(white(0, -130));
                Assert.False(white(90, -90));
                tickTo(33);   // turning: the top corner has moved right
                Assert.False(white(0, -135));
                tickTo(67);   // the upright square, corners near 99
                Assert.True(white(90, -90));
                Assert.False(white(0, -120));
                tickTo(107);  // still whole before it shrinks
                Assert.True(white(80, -80));
                tickTo(136);  // shrunk to about 70
                Assert.True(white(60, -60));
                Assert.False(white(80, -80));
                Assert.False(white(0, -100));
                tickTo(189);  // the four triangles have closed in
                Assert.True(white(0, -100));
                Assert.True(white(100, 0));
                Assert.True(white(0, 100));
                Assert.True(white(-100, 0));
                Assert.False(white(80, -80));
                tickTo(190);  // the diamond again
                Assert.True(white(0, -130));
                Assert.False(white(90, -90));
                tickTo(211);  // the second cycle pauses on the diamond
                Assert.True(white(0, -135));
                tickTo(222);  // and turns again
                Assert.False(white(0, -135));
            }
        }
    }
}
