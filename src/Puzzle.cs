/*
 * Holds a square grid of tiles laid out from a screen rectangle and carries out the game moves on
 * it. Picking a tile up leaves an empty placeholder in its cell, and dropping a tile into an empty
 * cell succeeds only if the touching edge colours match. The static InsertBlock puts a picked-up
 * tile back where it came from. Cell positions come from rect and Form1.blockSize, so rect must be
 * set before AssignEmptyBlocks, AllocateBlocks or ResizeAllBlocks place tiles. While a tile is
 * dragged, RedrawUnderlyingBlock repaints only the parts of cells that the dragged rectangle has
 * just uncovered.
 */
using System;
using System.Linq;
using System.Drawing;

namespace QuadraVex
{
    public class Puzzle
    {
        public Block[,] blocks;
        public Rectangle rect;
        /// <summary>
        /// When this is set, BlockFits skips colour matching, so any empty cell in this grid
        /// accepts a tile.
        /// </summary>
        public bool onRight;

        public Puzzle(bool onRight)
        {
            this.onRight = onRight;
            return;
        }

        public void Display(Graphics g)
        {
            for (int row = 0; row < Form1.puzzleSize; ++row)
            {
                for (int col = 0; col < Form1.puzzleSize; ++col)
                {
                    blocks[row, col].Display(g);
                }
            }
        }

        /// <summary>
        /// Recomputes every cell's position and size from the current blockSize and rebuilds its
        /// image. Empty cells take whatever shared bitmap ConstructEmptyBlockBitmap last built.
        /// </summary>
        public void ResizeAllBlocks()
        {
            for (int row = 0; row < Form1.puzzleSize; ++row)
            {
                for (int col = 0; col < Form1.puzzleSize; ++col)
                {
                    Block block = blocks[row, col];
                    block.rect.X = rect.X + col * Form1.blockSize;
                    block.rect.Y = rect.Y + row * Form1.blockSize;
                    block.rect.Width = Form1.blockSize;
                    block.rect.Height = Form1.blockSize;

                    if (block.empty)
                    {
                        block.UseEmptyBitmap();
                    }
                    else
                    {
                        block.CreateNewBitmap();
                    }
                }
            }
            return;
        }

        public void AssignEmptyBlocks()
        {
            // Replaces the whole grid with new empty tiles, and any tiles held before are dropped.
            blocks = new Block[Form1.puzzleSize, Form1.puzzleSize];
            for (int row = 0; row < Form1.puzzleSize; ++row)
            {
                for (int col = 0; col < Form1.puzzleSize; ++col)
                {
                    Block block = Block.GetEmptyBlock(this);
                    block.row = row;
                    block.column = col;
                    block.rect = new Rectangle();
                    block.rect.X = rect.X + col * Form1.blockSize;
                    block.rect.Y = rect.Y + row * Form1.blockSize;
                    block.rect.Width = Form1.blockSize;
                    block.rect.Height = Form1.blockSize;
                    blocks[row, col] = block;
                }
            }
        }
        
        public void AllocateBlocks()
        {
            blocks = new Block[Form1.puzzleSize, Form1.puzzleSize];
            for (int row = 0; row < Form1.puzzleSize; ++row)
            {
                for (int col = 0; col < Form1.puzzleSize; ++col)
                {
                    // Only X and Y are set here. Width and height stay as the tile arrived from
                    // Form1.GetNextRandomBlock.
                    Block block = Form1.GetNextRandomBlock();
                    block.row = row;
                    block.column = col;
                    block.puzzle = this;
                    block.rect.X = rect.X + col * Form1.blockSize;
                    block.rect.Y = rect.Y + row * Form1.blockSize;
                    blocks[row, col] = block;
                }
            }
        }

