/*
 * Tests that run the game through the reflection helpers in Game, so private handlers and fields
 * are called as the menu, mouse and dialog would call them. Each test opens its own Form1 with
 * Start or Start(phrase) and disposes it with using. Some state outlives a form: the static
 * Form1.puzzleSize, SeedEntry.okay, the remembered seed phrase and stored settings such as
 * palette, size and window size. Tests therefore run one at a time and put back what they change,
 * as the size test does.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static QuadraVex.Tests.Game;

namespace QuadraVex.Tests
{
    public class GameTests
    {
        [Fact]
        public void StartDealsShuffledTilesToTheRightGridOnly()
        {
            using (Form1 f = Start())
            {
                Block[] right = Tiles(Right(f));
                Assert.All(right, b => Assert.False(b.empty));
                // Set equality ignores order, so this checks that the right grid holds exactly the
                // solved tiles. It does not check where they sit.
                Assert.True(new HashSet<Block>(Solution(f)).SetEquals(right));
                Assert.All(Tiles(Left(f)), b => Assert.True(b.empty));
                Assert.Equal("GAME IN PROGRESS", Text(f, "tsmiGameStatus"));
                // Either label is accepted, so the test does not depend on which unseeded game was
                // dealt.
                Assert.Contains(Text(f, "tsmiHint"), new[] { "HINT", "NO HINT" });
                Assert.True(Get<Timer>(f, "timer1").Enabled);
            }
        }

        [Fact]
        public void LeftGridTakesOnlyMatchingTilesAndRightGridAnyEmptySlot()
        {
            // A seed phrase makes the deal repeatable, so the tile picks below behave the same on
            // every run.
            using (Form1 f = Start("drag and drop"))
            {
                Block[] solution = Solution(f);
                Block first = solution[0], second = solution[1];
                // The slot is saved first because Move reads tile.row and tile.column, and these
                // then point into the left grid.
                int row = first.row, col = first.column;

                // Top-left of the empty left grid has no neighbours yet, so the first solved tile
                // is accepted there.
                Move(f, first, Left(f), 0, 0);
                Assert.Same(first, Left(f).blocks[0, 0]);
                Assert.True(Right(f).blocks[row, col].empty);

                // This tile's left edge differs from first's right edge, so it cannot sit just
                // right of first.
                Block other = Tiles(Right(f)).First(b => !b.empty && b.leftColor != first.rightColor);
                Move(f, other, Left(f), 0, 1);
                Assert.True(Left(f).blocks[0, 1].empty);

                // solution[1] is the solved tile right of solution[0], so its left edge matches
                // and the drop is accepted.
                Move(f, second, Left(f), 0, 1);
                Assert.Same(second, Left(f).blocks[0, 1]);

                // The right grid takes any tile into any empty slot, here the one first vacated.
                Move(f, other, Right(f), row, col);
                Assert.Same(other, Right(f).blocks[row, col]);
            }
        }

        [Fact]
        public void RefusedDropPutsTheTileBackInItsOwnSlot()
        {
            using (Form1 f = Start("refused drops"))
            {
                Block[] solution = Solution(f);
                Move(f, solution[0], Left(f), 0, 0);
                Block tile = Tiles(Right(f)).First(b => !b.empty && b.leftColor != solution[0].rightColor);
                Block occupant = Tiles(Right(f)).First(b => !b.empty && b != tile);
                int row = tile.row, col = tile.column;
                // The tile's drawn rectangle is saved so each refused drop can be shown to restore
                // its position as well as its slot.
                Rectangle home = tile.rect;
                // x is BORDER + puzzleWidth + BORDER / 2 at the height of row 0. The test expects
                // this point to lie on neither grid.
                Point between = new Point(Form1.BORDER + Form1.puzzleWidth + Form1.BORDER / 2, Slot(Left(f), 0, 0).Y);

                // Four refusals: a non-matching left slot, an occupied right slot, the occupied
                // top-left slot and the point between the grids.
                foreach (Point target in new[] { Slot(Left(f), 0, 1), Slot(Right(f), occupant.row, occupant.column), Slot(Left(f), 0, 0), between })
                {
                    Drag(f, Slot(Right(f), row, col), target);
                    Assert.Same(tile, Right(f).blocks[row, col]);
                    Assert.Equal(home, tile.rect);
                }
                // Neither occupant was moved or replaced by the refused drops.
                Assert.Same(occupant, Right(f).blocks[occupant.row, occupant.column]);
                Assert.Same(solution[0], Left(f).blocks[0, 0]);
            }
        }

        [Fact]
        public void FullLeftGridWinsAndStopsTheGame()
        {
            using (Form1 f = Start("winning game"))
            {
                Block[] solution = Solution(f);
                // The tiles are placed in solved order: row n / puzzleSize, column n % puzzleSize.
                // With size 4, n = 6 goes to row 1, column 2. The status is checked before each
                // move, so only the last move wins.
                for (int n = 0; n < Form1.numBlocks; n++)
                {
                    Assert.Equal("GAME IN PROGRESS", Text(f, "tsmiGameStatus"));
                    Move(f, solution[n], Left(f), n / Form1.puzzleSize, n % Form1.puzzleSize);
                }
                Assert.Equal("CONGRATULATIONS!", Text(f, "tsmiGameStatus"));
                Assert.All(Tiles(Right(f)), b => Assert.True(b.empty));

                string clock = Text(f, "tsmiElapsedTime");
                // Moving the start time back an hour and ticking leaves the clock text unchanged,
                // which shows the clock stopped at the win.
                Set(f, "gameStartTime", DateTime.Now.AddHours(-1));
                Click(f, "timer1_Tick");
                Assert.Equal(clock, Text(f, "tsmiElapsedTime"));
                // Pause is ignored after a win: the status keeps its text and the item still reads
                // PAUSE.
                Click(f, "tsmiPause_Click");
                Assert.Equal("CONGRATULATIONS!", Text(f, "tsmiGameStatus"));
                Assert.Equal("PAUSE", Text(f, "tsmiPause"));
            }
        }

        [Fact]
        public void NewGameDealsNewTilesAndRestartsTheClock()
        {
            using (Form1 f = Start())
            {
                Block[] before = Solution(f);
                Move(f, before[0], Left(f), 0, 0);
                Set(f, "gameStartTime", DateTime.Now.AddHours(-1));

                Click(f, "tsmiNewGame_Click");

                // No Block object from the old deal remains, so a new game builds new tiles rather
                // than reshuffling the old ones.
                Assert.Empty(Tiles(Right(f)).Intersect(before));
                Assert.All(Tiles(Right(f)), b => Assert.False(b.empty));
                Assert.All(Tiles(Left(f)), b => Assert.True(b.empty));
                // The start time was moved back an hour before the new game, so a reading of zero
                // shows the new game reset it.
                Click(f, "timer1_Tick");
                Assert.Equal("ELAPSED TIME:  00:00:00", Text(f, "tsmiElapsedTime"));
            }
        }

        [Fact]
        public void SizeStartsAGameOfThatSizeAndIsUsedAtTheNextStart()
        {
            using (Form1 f = Start())
            {
                // Choosing a size starts a 5 by 5 game at once, with a full right grid and an
                // empty left grid.
                Click(f, "tsmiSize5_Click");
                Assert.Equal(new[] { 5, 5 }, new[] { Right(f).blocks.GetLength(0), Right(f).blocks.GetLength(1) });
                Assert.Equal(25, Tiles(Right(f)).Count(b => !b.empty));
                Assert.Equal(25, Tiles(Left(f)).Count(b => b.empty));
            }
            // The static field is changed before the next start. Reading 5 afterwards shows the
            // form takes its size from the stored choice.
            Form1.puzzleSize = 3;
            using (Form1 f = Start())
            {
                Assert.Equal(5, Form1.puzzleSize);
                Assert.Equal(25, Tiles(Right(f)).Length);
                // Switching back to 3 leaves that size stored for the tests that follow.
                Click(f, "tsmiSize3_Click");
            }
        }

        [Fact]
        public void EachHintIsAColourThatSurelyJoinsTwoTilesUntilNoHint()
        {
            using (Form1 f = Start("phrase 1"))
            {
                Block[] s = Solution(f);
                int size = Form1.puzzleSize, shown = 0;
                Assert.Equal("HINT", Text(f, "tsmiHint"));
                for (Click(f, "tsmiHint_Click"); Text(f, "tsmiHint") != "NO HINT"; Click(f, "tsmiHint_Click"))
                {
                    // The hint text has the form HINT=n, where n is a colour index.
                    int n = int.Parse(Text(f, "tsmiHint").Substring("HINT=".Length));
                    // across counts solved tiles outside the last column whose right colour is n,
                    // that is, inner left-right joins of colour n. down does the same for
                    // top-bottom joins.
                    int across = Enumerable.Range(0, s.Length).Count(i => i % size < size - 1 && s[i].rightColor == n);
                    int down = Enumerable.Range(0, s.Length).Count(i => i / size < size - 1 && s[i].bottomColor == n);
                    // A hint is valid if colour n lies on exactly one inner join in one direction
                    // and on exactly two tiles in that direction, the two sides of that join.
                    Assert.True(across == 1 && s.Count(b => b.leftColor == n || b.rightColor == n) == 2 ||
                                down == 1 && s.Count(b => b.topColor == n || b.bottomColor == n) == 2, "HINT=" + n);
                    // The count must stay below NUM_COLORS, so a hint that never runs out fails
                    // instead of looping forever.
                    Assert.True(++shown < Form1.NUM_COLORS);
                }
                // The seed fixes the game, and for this phrase exactly two hints are given before
                // NO HINT.
                Assert.Equal(2, shown);
                Click(f, "tsmiHint_Click");
                Assert.Equal("NO HINT", Text(f, "tsmiHint"));
            }
        }

        [Fact]
        public void PauseHidesTheBoardAndIgnoresNewGameAndSize()
        {
            using (Form1 f = Start())
            {
                Block[] tiles = Tiles(Right(f));
                int size = Form1.puzzleSize;
                Click(f, "tsmiPause_Click");
                Assert.False(Get<Panel>(f, "pnlMain").Visible);
                Assert.Equal("GAME PAUSED", Text(f, "tsmiGameStatus"));
                Assert.Equal("RUN", Text(f, "tsmiPause"));

                Click(f, "tsmiNewGame_Click");
                Click(f, "tsmiSize4_Click");
                // Assert.Equal compares the arrays element by element, so the same Block objects
                // are still in the same slots.
                Assert.Equal(tiles, Tiles(Right(f)));
                Assert.Equal(size, Form1.puzzleSize);

                Click(f, "tsmiPause_Click");
                Assert.True(Get<Panel>(f, "pnlMain").Visible);
                Assert.Equal("GAME IN PROGRESS", Text(f, "tsmiGameStatus"));
                Assert.Equal("PAUSE", Text(f, "tsmiPause"));
            }
        }

        [Fact]
        public void ElapsedTimeLeavesOutPausedTime()
        {
            using (Form1 f = Start())
            {
                // The game started 3610 seconds ago and the pause 3600 seconds ago, so the pause
                // took all but 10 seconds.
                Set(f, "gameStartTime", DateTime.Now.AddSeconds(-3610));
                Click(f, "tsmiPause_Click");
                Set(f, "timeWhenPaused", DateTime.Now.AddSeconds(-3600));
                Click(f, "timer1_Tick");
                // A tick during the pause shows zero.
                Assert.Equal("ELAPSED TIME:  00:00:00", Text(f, "tsmiElapsedTime"));
                Click(f, "tsmiPause_Click");
                Click(f, "timer1_Tick");
                // After resuming, the clock shows 3610 − 3600 = 10 seconds.
                Assert.Equal("ELAPSED TIME:  00:00:10", Text(f, "tsmiElapsedTime"));
            }
        }

        [Fact]
        public void SeedPhraseAlwaysGivesTheSameGame()
        {
            string first, again, other;
            using (Form1 f = Start("quiet river stone")) { first = Edges(Right(f)); }
            using (Form1 f = Start("quiet river stone")) { again = Edges(Right(f)); }
            // One extra letter in the phrase must give a different deal.
            using (Form1 f = Start("quiet river stones")) { other = Edges(Right(f)); }
            Assert.Equal(first, again);
            Assert.NotEqual(first, other);

            using (Form1 f = Start("enter key"))
            using (SeedEntry se = new SeedEntry())
            {
                // A new dialog is filled in with the last accepted phrase.
                Assert.Equal("enter key", Get<TextBox>(se, "txtSeed").Text);
                Get<TextBox>(se, "txtSeed").Text = "quiet river stone";
                // Enter ('\r') in the text box accepts the phrase as OK does.
                Call(se, "txtSeed_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.True(SeedEntry.okay);
                Call(f, "NewGame");
                Assert.Equal(first, Edges(Right(f)));
            }
        }

        [Fact]
        public void SeedCancelOrEmptyEntryKeepsThePhraseAndAutoSelectPicksDictionaryWords()
        {
            using (Form1 f = Start("kept phrase"))
            {
                using (SeedEntry se = new SeedEntry())
                using (AnswerMessageBoxes())
                {
                    Get<TextBox>(se, "txtSeed").Text = "";
                    Click(se, "btnOkay_Click");
                    Assert.False(SeedEntry.okay);
                }
                using (SeedEntry se = new SeedEntry())
                {
                    Get<TextBox>(se, "txtSeed").Text = "dropped phrase";
                    Click(se, "btnCancel_Click");
                    Assert.False(SeedEntry.okay);
                }
                using (SeedEntry se = new SeedEntry())
                {
                    TextBox seed = Get<TextBox>(se, "txtSeed");
                    // After an empty entry and a cancelled one, the dialog still shows the last
                    // accepted phrase.
                    Assert.Equal("kept phrase", seed.Text);
                    // Auto select gives two words when the box is checked and three otherwise,
                    // each taken from SeedEntry.dictionary.
                    foreach (bool two in new[] { true, false })
                    {
                        Get<CheckBox>(se, "chkTwoWords").Checked = two;
                        Click(se, "btnAutoSelect_Click");
                        string[] words = seed.Text.Split(' ');
                        Assert.Equal(two ? 2 : 3, words.Length);
                        Assert.All(words, w => Assert.Contains(w, SeedEntry.dictionary));
                    }
                }
            }
        }

        [Fact]
        public void StoredPaletteIsReadBackAtTheNextStart()
        {
            Color[] palette = Enumerable.Range(0, Form1.NUM_COLORS).Select(i => Color.FromArgb(i * 25, 0x80, 0xFF - i)).ToArray();
            // Each colour is stored as six hex digits, RRGGBB. For example i = 1 gives R = 25, G =
            // 0x80, B = 0xFE, stored as "1980FE".
            InitializationInfo.SetKey("Colors", string.Concat(palette.Select(c => c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2"))));
            using (Form1 f = Start())
            {
                // Colours are compared by ToArgb, because Color equality also compares names and
                // known-colour state.
                Assert.Equal(palette.Select(c => c.ToArgb()), Block.colors.Select(c => c.ToArgb()));
            }
        }

        [Fact]
        public void WindowSizeIsStoredAndUsedAtTheNextStart()
        {
            using (Form1 f = Start())
            {
                f.Size = new Size(801, 602);
                // The ResizeEnd handler stores the size, and the next Start must restore it.
                Click(f, "Form1_ResizeEnd");
            }
            using (Form1 f = Start())
            {
                Assert.Equal(new Size(801, 602), f.Size);
            }
        }
    }
}
