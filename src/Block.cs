/*
 * Represents one square tile whose four edges each carry a colour index. A filled tile is drawn as
 * four coloured triangles that meet at the centre, each labelled with its index, and an empty tile
 * uses a shared placeholder image. Every tile shares the same static state: the palette with its
 * brushes, the placeholder bitmap and the label font. SelectFont and ConstructEmptyBlockBitmap
 * read Form1.blockSize, so they need to run before CreateNewBitmap or UseEmptyBitmap produce
 * images at the current size.
 */
using System;
using System.Linq;
using System.Drawing;
using QuadraVex.Properties;

namespace QuadraVex
{
    public class Block
    {
        /// <summary>
        /// Palette addressed by index. The edge colour fields hold these indices, and the label
        /// drawn on each triangle is the index itself. ColorSelector overwrites entries in place.
        /// </summary>
        public static Color[] colors = { Color.FromArgb(255, 0, 0, 0), Color.FromArgb(255, 128, 255, 130), Color.FromArgb(255, 255, 0, 0), Color.FromArgb(255, 166, 166, 255), Color.FromArgb(255, 255, 255, 0),
                              Color.FromArgb(255, 0, 240, 0), Color.FromArgb(255, 0, 0, 255), Color.FromArgb(255, 0, 128,   0), Color.FromArgb(255, 128, 128, 128), Color.FromArgb(255, 255, 255, 255) };
        /// <summary>
        /// Holds one brush per entry of colors, so the two arrays must both stay Form1.NUM_COLORS long.
        /// </summary>
        public static Brush[] brushes = new Brush[Form1.NUM_COLORS];

        /// <summary>
        /// One bitmap shared by every empty tile. Rebuilding it does not change tiles that already
        /// hold the old one until UseEmptyBitmap runs again for them.
        /// </summary>
        private static Bitmap emptyBlockBitmap;
        public static Font font;

        /// <summary>
        /// Screen position and size of the tile. Puzzle sets X and Y from its own rect plus the
        /// column and row times Form1.blockSize.
        /// </summary>
        public Rectangle rect = new Rectangle();
        public int row;
        public int column;
        public int priorRow;
        public int priorColumn;
        public Puzzle puzzle;

        /// <summary>
        /// Indices into colors and brushes, one per edge. Puzzle.BlockFits compares them with the
        /// facing edges of neighbouring tiles.
        /// </summary>
        public int leftColor;
        public int topColor;
        public int rightColor;
        public int bottomColor;

        public bool allocated;
        /// <summary>
        /// An empty tile is a placeholder cell. It draws the shared bitmap and cannot be picked up,
        /// and it is the only kind of cell a tile can be dropped into.
        /// </summary>
        public bool empty;

        public Bitmap bitmap;

        public Block()
        {
            // Every construction rebuilds all ten brushes, so a palette change shows up in any
            // Block created after it. The brushes it replaces are disposed.
            CreateBrushesFromColors();
        }

        public static void CreateBrushesFromColors()
        {
            for (int i = 0; i < Form1.NUM_COLORS; ++i)
            {
                if (brushes[i] != null) { brushes[i].Dispose(); }
                brushes[i] = new SolidBrush(colors[i]);
            }
        }

        public static void ConstructEmptyBlockBitmap()
        {
            emptyBlockBitmap = new Bitmap(Resources.BlurredBlock, new Size(Form1.blockSize,Form1.blockSize));
        }

        /// <summary>
        /// Rectangle is a value type, so Intersect changes only the local copy. With no overlap the
        /// result is an empty rectangle, and Puzzle.RedrawUnderlyingBlock tests its zero height.
        /// </summary>
        public static Rectangle Intersection(Rectangle first, Rectangle second)
        {
            Rectangle rect = first;
            rect.Intersect(second);
            return rect;
        }

        /// <summary>
        /// The new tile's rect keeps its default value, so callers set the position and size
        /// themselves.
        /// </summary>
        public static Block GetEmptyBlock(Puzzle puzzle)
        {
            Block newBlock = new Block();
            newBlock.empty = true;
            newBlock.puzzle = puzzle;
            newBlock.UseEmptyBitmap();

            return newBlock;
        }

        public void UseEmptyBitmap()
        {
            bitmap = emptyBlockBitmap;
        }

        public static void SelectFont()
        {
            // The target label height is five sixteenths of a tile, e.g. 20 pixels for a blockSize
            // of 64. Sizes from 6.0 to 149.9 points are tried in steps of 0.1, and the loop stops
            // once the closest height found reaches the target.
            int desiredFontHeight = Form1.blockSize * 5 / 16;
            float desiredFontSize;
            int fontHeightBest = 0;

            Font fontBest = new Font("Arial", 6, FontStyle.Bold);

            // Loop until height getting from a font is about the height desired
            for (int fontSize = 60; fontSize < 1500 && fontHeightBest < desiredFontHeight; ++fontSize)
            {
                desiredFontSize = fontSize / 10f;
                // font always ends up as the last size tried, not necessarily the one that set
                // fontHeightBest. Each size passed over is disposed.
                fontBest.Dispose();
                fontBest = new Font("Arial", desiredFontSize, FontStyle.Bold);
                // fontHeightBest starts at zero, so the first size is accepted only if its height
                // lies between zero and twice the target.
                if (Math.Abs(fontBest.Height - desiredFontHeight) < Math.Abs(fontHeightBest - desiredFontHeight))
                {
                    fontHeightBest = fontBest.Height;
                }
            }
            if (font != null) { font.Dispose(); }
            font = fontBest;
        }

