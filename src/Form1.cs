using System;
using System.Windows.Forms;
using System.Drawing;

namespace QuadraVex
{
    public partial class Form1 : Form
    {
        public const int MINHEIGHT = 20;  // minimum block size in pixels
        public const int BORDER = 40;     // pixel width of area around puzzle
        public const int NUM_COLORS = 10; // number of different colored edges

        public static int puzzleSize = 3; // range is 2-7 (2x2 to 7x7)

        public static int puzzleWidth;    // in pixels
        public static int blockSize;      // in pixels
        public static int numBlocks;      // number of blocks in each puzzle

        /// <summary>
        /// All blocks are allocated here. Right side are randomized
        /// and left side blocks are the corresponding ordered complement.
        /// </summary>
        private static Block[] unallocatedBlocks;

        /// <summary>
        /// A bunch of variables used to obtain hint and color information
        /// for the player.
        /// </summary>
        private int[] topBottomBlockCounts  = new int[NUM_COLORS];
        private int[] leftRightBlockCounts  = new int[NUM_COLORS];
        private int[] leftRightEdgeCounts   = new int[NUM_COLORS];
        private int[] topBottomEdgeCounts   = new int[NUM_COLORS];
        private int[] leftRightSharedBlockCounts = new int[NUM_COLORS];
        private int[] topBottomSharedBlockCounts = new int[NUM_COLORS];
        private int  hintCount;
        private bool hintAvailable;

        Puzzle leftPuzzle  = new Puzzle(false);
        Puzzle rightPuzzle = new Puzzle(true);
        Rectangle areaBetweenPuzzles = new Rectangle();

        Block selectedBlock; // set when mouse down selects a block

        Point      lastMousePosn = new Point(0, 0);
        Rectangle  lastMouseRect = new Rectangle(0, 0, 0, 0);
        bool       previouslyIntersected;

        DateTime gameStartTime;
        DateTime timeWhenPaused;
        bool     gameInProgress;
        bool     paused;
        bool     minimized;

        public Form1()
        {
            InitializeComponent();
            timer1.Interval = 1000;
            timer1.Start();
            LoadGameParameters();
            SeedEntry.ReadDictionary();
            SeedEntry.SelectPhraseForNewGame();
            NewGame();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // update elapsed time in display
            if (gameInProgress && !paused)
            {
                // Elapsed time is wall-clock time minus the start, and the start is pushed forward
                // by pause and minimize spans, so the shown value excludes them.
                TimeSpan elapsedTime = DateTime.Now - gameStartTime;
                // Converting the span to a DateTime lets "HH:mm:ss" format it; past 24 hours the
                // hours wrap back to 00.
                DateTime sinceThenTime = new DateTime(elapsedTime.Ticks);
                tsmiElapsedTime.Text = "ELAPSED TIME:  " + sinceThenTime.ToString("HH:mm:ss");
            }
        }

        private void LayoutPuzzles()
        {
            // measure size based on largest permitted square within the panel
            int hBlockSize, wBlockSize;
            // Example: a 498-pixel panel height with size 3 gives (498 - 80) / 3 = 139 pixels per
            // block.
            hBlockSize = (pnlMain.Size.Height - BORDER * 2) / puzzleSize;  // account for BORDER around puzzle
            // Example: a 953-pixel panel width with size 3 gives (953 - 120) / 3 / 2 = 138, so
            // width limits here and blockSize becomes 138.
            wBlockSize = (pnlMain.Size.Width - BORDER * 3) / puzzleSize / 2;  // allows for wide center space
            // MINHEIGHT keeps blocks at least 20 pixels even in a tiny panel, so the puzzles may
            // then overflow it.
            blockSize = Math.Max(Math.Min(hBlockSize, wBlockSize), MINHEIGHT);
            puzzleWidth = puzzleSize * blockSize;
            numBlocks = puzzleSize * puzzleSize;
            leftPuzzle.rect = new Rectangle(BORDER, BORDER, puzzleWidth, puzzleWidth);
            rightPuzzle.rect = new Rectangle(BORDER * 2 + puzzleWidth, BORDER, puzzleWidth, puzzleWidth);
            // The gap between the two puzzles is one BORDER wide; UpdateBetweenPuzzles repaints it
            // while a block is dragged across.
            areaBetweenPuzzles = new Rectangle(BORDER + puzzleWidth, BORDER, BORDER, puzzleWidth);
        }