        /// <summary>
        /// Converts the point to a cell by integer division: with rect at X 300 and a blockSize of
        /// 64, x = 430 gives column 2. A filled tile is returned, and a new empty tile with the
        /// same rect is stored and drawn in its place. The returned tile keeps its row, column and
        /// puzzle, which the static InsertBlock uses. The method returns null outside rect or on an
        /// empty cell.
        /// </summary>
        public Block SelectsBlock(Point point, Graphics g)
        {
            Block selectedBlock=null;

 
            if (rect.Contains(point))
            {
                int col = (point.X-rect.X) / Form1.blockSize;
                int row = (point.Y-rect.Y) / Form1.blockSize;
                selectedBlock = blocks[row, col];

                // If square is empty, too bad.
                if (selectedBlock.empty)
                {
                    selectedBlock = null;
                }
                else
                {
                    Block backFill = Block.GetEmptyBlock(this);
                    backFill.rect = selectedBlock.rect;
                    backFill.row = row;
                    backFill.column = col;
                    blocks[row, col] = backFill;
                    blocks[row, col].Display(g);
                }
            }

            return selectedBlock;
        }

        /// <summary>
        /// Each existing, filled neighbour must show on its facing edge the same index as the new
        /// tile's edge toward it. Empty neighbours and the grid border impose nothing.
        /// </summary>
        private bool BlockFits(Block blockToInsert, int row, int col)
        {
            bool fits = true;
            if (!onRight)
            {
                // check left
                if (col > 0)
                {
                    Block destinationBlock = blocks[row, col - 1];
                    if (!destinationBlock.empty && destinationBlock.rightColor != blockToInsert.leftColor)
                    {
                        fits = false;
                    }
                }

                // check right
                if (col < Form1.puzzleSize - 1)
                {
                    Block destinationBlock = blocks[row, col + 1];
                    if (!destinationBlock.empty && destinationBlock.leftColor != blockToInsert.rightColor)
                    {
                        fits = false;
                    }
                }

                // check up
                if (row > 0)
                {
                    Block destinationBlock = blocks[row - 1, col];
                    if (!destinationBlock.empty && destinationBlock.bottomColor != blockToInsert.topColor)
                    {
                        fits = false;
                    }
                }

                // check down
                if (row < Form1.puzzleSize - 1)
                {
                    Block destinationBlock = blocks[row + 1, col];
                    if (!destinationBlock.empty && destinationBlock.topColor != blockToInsert.bottomColor)
                    {
                        fits = false;
                    }
                }
            }
            return fits;
        }
        
        /// <summary>
        /// On success the tile moves into this grid at the cell under the point and keeps its width
        /// and height. Nothing is drawn here. On failure the tile is left unchanged, ready for the
        /// static InsertBlock.
        /// </summary>
        public bool InsertBlock(Block blockToInsert, Point point, Graphics g)
        {
            bool blockIsInserted = false;

            if (rect.Contains(point))
            {
                int col = (point.X - rect.X) / Form1.blockSize;
                int row = (point.Y - rect.Y) / Form1.blockSize;

                Block destinationBlock = blocks[row, col];

                // Check that the block fits. Touching colors must match.
                if (destinationBlock.empty  && BlockFits(blockToInsert, row, col) )
                {
                    blocks[row, col] = blockToInsert;
                    blockToInsert.row = row;
                    blockToInsert.column = col;
                    blockToInsert.puzzle = this;
                    blockToInsert.rect.X = rect.X + col * Form1.blockSize;
                    blockToInsert.rect.Y = rect.Y + row * Form1.blockSize;
                    blockIsInserted = true ;
                }
            }

            return blockIsInserted;
        }

        /// <summary>
        /// Returns a tile to its own grid at the row and column it still records. It takes the rect
        /// of the placeholder currently in that cell, so the tile's position matches the cell.
        /// </summary>
        public static void InsertBlock(Block blockToInsert, Graphics g)
        {
            Puzzle puzzle = blockToInsert.puzzle;

            blockToInsert.rect = puzzle.blocks[blockToInsert.row, blockToInsert.column].rect;
            puzzle.blocks[blockToInsert.row, blockToInsert.column] = blockToInsert;

            return;
        }

        /// <summary>
        /// Counts only filled cells and does not compare edge colours.
        /// </summary>
        public bool Completed()
        {
            bool completed = true;
            for (int row = 0; row < Form1.puzzleSize; ++row)
            {
                for (int col = 0; col < Form1.puzzleSize; ++col)
                {
                    if (blocks[row, col].empty)
                    {
                        completed = false;
                    }
                }
            }

            return completed;
        }

