/*
 * Uses xUnit to check that each plotting button of Form1 draws more than 1000 dark pixels into
 * pictureBox1, and that buttonClose disposes the form. Uniform plots must spread evenly over the
 * four quadrants, and the rest must crowd into the central box.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace mcmc.Tests
{
    public class FormTests
    {
        [Theory]
        [InlineData("buttonWHUni", true)]
        [InlineData("buttonKissUni", true)]
        [InlineData("buttonWHNormal", false)]
        [InlineData("buttonKissNormal", false)]
        [InlineData("buttonWHmcmc", false)]
        [InlineData("buttonKissMCMC", false)]
        public void ButtonPlotsItsPoints(string name, bool uniform)
        {
            using (Form1 form = new Form1())
            {
                // Button.PerformClick raises Click only when the button can be selected, which
                // needs a shown form.
                form.Show();
                ((Button)form.Controls[name]).PerformClick();
                Bitmap bmp = (Bitmap)((PictureBox)form.Controls["pictureBox1"]).Image;
                int[] quadrant = new int[4];
                int dark = 0, central = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5)
                        {
                            dark++;
                            // Left or right adds 0 or 1 and top or bottom adds 0 or 2, so a
                            // bottom-right pixel lands in quadrant 3.
                            quadrant[(x < bmp.Width / 2 ? 0 : 1) + (y < bmp.Height / 2 ? 0 : 2)]++;
                            if (x > bmp.Width / 4 && x < bmp.Width * 3 / 4 && y > bmp.Height / 4 && y < bmp.Height * 3 / 4)
                                central++;
                        }
                Assert.True(dark > 1000);
                // Each quadrant must hold 20 to 30 percent of the dark pixels, for example 800 to
                // 1200 out of 4000.
                if (uniform)
                    foreach (int q in quadrant)
                        Assert.InRange(q, dark / 5, dark * 3 / 10);
                else
                    Assert.True(central > dark * 3 / 4);
            }
        }

        [Fact]
        public void CloseClosesTheForm()
        {
            Form1 form = new Form1();
            form.Show();
            ((Button)form.Controls["buttonClose"]).PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