        private void NewGame()
        {
            // The seed must be applied before any RandomColor or block selection call so a seeded
            // game reproduces the same colors and shuffle.
            SeedEntry.InitializeGameFromSeed();
            // Layout must run first because it sets numBlocks, which CreateBlocks and
            // GetNextRandomBlock depend on.
            LayoutPuzzles();
            CreateBlocks();
            // The right puzzle draws blocks from unallocatedBlocks, so it must follow
            // CreateBlocks.
            rightPuzzle.AllocateBlocks();
            leftPuzzle.AssignEmptyBlocks();
            RedrawPuzzles();
            gameInProgress = true;
            gameStartTime = DateTime.Now;
            tsmiGameStatus.Text = "GAME IN PROGRESS";
        }

        private void RedrawPuzzles()
        {
            // variables not yet being set at form construction
            if (leftPuzzle.blocks == null || rightPuzzle.blocks == null) { return; }
            LayoutPuzzles();
            Block.SelectFont();
            Block.ConstructEmptyBlockBitmap();
            leftPuzzle.ResizeAllBlocks();
            rightPuzzle.ResizeAllBlocks();
            
            // erase the background
            Graphics g = Graphics.FromHwnd(pnlMain.Handle);
            g.FillRectangle(Brushes.DarkGreen, 0, 0, pnlMain.Width, pnlMain.Height);

            // draw the blocks
            leftPuzzle.Display(g);
            rightPuzzle.Display(g);
            g.Dispose();
        }

        /// <summary>
        /// SeedEntry can (optionally) specify the colors to be used for a puzzle.
        /// </summary>
        public int RandomColor()  // in range of 0..9 (NUM_COLORS-1)
        {
            // Routed through SeedEntry so the color sequence is fixed by the chosen seed.
            return SeedEntry.NextRandomValue(NUM_COLORS);
        }

        private void CreateBlocks()
        {
            // step 1: create a table of blocks and fill each
            // with randomly colored left and right edge colors
            unallocatedBlocks = new Block[numBlocks];

            // Counts are reset per game because the arrays are reused across games.
            for (int color = 0; color < NUM_COLORS; color++)
            {
                leftRightBlockCounts[color] = 0;
                topBottomBlockCounts[color] = 0;
                leftRightEdgeCounts[color]  = 0;
                topBottomEdgeCounts[color]  = 0;
                leftRightSharedBlockCounts[color] = 0;
                topBottomSharedBlockCounts[color] = 0;
            }

            for (int n = 0; n < numBlocks; n++)
            {
                unallocatedBlocks[n] = new Block();
            }

            // Each row has puzzleSize + 1 vertical edges; edge col is the left edge of block col
            // and the right edge of block col - 1.
            for (int row = 0; row < puzzleSize; row++)
            {
                for (int col = 0; col <= puzzleSize; col++)
                {
                    // At col == puzzleSize this index points one past the row, and is used only
                    // through index - 1.
                    int index = row * puzzleSize + col;
                    int color = RandomColor();

                    // first column has no left color and last column has no right color
                    if (col != puzzleSize)
                    {
                        unallocatedBlocks[index].leftColor = color;
                    }

                    if (col != 0)
                    {
                        Block thisBlock = unallocatedBlocks[index - 1];
                        thisBlock.rightColor = color;

                        // collect information for user hints
                        if (col == puzzleSize || col == 1) // only the blocks in the first and last columns are counted
                        {
                            if (thisBlock.leftColor == color) // block has same colored edges
                            {
                                leftRightSharedBlockCounts[color]++;
                            }
                        }
                    }

                    // collect information for user hints for unmatched edge colors
                    if (col != 0 && col != puzzleSize)
                    {
                        // Inner edges: each color here appears on two touching blocks.
                        leftRightBlockCounts[color]++;  // count blocks with color in their left/right edges (not the first or last column)
                    }
                    else
                    {
                        // Outer edges: each color here appears on one block only.
                        leftRightEdgeCounts[color]++;   // count blocks with color in their left/right edges that are on the left or right edge of the puzzle
                    }
                }
            }

            // Same scheme as the rows, transposed: edge row is the top of block row and the bottom
            // of block row - 1, so the block above is index - puzzleSize.
            for (int col = 0; col < puzzleSize; col++)
            {
                for (int row = 0; row <= puzzleSize; row++)
                {
                    int index = row * puzzleSize + col;
                    int color = RandomColor();

                    // first row has no top color and last row has no bottom color
                    if (row != puzzleSize)
                    {
                        unallocatedBlocks[index].topColor = color;
                    }

                    if (row != 0)
                    {
                        Block thisBlock = unallocatedBlocks[index - puzzleSize];
                        thisBlock.bottomColor = color;

                        // collect information for user hints
                        if (row == puzzleSize || row == 1) // only the blocks in the first and last rows are counted
                        {
                            if (thisBlock.topColor == color) // block has same colored edges
                            {
                                topBottomSharedBlockCounts[color]++;
                            }
                        }
                    }

                    // collect information for user hints for unmatched edge colors
                    if (row != 0 && row != puzzleSize)
                    {
                        topBottomBlockCounts[color]++;  // count blocks with color in their top/bottom edges (not the first or last row)
                    }
                    else
                    {
                        topBottomEdgeCounts[color]++;   // count blocks with color in their top/bottom edges that are on the top or bottom edge of the puzzle
                    }

                }
            }

            // hintCount is reset so the probe starts with the first candidate color, then reset
            // again because the probe itself advances it.
            hintCount = 0;
            hintAvailable = GetHint() >= 0;
            // Only reports whether a hint exists, without revealing its color.
            tsmiHint.Text = hintAvailable ? "HINT" : "NO HINT";
            hintCount = 0;
        }

