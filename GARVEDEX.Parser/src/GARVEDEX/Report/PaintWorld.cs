using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace GARVEDEX.Report
{
    /// <summary>
    /// A world map whose countries can be filled with a colour. The coordinates file holds one
    /// line per country: its short code, then one or more x y points inside the country on the
    /// map ("FR 480 170", "US 210 190 40 80"); lines starting with # are comments. Filling floods
    /// the map region around each point.
    /// </summary>
    public class PaintWorld
    {
        readonly Dictionary<string, List<Point>> points = new Dictionary<string, List<Point>>(StringComparer.OrdinalIgnoreCase);

        public Bitmap BMP { get; private set; }

        /// <summary>
        /// A missing map gives a blank 1000 x 500 map; a missing coordinates file leaves every
        /// country unfillable.
        /// </summary>
        public PaintWorld(string imagePath, string coordinatesPath)
        {
            if (File.Exists(imagePath))
            {
                using (Image image = Image.FromFile(imagePath))
                    BMP = new Bitmap(image);
            }
            else
            {
                BMP = new Bitmap(1000, 500);
                using (Graphics g = Graphics.FromImage(BMP))
                    g.Clear(Color.White);
            }
            if (!File.Exists(coordinatesPath))
                return;
            foreach (string line in File.ReadAllLines(coordinatesPath))
            {
                string[] parts = line.Split(new char[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 3 || parts[0].StartsWith("#"))
                    continue;
                List<Point> list;
                if (!points.TryGetValue(parts[0], out list))
                    points.Add(parts[0], list = new List<Point>());
                for (int i = 1; i + 1 < parts.Length; i += 2)
                    list.Add(new Point(int.Parse(parts[i], CultureInfo.InvariantCulture), int.Parse(parts[i + 1], CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>
        /// Blends the colour (by its alpha) over each region of one map colour that holds one of
        /// the country's points. An unknown country is left as it is.
        /// </summary>
        public void FillCountry(string country, Color color)
        {
            List<Point> list;
            if (country == null || !points.TryGetValue(country, out list))
                return;
            int w = BMP.Width, h = BMP.Height;
            Rectangle rect = new Rectangle(0, 0, w, h);
            BitmapData data = BMP.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int[] pixels = new int[w * h];
            for (int y = 0; y < h; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * w, w);
            int a = color.A;
            foreach (Point p in list)
            {
                if (p.X < 0 || p.Y < 0 || p.X >= w || p.Y >= h)
                    continue;
                int old = pixels[p.Y * w + p.X];
                Color o = Color.FromArgb(old);
                int fill = Color.FromArgb(255, (color.R * a + o.R * (255 - a)) / 255,
                    (color.G * a + o.G * (255 - a)) / 255, (color.B * a + o.B * (255 - a)) / 255).ToArgb();
                if (fill == old)
                    continue;
                Stack<int> todo = new Stack<int>();
                todo.Push(p.Y * w + p.X);
                while (todo.Count > 0)
                {
                    int i = todo.Pop();
                    if (pixels[i] != old)
                        continue;
                    pixels[i] = fill;
                    int x = i % w;
                    if (x > 0) todo.Push(i - 1);
                    if (x < w - 1) todo.Push(i + 1);
                    if (i >= w) todo.Push(i - w);
                    if (i < w * (h - 1)) todo.Push(i + w);
                }
            }
            for (int y = 0; y < h; y++)
                Marshal.Copy(pixels, y * w, data.Scan0 + y * data.Stride, w);
            BMP.UnlockBits(data);
        }
    }
}