        public void Display(Graphics g)
        {
            g.DrawImageUnscaled(bitmap, rect);
        }

        /// <summary>
        /// Picks black or white text for a palette entry from a weighted brightness of its red,
        /// green and blue parts. Pure white gives L = 1, so black text. Pure blue gives
        /// sqrt(0.068), about 0.26, so white text.
        /// </summary>
        public static Color FontColor(int colorIndex)
        {
            Color clr = colors[colorIndex];
            Color clrForeground;

            // Calculate luminance value
            // http://stackoverflow.com/questions/596216/formula-to-determine-brightness-of-rgb-color 
            double r = (double)clr.R / 255;
            double g = (double)clr.G / 255;
            double b = (double)clr.B / 255;
            double L = Math.Sqrt(0.241 * r * r + 0.691 * g * g + 0.068 * b * b);

            // Pick a font color that will be easy to see
            if (L > 0.6)
            {
                clrForeground = Color.Black;
            }
            else
            {
                clrForeground = Color.White;
            }
            return clrForeground;
        }

        public static Brush ForegroundBrush(int colorIndex)
        {
            // The shared system brush of the font colour, so no brush is built per call.
            return FontColor(colorIndex) == Color.Black ? Brushes.Black : Brushes.White;
        }

        public void CreateNewBitmap()
        {
            // The bitmap takes its size from rect, while the triangles use Form1.blockSize, so the
            // two must agree for the drawing to fill the bitmap.
            bitmap = new Bitmap(rect.Width, rect.Height);
            Graphics g = Graphics.FromImage(bitmap);
            Pen outline = new Pen(Color.Black, 3);
            int useBlockSize = Form1.blockSize;

            Point centerPoint = new Point(useBlockSize / 2, useBlockSize / 2);
            Point topLeft = new Point(0, 0);
            Point topRight = new Point(useBlockSize - 1, 0);
            Point bottomRight = new Point(useBlockSize - 1, useBlockSize - 1);
            Point bottomLeft = new Point(0, useBlockSize - 1);
            Point[] array;
            int xDrawingOffset, yDrawingOffset;

            // The triangles are filled in the order left, right, bottom, top, so each later one
            // overlaps earlier ones along the shared diagonals.
            array = new Point[3] { topLeft, centerPoint, bottomLeft };
            g.FillPolygon(brushes[leftColor], array);

            array = new Point[3] { topRight, centerPoint, bottomRight };
            g.FillPolygon(brushes[rightColor], array);

            array = new Point[3] { bottomRight, centerPoint, bottomLeft };
            g.FillPolygon( brushes[bottomColor], array);

            array = new Point[3] { topLeft, centerPoint, topRight };
            g.FillPolygon( brushes[topColor], array );

            // Write values in square
            yDrawingOffset = font.Height / 2;
            xDrawingOffset = font.Height / 3;

            g.DrawString(leftColor.ToString(), font, ForegroundBrush(leftColor), new Point(useBlockSize * 3 / 16 - xDrawingOffset, useBlockSize / 2 - yDrawingOffset));
            g.DrawString(rightColor.ToString(), font, ForegroundBrush(rightColor), new Point(useBlockSize * 3 / 4 - xDrawingOffset/2, useBlockSize / 2 - yDrawingOffset));
            g.DrawString(topColor.ToString(), font, ForegroundBrush(topColor), new Point(useBlockSize * 31 / 64 - xDrawingOffset, useBlockSize * 13 / 64 - yDrawingOffset));
            g.DrawString(bottomColor.ToString(), font, ForegroundBrush(bottomColor), new Point(useBlockSize * 31 / 64 - xDrawingOffset, useBlockSize * 51 / 64 - yDrawingOffset));

            // Outline the triangles
            g.DrawLine(outline, bottomLeft, topLeft);
            g.DrawLine(outline, topLeft, topRight);
            g.DrawLine(outline, topRight, bottomRight);
            g.DrawLine(outline, bottomRight, bottomLeft);

            g.DrawLine(outline, topLeft, bottomRight);
            g.DrawLine(outline, topRight, bottomLeft);

            // Outline the triangles
            g.DrawLine(Pens.White, bottomLeft, topLeft);
            // The 3-pixel black lines are drawn first and the 1-pixel white lines on top, so each
            // edge shows a thin white line inside a black border.
            g.DrawLine(Pens.White, topLeft, topRight);
            g.DrawLine(Pens.White, topRight, bottomRight);
            g.DrawLine(Pens.White, bottomRight, bottomLeft);

            g.DrawLine(Pens.White, topLeft, bottomRight);
            g.DrawLine(Pens.White, topRight, bottomLeft);
            outline.Dispose();
            g.Dispose();

            return;
        }
    }
}