        /// <summary>
        /// Provides information to user of colors to match to enable early progress and
        /// keep track of the hint count so clicking again will provide another color
        /// assuming there is one.  If not, no hint is returned.
        /// The point is to slowly reveal more info instead of telling the user all at once.
        /// </summary>
        private int GetHint()
        {
            int iReturn = -1; // assume no specific color match guaranteed
            int nHints = 0;
            bool found = false;

            // A color qualifies when it occurs on exactly one inner edge and no other block shares
            // it, so its two blocks must touch. Example: leftRightBlockCounts[4] == 1 with
            // leftRightEdgeCounts[4] == 0.
            for (int color = 0; color < NUM_COLORS && !found; color++)
            {
                if (leftRightBlockCounts[color] == 1  && (leftRightEdgeCounts[color] == 0 || (leftRightEdgeCounts[color] == 1 && leftRightSharedBlockCounts[color] == 1)) ||   
                    topBottomBlockCounts[color] == 1  && (topBottomEdgeCounts[color]  == 0 || (topBottomEdgeCounts[color] == 1 && topBottomSharedBlockCounts[color] == 1)))   
                {
                    // Returns the hintCount-th qualifying color, so each click reveals the next
                    // one; after the last one -1 is returned.
                    if (nHints++ == hintCount)
                    {
                        iReturn = color;
                        found = true;
                        hintCount++;
                    }
                }
            }

            return iReturn;
        }

        /// <summary>
        /// Picks a random unallocated block and marks it allocated; each block is returned once per
        /// game.
        /// </summary>
        public static Block GetNextRandomBlock()
        {
            int iSelect = 0;

            // Retries until a free block is hit; calling it more than numBlocks times per game
            // never ends.
            do
            {
                iSelect = SeedEntry.NextRandomValue(numBlocks);
            } while (unallocatedBlocks[iSelect].allocated);

            unallocatedBlocks[iSelect].allocated = true;
            return unallocatedBlocks[iSelect];
        }

        //
        // Form event handlers
        //

        private void tsmiNewGame_Click(object sender, EventArgs e)
        {
            // Menu actions that rebuild the game are ignored while paused, since the panel is
            // hidden and the pause time would be lost.
            if (!paused)
            {
                SeedEntry.SelectPhraseForNewGame();
                NewGame();
            }
        }

        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {
            RedrawPuzzles();
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            RedrawPuzzles();
        }

        private void SavePuzzleSize()
        {
            // Persisted so LoadGameParameters restores the size at the next start.
            InitializationInfo.SetKey("PuzzleSize", puzzleSize.ToString());
        }