        // When the mouse is moved, re-draw any underlying blocks pointed to by
        // the top-left, top-right, bottom-left, and bottom-right corners of the
        // old rectangle.
       public void MouseMoved(Rectangle oldRect, Rectangle newRect, Graphics g)
        {
            for (int i = 0; i < 4; ++i)
            {
                RedrawUnderlyingBlock(i, oldRect, newRect, g);
            }
            return;
        }
        
        /// <summary>
        /// Corner 0 is the top-left of oldRect, 1 top-right, 2 bottom-right and 3 bottom-left. The
        /// cell under that corner is repainted only where its overlap with oldRect is no longer
        /// covered by its overlap with newRect.
        /// </summary>
        public void RedrawUnderlyingBlock(int corner, Rectangle oldRect, Rectangle newRect, Graphics g)
        {
            int useX = oldRect.X;
            int useY = oldRect.Y;

            if (corner == 1)
            {
                // Top right 
                useX += oldRect.Width;
            }
            else if (corner == 2)
            {
                // Lower right
                useX += oldRect.Width;
                useY += oldRect.Height;
            }
            else if (corner == 3)
            {
                // Lower left
                useY += oldRect.Height;
            }

            // Both axes are checked against puzzleWidth, so the grid is taken to be square.
            if (useX >= rect.X && useX < rect.X + Form1.puzzleWidth &&
                useY >= rect.Y && useY < rect.Y + Form1.puzzleWidth)
            {
                System.Drawing.Region oldRegion = g.Clip;

                int col = (useX - rect.X) / Form1.blockSize;
                int row = (useY - rect.Y) / Form1.blockSize;
            
                Block block = blocks[row, col];

                Rectangle oldIntersection = Block.Intersection(block.rect, oldRect);
                Rectangle newIntersection = Block.Intersection(block.rect, newRect);
                
                // A zero height means newRect no longer overlaps this cell, so the whole old
                // overlap is repainted.
                if (newIntersection.Height == 0)
                {
                    g.SetClip(oldIntersection);
                    block.Display(g);
                }
                else
                {
                    if( !newIntersection.Contains(oldIntersection) )
                    {
                        // x positions are off
                        if (newIntersection.X > oldIntersection.X)
                        {
                            // Moving right uncovers a strip at the left of the old overlap. With
                            // old X 100 and new X 110, the strip starts at 100 and is 11 pixels
                            // wide.
                            Rectangle bounds = oldIntersection;
                            bounds.Width = (newIntersection.X - oldIntersection.X) + 1;
                            g.SetClip(bounds);
                            block.Display(g);
                        }
                        else if (newIntersection.X + newIntersection.Width < oldIntersection.X + oldIntersection.Width)
                        {
                            // Otherwise, if the new overlap ends further left, the strip from its
                            // right end to the old right end is repainted.
                            Rectangle bounds = oldIntersection;
                            bounds.X = newIntersection.X + newIntersection.Width;
                            bounds.Width = (oldIntersection.X + oldIntersection.Width) - (newIntersection.X + newIntersection.Width) + 1;
                            g.SetClip(bounds);
                            block.Display(g);
                        }

                        // y positions are off
                        if (newIntersection.Y > oldIntersection.Y)
                        {
                            // The same rule applies vertically, so a diagonal move can repaint one
                            // vertical and one horizontal strip.
                            Rectangle bounds = oldIntersection;
                            bounds.Height = (newIntersection.Y - oldIntersection.Y) + 1;
                            g.SetClip(bounds);
                            block.Display(g);
                        }
                        else if (newIntersection.Y + newIntersection.Height < oldIntersection.Y + oldIntersection.Height)
                        {
                            Rectangle bounds = oldIntersection;
                            bounds.Y = newIntersection.Y + newIntersection.Height;
                            bounds.Height = (oldIntersection.Y + oldIntersection.Height) - (newIntersection.Y + newIntersection.Height) + 1;
                            g.SetClip(bounds);
                            block.Display(g);
                        }
                    }
                }
                
                // Restores the clip saved before any SetClip, so later drawing on g is not limited
                // to the last strip.
                g.Clip = oldRegion;
                oldRegion.Dispose();
            }
              
            return;
        }


    }
}
