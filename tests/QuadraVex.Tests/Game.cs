using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadraVex.Tests
{
    /// <summary>
    /// Drives Form1 and SeedEntry through their private handlers and fields, as the menu, the
    /// mouse and the dialog's buttons do.
    /// </summary>
    static class Game
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, All).GetValue(o); }
        public static void Set(object o, string field, object value) { o.GetType().GetField(field, All).SetValue(o, value); }
        public static void Call(object o, string method, params object[] args) { o.GetType().GetMethod(method, All).Invoke(o, args); }
        public static void Click(object o, string handler) { Call(o, handler, null, EventArgs.Empty); }
        public static string Text(object o, string item) { return Get<ToolStripItem>(o, item).Text; }

        public static Form1 Start()
        {
            Form1 f = new Form1();
            f.Show();
            return f;
        }

        /// <summary>What tsmiSeed_Click does once the dialog is accepted with this phrase.</summary>
        public static Form1 Start(string phrase)
        {
            Form1 f = Start();
            using (SeedEntry se = new SeedEntry())
            {
                Get<TextBox>(se, "txtSeed").Text = phrase;
                Click(se, "btnOkay_Click");
            }
            Assert.True(SeedEntry.okay);
            Call(f, "NewGame");
            return f;
        }

        /// <summary>Closes each message box shown while the timer runs, as its OK button does.</summary>
        public static Timer AnswerMessageBoxes()
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(o => !(o is Form1 || o is SeedEntry)).ToArray()) { box.Close(); }
            };
            t.Start();
            return t;
        }

        public static Puzzle Left(Form1 f) { return Get<Puzzle>(f, "leftPuzzle"); }
        public static Puzzle Right(Form1 f) { return Get<Puzzle>(f, "rightPuzzle"); }
        public static Block[] Tiles(Puzzle p) { return p.blocks.Cast<Block>().ToArray(); }

        /// <summary>The tiles in their solved order, row by row.</summary>
        public static Block[] Solution(Form1 f) { return Get<Block[]>(f, "unallocatedBlocks"); }

        public static string Edges(Puzzle p)
        {
            return string.Join(",", Tiles(p).Select(b => "" + b.leftColor + b.topColor + b.rightColor + b.bottomColor));
        }

        public static Point Slot(Puzzle p, int row, int col)
        {
            return new Point(p.rect.X + col * Form1.blockSize + Form1.blockSize / 2, p.rect.Y + row * Form1.blockSize + Form1.blockSize / 2);
        }

        public static void Drag(Form1 f, Point from, Point to)
        {
            Call(f, "pnlMain_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Call(f, "pnlMain_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Call(f, "pnlMain_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        /// <summary>Drags a tile from wherever it lies to a slot of the given grid.</summary>
        public static void Move(Form1 f, Block tile, Puzzle to, int row, int col)
        {
            Drag(f, Slot(tile.puzzle, tile.row, tile.column), Slot(to, row, col));
        }
    }
}