        /// <summary>
        /// 2x2 puzzle size selected
        /// </summary>
        private void tsmiSize2_Click(object sender, EventArgs e)
        {
            if (!paused)
            {
                puzzleSize = 2;
                SavePuzzleSize();
                SeedEntry.SelectPhraseForNewGame();
                NewGame();
            }
        }

        /// <summary>
        /// 3x3 puzzle size selected
        /// </summary>
        private void tsmiSize3_Click(object sender, EventArgs e)
        {
            if (!paused)
            {
                puzzleSize = 3;
                SavePuzzleSize();
                SeedEntry.SelectPhraseForNewGame();
                NewGame();
            }
        }

        /// <summary>
        /// 4x4 puzzle size selected
        /// </summary>
        private void tsmiSize4_Click(object sender, EventArgs e)
        {
            if (!paused)
            {
                puzzleSize = 4;
                SavePuzzleSize();
                SeedEntry.SelectPhraseForNewGame();
                NewGame();
            }
        }

        /// <summary>
        /// 5x5 puzzle size selected
        /// </summary>
        private void tsmiSize5_Click(object sender, EventArgs e)
        {
            if (!paused)
            {
                puzzleSize = 5;
                SavePuzzleSize();
                SeedEntry.SelectPhraseForNewGame();
                NewGame();
            }
        }

        /// <summary>
        /// 6x6 puzzle size selected
        /// </summary>
        private void tsmiSize6_Click(object sender, EventArgs e)
        {
            if (!paused)
            {
                puzzleSize = 6;
                SavePuzzleSize();
                SeedEntry.SelectPhraseForNewGame();
                NewGame();
            }
        }

        /// <summary>
        /// 7x7 puzzle size selected
        /// </summary>
        private void tsmiSize7_Click(object sender, EventArgs e)
        {
            if (!paused)
            {
                puzzleSize = 7;
                SavePuzzleSize();
                SeedEntry.SelectPhraseForNewGame();
                NewGame();
            }
        }

        ////////////////////////////////////////////////////////
        // MOUSE METHODS
        ////////////////////////////////////////////////////////

        /// <summary>
        /// Used for MouseMove and MouseUp
        /// </summary>
        public Graphics GetPanelGraphicsObject()
        {
            Graphics g = Graphics.FromHwnd(pnlMain.Handle);
            // Clip covers both puzzles and the gap between them, so a dragged block is never drawn
            // over the border.
            g.SetClip(new Rectangle(BORDER, BORDER, puzzleWidth * 2 + BORDER, puzzleWidth));
            return g;
        }

        /// <summary>
        /// MouseDown: check the two puzzles for selecting a block
        /// </summary>
        private void pnlMain_MouseDown(object sender, MouseEventArgs e)
        {
            // if not already selecting one (which shouldn't happen), attempt to select a block
            if (selectedBlock == null)
            {
                Graphics g = GetPanelGraphicsObject();
                selectedBlock = leftPuzzle.SelectsBlock(e.Location, g);
                if (selectedBlock == null)
                {
                    selectedBlock = rightPuzzle.SelectsBlock(e.Location, g);
                }

                if (selectedBlock != null)
                {
                    // center and show it "in the air" 
                    selectedBlock.rect.X = e.X - selectedBlock.rect.Width / 2;
                    selectedBlock.rect.Y = e.Y - selectedBlock.rect.Height / 2;

                    // remember for next move and redraw it in the air
                    lastMousePosn = e.Location;
                    lastMouseRect = selectedBlock.rect;
                    selectedBlock.Display(g);
                }
                g.Dispose();
            }
        }

        /// <summary>
        /// MouseMove: only if a block was selected at MouseDown is there anything to do
        /// </summary>
        private void pnlMain_MouseMove(object sender, MouseEventArgs e)
        {
            Graphics g = GetPanelGraphicsObject();

                // do nothing if a block hasn't been selected
                if (selectedBlock != null)
                {
                    // draw empty rectangles in the puzzles for where it *would* go
                    Rectangle nextMouseRect = new Rectangle(e.X - blockSize / 2, e.Y - blockSize / 2, blockSize, blockSize);
                    // Repaint the gap before drawing the block so the block stays on top.
                    UpdateBetweenPuzzles(g);
                    // Each puzzle erases the old outline and marks the slot under the new
                    // rectangle.
                    leftPuzzle.MouseMoved(lastMouseRect, nextMouseRect, g);
                    rightPuzzle.MouseMoved(lastMouseRect, nextMouseRect, g);

                    // move to the next location and draw it
                    selectedBlock.rect.X = e.X - blockSize / 2;
                    selectedBlock.rect.Y = e.Y - blockSize / 2;
                    selectedBlock.Display(g);

                    lastMousePosn = e.Location;
                    lastMouseRect = selectedBlock.rect;
            }
            g.Dispose();
        }

