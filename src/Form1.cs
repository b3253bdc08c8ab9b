/*
 * Animates a white figure on a black picture box. The button click builds the corner points of a
 * diamond and of four triangles far outside it, then starts the timer, and each tick calls draw to
 * render one frame. draw keeps the animation state in fields between ticks: after a pause the
 * diamond turns 45 degrees into an axis-aligned square, pauses again, shrinks, and then four
 * triangles slide in toward its sides. The figure is then reset to the starting diamond and the
 * cycle repeats. The point arrays exist only after the click, which is also the only place the
 * timer is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        // ссылка объект класса Bitmap, который будет хранить изображение
        Bitmap myBitmap;
        // графический контекст, связанный  с myBitmap
        Graphics g;
        // Шаг смещения за тик (в button1_Click — множитель удаления треугольников)
        int t;

        /// <summary>
        /// Turns a point about the origin by a in degrees, using the standard rotation matrix.
        /// Casting to int truncates toward zero, so (0, -141) at 45 degrees gives (99, -99). Point
        /// is a struct, so the caller's point is not changed.
        /// </summary>
        Point rotate(Point p, Double a)
        {
            a = Math.PI * a / 180;
            double x = p.X * Math.Cos(a) - p.Y * Math.Sin(a);
            double y = p.X * Math.Sin(a) + p.Y * Math.Cos(a);
            p.X = (int)x;
            p.Y = (int)y;
            return p;
        }
        // Кисть заполнения
        SolidBrush fill = new SolidBrush(Color.White);
        // Кисть для заполнения черным
        SolidBrush fon = new SolidBrush(Color.Black);
        // Массивы точек

        Point[] myPointConst; // исходный квадрат
        /// <summary>
        /// myPoint is the square as currently drawn; the triangle arrays below are the moving
        /// copies of the constant triangles.
        /// </summary>
        Point[] myPoint; // новый квадрат
        Point[] pointTrConstT, pointTrConstR, pointTrConstD, pointTrConstL; // треугольники
        Point[] pointTrR, pointTrD, pointTrL, pointTrTop; // новые треугольники
        // Текущий угол отклонения
        int alpfa = 0;
        /// <summary>
        /// Both pause counters are tick counts that persist between timer ticks.
        /// </summary>
        int pauseBeforeShrink = 0;
        int pauseBeforeTurn = 0;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds all geometry on each click. The diamond's corners sit on the axes at distance
        /// 141 from the centre.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            myPointConst = new Point[] { new Point(0, -141), new Point(141, 0), new Point(0, 141), new Point(-141, 0) };
            myPoint = new Point[4];
            t = 4;
            // With t = 4 each triangle's base lies 280 from the centre, and its apex lies 71
            // beyond that, at 351.
            pointTrConstT = new Point[] { new Point(-70, -70 * t), new Point(0, -70 * t - 71), new Point(70, -70 * t) };
            pointTrConstR = new Point[] { new Point(70 * t, -70), new Point(70 * t + 71, 0), new Point(70 * t, 70) };
            pointTrConstD = new Point[] { new Point(70, 70 * t), new Point(0, 70 * t + 71), new Point(-70, 70 * t) };
            pointTrConstL = new Point[] { new Point(-70 * t, 70), new Point(-70 * t - 71, 0), new Point(-70 * t, -70) };
            pointTrR = new Point[3];
            pointTrD = new Point[3];
            pointTrL = new Point[3];
            pointTrTop = new Point[3];
            timer1.Enabled = true;
        }

        private void draw()
        {
            // Создаем графический контекст
            myBitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            g = Graphics.FromImage(myBitmap);

            
            // Заливаем фон
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Drawn before the translation, so these are plain pixel coordinates covering the
            // whole bitmap.
            g.FillRectangle(fon, 0, 0, 500, 400);
            // Moves the origin to the picture box centre, (200, 200) for 400x400, so all figure
            // points are centre-relative.
            g.TranslateTransform(pictureBox1.Width / 2f, pictureBox1.Height / 2f);

            // Заполняем фигуру
            g.FillPolygon(fill, myPoint);

            // pauseBeforeTurn counts the first 21 ticks before anything moves; resetting it to 0 at
            // the end of a cycle repeats this pause.
            if (pauseBeforeTurn > 20)
            {
                // Turns one degree per tick, 45 ticks in all. Each angle is recomputed from the
                // constant corners, so truncation error does not accumulate.
                if (alpfa < 45)
                {
                    alpfa++;
                    pauseBeforeShrink = 0;
                    myPoint[0] = rotate(myPointConst[0], alpfa);
                    myPoint[1] = rotate(myPointConst[1], alpfa);
                    myPoint[2] = rotate(myPointConst[2], alpfa);
                    myPoint[3] = rotate(myPointConst[3], alpfa);
                }
                else
                {
                    // Once turned, pauseBeforeShrink counts 41 more ticks before shrinking starts; it is
                    // cleared on every rotation step, so the pause restarts each cycle.
                    if (pauseBeforeShrink > 40)
                    {
                        // Each vertex moves 1 pixel diagonally inward per tick, keeping a square.
                        // Starting from X = 99 this takes 29 ticks to reach a half-side of 70. The
                        // triangles are reset to their far positions every tick, so they start
                        // from there when shrinking ends.
                        if (myPoint[0].X > 70)
                        {
                            t = 1;
                            myPoint[0].X -= t;
                            myPoint[0].Y += t;
                            myPoint[1].X -= t;
                            myPoint[1].Y -= t;
                            myPoint[2].X += t;
                            myPoint[2].Y -= t;
                            myPoint[3].X += t;
                            myPoint[3].Y += t;
                            pointTrTop[0] = pointTrConstT[0];
                            pointTrTop[1] = pointTrConstT[1];
                            pointTrTop[2] = pointTrConstT[2];
                            pointTrR[0] = pointTrConstR[0];
                            pointTrR[1] = pointTrConstR[1];
                            pointTrR[2] = pointTrConstR[2];
                            pointTrD[0] = pointTrConstD[0];
                            pointTrD[1] = pointTrConstD[1];
                            pointTrD[2] = pointTrConstD[2];
                            pointTrL[0] = pointTrConstL[0];
                            pointTrL[1] = pointTrConstL[1];
                            pointTrL[2] = pointTrConstL[2];
                        }
                        else
                        {
                            // Here t is reused as the triangles' step of 4 pixels per tick.
                            t = 4;
                            g.FillPolygon(fill, pointTrTop);
                            g.FillPolygon(fill, pointTrR);
                            g.FillPolygon(fill, pointTrD);
                            g.FillPolygon(fill, pointTrL);
                            // pointTrR[0].X goes 280, 276, … and stops at 72 after 52 steps. Each
                            // triangle then lies just off a side of the 140-wide square, with its
                            // apex at 143, close to the diamond's corners at 141.
                            if (pointTrR[0].X > 73)
                            {
                                pointTrTop[0].Y += t;
                                pointTrTop[1].Y += t;
                                pointTrTop[2].Y += t;
                                pointTrR[0].X -= t;
                                pointTrR[1].X -= t;
                                pointTrR[2].X -= t;
                                pointTrD[0].Y -= t;
                                pointTrD[1].Y -= t;
                                pointTrD[2].Y -= t;
                                pointTrL[0].X += t;
                                pointTrL[1].X += t;
                                pointTrL[2].X += t;
                            }
                            else
                            {
                                // Swaps back to the exact diamond and restarts the turn pause.
                                // pauseBeforeShrink is cleared again by the next rotation step.
                                myPoint[0] = myPointConst[0];
                                myPoint[1] = myPointConst[1];
                                myPoint[2] = myPointConst[2];
                                myPoint[3] = myPointConst[3];
                                pauseBeforeTurn = 0;
                                alpfa = 0;
                            }
                        }
                    }
                    else pauseBeforeShrink++;
                }
            }
            else pauseBeforeTurn++;

            // A new bitmap is created every tick and replaces the previous background image,
            // which is released together with this tick's graphics context.
            g.Dispose();
            Image old = pictureBox1.BackgroundImage;
            pictureBox1.BackgroundImage = myBitmap;
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// One frame per tick; nothing runs until button1_Click enables the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            draw();
        }
    }
}
