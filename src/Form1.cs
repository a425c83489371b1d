/*
 * A Windows Forms window that plots 2000 random points from either of two generators, WH or Kiss,
 * each passed where a Random is expected. Each button builds the points one of three ways: uniform
 * pairs, Box-Muller normal pairs, or a Metropolis random-walk chain whose target is normal2var.
 * The points go to plot, which draws them into a 200x200 bitmap shown in pictureBox1 below the
 * Close button. The form grows to fit that bitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;




namespace mcmc
{
    /// <summary>
    /// Form1 объединяет простые операции по считыванию данных и
    /// визуализации расчетов.
    /// </summary>
    public partial class Form1 : Form
    {
        private System.Windows.Forms.Button buttonWHNormal;
        private System.Windows.Forms.Button buttonWHmcmc;
        private System.Windows.Forms.Button buttonKissNormal;
        private System.Windows.Forms.Button buttonKissMCMC;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonWHUni;
        private System.Windows.Forms.Button buttonKissUni;
        private System.ComponentModel.Container components;

        public Form1()
        {
            // Must run before any click handler, because plot reads buttonClose and pictureBox1,
            // which are created here.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonWHNormal = new System.Windows.Forms.Button();
            this.buttonWHmcmc = new System.Windows.Forms.Button();
            this.buttonKissNormal = new System.Windows.Forms.Button();
            this.buttonKissMCMC = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonWHUni = new System.Windows.Forms.Button();
            this.buttonKissUni = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonWHNormal
            // 
            this.buttonWHNormal.Location = new System.Drawing.Point(34, 47);
            this.buttonWHNormal.Name = "buttonWHNormal";
            this.buttonWHNormal.Size = new System.Drawing.Size(75, 23);
            this.buttonWHNormal.TabIndex = 1;
            this.buttonWHNormal.Text = "WH-normal";
            this.buttonWHNormal.UseVisualStyleBackColor = true;
            this.buttonWHNormal.Click += new System.EventHandler(this.buttonWHNormal_Click);
            // 
            // buttonWHmcmc
            // 
            this.buttonWHmcmc.Location = new System.Drawing.Point(34, 92);
            this.buttonWHmcmc.Name = "buttonWHmcmc";
            this.buttonWHmcmc.Size = new System.Drawing.Size(75, 23);
            this.buttonWHmcmc.TabIndex = 2;
            this.buttonWHmcmc.Text = "WH-mcmc";
            this.buttonWHmcmc.UseVisualStyleBackColor = true;
            this.buttonWHmcmc.Click += new System.EventHandler(this.buttonWHmcmc_Click);
            // 
            // buttonKissNormal
            // 
            this.buttonKissNormal.Location = new System.Drawing.Point(167, 47);
            this.buttonKissNormal.Name = "buttonKissNormal";
            this.buttonKissNormal.Size = new System.Drawing.Size(75, 23);
            this.buttonKissNormal.TabIndex = 3;
            this.buttonKissNormal.Text = "Kiss-normal";
            this.buttonKissNormal.UseVisualStyleBackColor = true;
            this.buttonKissNormal.Click += new System.EventHandler(this.buttonKissNormal_Click);
            // 
            // buttonKissMCMC
            // 
            this.buttonKissMCMC.Location = new System.Drawing.Point(167, 92);
            this.buttonKissMCMC.Name = "buttonKissMCMC";
            this.buttonKissMCMC.Size = new System.Drawing.Size(75, 23);
            this.buttonKissMCMC.TabIndex = 4;
            this.buttonKissMCMC.Text = "Kiss-mcmc";
            this.buttonKissMCMC.UseVisualStyleBackColor = true;
            this.buttonKissMCMC.Click += new System.EventHandler(this.buttonKissMCMC_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(98, 187);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 187);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 51);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // buttonWHUni
            // 
            this.buttonWHUni.Location = new System.Drawing.Point(36, 140);
            this.buttonWHUni.Name = "buttonWHUni";
            this.buttonWHUni.Size = new System.Drawing.Size(75, 23);
            this.buttonWHUni.TabIndex = 6;
            this.buttonWHUni.Text = "WH-uni";
            this.buttonWHUni.UseVisualStyleBackColor = true;
            this.buttonWHUni.Click += new System.EventHandler(this.buttonWHUni_Click);
            // 
            // buttonKissUni
            // 
            this.buttonKissUni.Location = new System.Drawing.Point(171, 141);
            this.buttonKissUni.Name = "buttonKissUni";
            this.buttonKissUni.Size = new System.Drawing.Size(75, 23);
            this.buttonKissUni.TabIndex = 7;
            this.buttonKissUni.Text = "Kiss-uni";
            this.buttonKissUni.UseVisualStyleBackColor = true;
            this.buttonKissUni.Click += new System.EventHandler(this.buttonKissUni_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 263);
            this.Controls.Add(this.buttonKissUni);
            this.Controls.Add(this.buttonWHUni);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonKissMCMC);
            this.Controls.Add(this.buttonKissNormal);
            this.Controls.Add(this.buttonWHmcmc);
            this.Controls.Add(this.buttonWHNormal);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// normal2var функция вычисляет плотность двумерного нормального распредления в точке (x,y).
        /// </summary>
        /// <param name="x">аргумент X.</param>
        /// <param name="y">аргумент y.</param>
        /// <returns>Значение вероятности плотности нормального распредления в точке (x, y).</returns>


        private double normal2var(double x, double y)
        {
            double p;

            // 0.5/π equals 1/(2π), the normalizing constant of the standard bivariate normal with
            // unit variances and no correlation; at (0,0) the density is about 0.159.
            double ssigma2pi = 0.5 / Math.PI;

            p = ssigma2pi * Math.Exp(-0.5*(x*x+y*y));

            return p;
        }

        /// <summary>
        /// uniPoints возвращает пары последовательных равномерных чисел (u1, u2).
        /// </summary>
        private PointF[] uniPoints(Random rnd)
        {
            // Each point uses two draws from rnd, so one plot takes 4000 draws.
            PointF[] pts = new PointF[2000];
            for (int i = 0; i < pts.Length; i++)
                pts[i] = new PointF((float)rnd.NextDouble(), (float)rnd.NextDouble());
            return pts;
        }

        /// <summary>
        /// normalPoints возвращает пары стандартных нормальных чисел (преобразование Бокса-Мюллера).
        /// </summary>
        private PointF[] normalPoints(Random rnd)
        {
            PointF[] pts = new PointF[2000];
            for (int i = 0; i < pts.Length; i++)
            {
                // NextDouble returns values in [0,1), so 1 - NextDouble lies in (0,1] and Log
                // never receives zero; r is 0 when the draw is 0.
                double r = Math.Sqrt(-2 * Math.Log(1 - rnd.NextDouble()));
                double phi = 2 * Math.PI * rnd.NextDouble();
                pts[i] = new PointF((float)(r * Math.Cos(phi)), (float)(r * Math.Sin(phi)));
            }
            return pts;
        }

        /// <summary>
        /// mcmcPoints возвращает цепь Метрополиса со случайным блужданием для плотности normal2var.
        /// </summary>
        private PointF[] mcmcPoints(Random rnd)
        {
            PointF[] pts = new PointF[2000];
            // The chain starts at the density's peak and keeps every step, so the first points sit
            // near the origin.
            double x = 0, y = 0;
            for (int i = 0; i < pts.Length; i++)
            {
                // Each proposal adds a uniform step in [-1,1) to each coordinate. The step is
                // symmetric, so the acceptance test needs no correction term.
                double xn = x + 2 * rnd.NextDouble() - 1;
                double yn = y + 2 * rnd.NextDouble() - 1;
                // A ratio of 1 or more always accepts, since NextDouble is below 1. The 1/(2π)
                // factor cancels. From (0,0) to (1,0) the ratio is exp(-0.5) ≈ 0.607. A rejected
                // step repeats the current point in pts.
                if (rnd.NextDouble() < normal2var(xn, yn) / normal2var(x, y))
                {
                    x = xn;
                    y = yn;
                }
                pts[i] = new PointF((float)x, (float)y);
            }
            return pts;
        }

        /// <summary>
        /// plot рисует точки квадрата [min, max]x[min, max] в pictureBox1 под кнопкой Close.
        /// </summary>
        private void plot(PointF[] pts, float min, float max)
        {
            Bitmap bmp = new Bitmap(200, 200);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                foreach (PointF p in pts)
                    g.FillRectangle(Brushes.DarkBlue, (p.X - min) / (max - min) * 198, (max - p.Y) / (max - min) * 198, 2, 2);
            }
            // AutoSize on both the picture box and the form lets the 200x200 image show in full
            // below Close.
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.Location = new Point(12, this.buttonClose.Bottom + 6);
            this.AutoSize = true;
            this.pictureBox1.Image = bmp;
        }

        private void buttonWHNormal_Click(object sender, EventArgs e)
        {
            // Normal and MCMC plots use the square [-4,4], while the uniform plots use the unit
            // square.
            plot(normalPoints(new WH()), -4, 4);
        }

        private void buttonWHmcmc_Click(object sender, EventArgs e)
        {
            plot(mcmcPoints(new WH()), -4, 4);
        }

        private void buttonWHUni_Click(object sender, EventArgs e)
        {
            plot(uniPoints(new WH()), 0, 1);
        }

        private void buttonKissNormal_Click(object sender, EventArgs e)
        {
            plot(normalPoints(new Kiss()), -4, 4);
        }

        private void buttonKissMCMC_Click(object sender, EventArgs e)
        {
            plot(mcmcPoints(new Kiss()), -4, 4);
        }

        private void buttonKissUni_Click(object sender, EventArgs e)
        {
            plot(uniPoints(new Kiss()), 0, 1);
        }
        
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