        /// <summary>
        /// MouseUp: if block was selected, try to move the block to this position
        /// and then restore the panel to show the 2 puzzles again.
        /// </summary>
        private void pnlMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (selectedBlock != null)
            {
                Graphics g = GetPanelGraphicsObject();
                // Captures the drop rectangle before InsertBlock moves the block, so MouseMoved
                // can clear it afterward.
                Rectangle nextMouseRect = new Rectangle(e.X - blockSize / 2, e.Y - blockSize / 2, blockSize, blockSize);
                bool insertedIntoLeftPuzzle = leftPuzzle.InsertBlock(selectedBlock, e.Location, g);
                if (!insertedIntoLeftPuzzle)
                {
                    if (!rightPuzzle.InsertBlock(selectedBlock, e.Location, g))
                    {
                        Puzzle.InsertBlock(selectedBlock, g);  // put it back where it came from
                    }
                }
                UpdateBetweenPuzzles(g);

                leftPuzzle.MouseMoved(nextMouseRect, selectedBlock.rect, g);
                rightPuzzle.MouseMoved(nextMouseRect, selectedBlock.rect, g);
                selectedBlock.Display(g);
                g.Dispose();

                selectedBlock = null;

                // check if user has won
                if (leftPuzzle.Completed() && gameInProgress)
                {
                    gameInProgress = false;
                    tsmiGameStatus.Text = "CONGRATULATIONS!";
                }
            }
        }

        /// <summary>
        /// An oddity of overloading the clip area.  It messes up the center of the
        /// selected puzzles that moved over it.  So check if the block moved since
        /// the last MouseMove or MouseUp and the redraw it if it intersected
        /// since the previous mouse move.
        /// </summary>
        private void UpdateBetweenPuzzles(Graphics g)
        {
            bool isNowIntersecting = areaBetweenPuzzles.IntersectsWith(lastMouseRect);
            if (isNowIntersecting || previouslyIntersected)
            {
                Region saveOldClip = g.Clip;
                // The dragged block is excluded so filling the gap does not paint over it.
                g.ExcludeClip(selectedBlock.rect);
                g.FillRectangle(Brushes.DarkGreen, areaBetweenPuzzles);
                g.Clip = saveOldClip;
                saveOldClip.Dispose();
            }
            // Kept so the gap is repainted once more after the block leaves it.
            previouslyIntersected = isNowIntersecting;
        }

        private void tsmiHint_Click(object sender, EventArgs e)
        {
            int hint = GetHint();
            if (hint >= 0)
            {
                tsmiHint.Text = "HINT=" + hint.ToString();
            }
            else
            {
                tsmiHint.Text = "NO HINT";
            }
        }

        private void tsmiHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                      "QuadraVex is modeled after the game 'TetraVex'.  From Wikipedia:\r\n"
                    + "The original version of TetraVex (for the Windows Entertainment Pack 3)\r\n"
                    + "was written (and named) by Scott Ferguson who was also the Development\r\n"
                    + "Lead and an architect of the first version of Visual Basic. TetraVex was\r\n"
                    + "inspired by 'the problem of tiling the plane' as described by Donald Knuth\r\n"
                    + "on page 382 of Volume 1: Fundamental Algorithms, the first book in his\r\n"
                    + "The Art of Computer Programming series. (http://en.wikipedia.org/wiki/Tetravex)"
                    + "\r\n\r\nThe object of QuadraVex is to move all the blocks from the right\r\n"
                    + "side to the left side.  However, blocks will be allowed together on the left\r\n"
                    + "side only if their adjacent edges are the same color.  For help in starting\r\n"
                    + "large puzzles, a HINT option is available that will show the color of two\r\n"
                    + "edges that fit together unambiguously (if they exist).  Without selecting the\r\n"
                    + "HINT option, it is still useful in indicating whether there even exist 2 pieces\r\n"
                    + "that you can be sure fit together to start the game.  This can save a lot of\r\n"
                    + "time spent searching for a high probability match when one doesn't exist.");
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing stops the clock like a pause; a manual pause already holds the clock, so
            // it is skipped then.
            if (this.WindowState == FormWindowState.Minimized)
            {
                minimized = true;
                if (gameInProgress && !paused)
                {
                    timeWhenPaused = DateTime.Now;
                }
            }
            else if (minimized)
            {
                minimized = false;
                if (gameInProgress && !paused)
                {
                    // Shifting the start by the minimized span removes it from the elapsed time.
                    gameStartTime += (DateTime.Now - timeWhenPaused);
                }
            }
        }

        private void tsmiPause_Click(object sender, EventArgs e)
        {
            // After a win, pause only keeps the win message.
            if (!gameInProgress)
            {
                tsmiGameStatus.Text = "CONGRATULATIONS!";
            }
            else if (!paused)
            {
                paused = true;
                // Hiding the panel keeps the board out of view while the clock is held.
                pnlMain.Visible = false;
                tsmiGameStatus.Text = "GAME PAUSED";
                timeWhenPaused = DateTime.Now;
                tsmiPause.Text = "RUN";
            }
            else
            {
                paused = false;
                pnlMain.Visible = true;
                tsmiGameStatus.Text = "GAME IN PROGRESS";
                gameStartTime += (DateTime.Now - timeWhenPaused);
                tsmiPause.Text = "PAUSE";
            }
        }

        private void tsmiSeed_Click(object sender, EventArgs e)
        {
            if (!paused)
            {
                SeedEntry se = new SeedEntry();
                se.ShowDialog();
                se.Dispose();
                // okay is set by the dialog; only then does the entered seed start a new game.
                if (SeedEntry.okay)
                {
                    NewGame();
                }
            }
        }

        private void LoadGameParameters()
        {
            try
            {
                string size = InitializationInfo.GetKey("PuzzleSize");
                // Any malformed stored value ends loading through the empty catch, leaving later
                // settings at their defaults.
                if (size != null) { puzzleSize = Convert.ToInt32(size); }

                string colors = InitializationInfo.GetKey("Colors");
                if (colors != null)
                {
                    for (int n = 0; n < NUM_COLORS; n++)
                    {
                        // Colors are stored as ten 6-digit hex RGB groups, 60 characters in all,
                        // as written by tsmiColors_Click.
                        string rgb = colors.Substring(n * 6, 6);
                        int red = Convert.ToInt32(rgb.Substring(0, 2), 16);
                        int gre = Convert.ToInt32(rgb.Substring(2, 2), 16);
                        int blu = Convert.ToInt32(rgb.Substring(4, 2), 16);
                        Block.colors[n] = Color.FromArgb(red, gre, blu);
                    }
                }

                string formSize = InitializationInfo.GetKey("FormSize");
                if (formSize != null)
                {
                    // Form size is two 4-digit hex numbers; example: "03B9020A" is 953 wide and
                    // 522 high.
                    int width = Convert.ToInt32(formSize.Substring(0, 4), 16);
                    int height = Convert.ToInt32(formSize.Substring(4, 4), 16);
                    this.Size = new Size(width, height);
                }
            }
            catch { }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            // "X4" matches the 4-character fields that LoadGameParameters parses.
            InitializationInfo.SetKey("FormSize", this.Width.ToString("X4") + this.Height.ToString("X4"));
        }

        private void tsmiColors_Click(object sender, EventArgs e)
        {
            ColorSelector cs = new ColorSelector();
            cs.ShowDialog();
            cs.Dispose();
            string colorString = "";
            for (int n = 0; n < NUM_COLORS; n++)
            {
                // Written as hex RR GG BB per color in index order to match LoadGameParameters.
                colorString +=
                    Block.colors[n].R.ToString("X2") +
                    Block.colors[n].G.ToString("X2") +
                    Block.colors[n].B.ToString("X2");
            }
            InitializationInfo.SetKey("Colors", colorString);
            // Brushes are rebuilt from the edited colors before redrawing.
            Block.CreateBrushesFromColors();
            RedrawPuzzles();
        }
    }
}
