/*
 * Dialog for recolouring each palette entry. Each button is coloured with its entry and labelled
 * with its index, and clicking it opens a colour picker. A confirmed choice is written straight
 * into Block.colors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuadraVex
{
    public partial class ColorSelector : Form
    {
        private const int XPOS = 20;
        private const int YPOS = 20;
        private const int XSIZE = 80;
        private const int YSIZE = 80;
        private const int XSPACE = 100;
        private const int YSPACE = 100;
        private const int XEXTRA = 20;
        private const int YEXTRA = 40;

        public ColorSelector()
        {
            InitializeComponent();
            for (int i = 0; i < Form1.NUM_COLORS; ++i)
            {
                Size = new Size(540,260);
                Button btn = new Button();
                btn.Width = XSIZE;
                btn.Height = YSIZE;
                // Buttons are laid out five per row, 100 pixels apart, so entry 7 lands at (220,
                // 120).
                btn.Location = new Point(XPOS+(i % 5) * XSPACE, YPOS+(i / 5) * YSPACE);
                btn.Font = new Font("Arial", 18, FontStyle.Bold);
                btn.Text = "" + i;
                SetColors(btn, i);
                // The tag carries the palette index that button_Click reads back.
                btn.Tag = i;
                btn.Click += new EventHandler(this.button_Click);
                this.Controls.Add(btn);
            }
        }

        private void SetColors(Button btn, int index)
        {
            btn.BackColor = Block.colors[index];
            // FontColor keeps the label readable against the entry's own colour.
            btn.ForeColor = Block.FontColor(index);
        }

        private void button_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int index = (int)btn.Tag;
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.FullOpen = true;
            colorDialog.Color = Block.colors[index];

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // Only colors changes here. Block.brushes keep the old colour until
                // CreateBrushesFromColors runs again, which each new Block triggers. Cancelling
                // the picker leaves everything unchanged.
                Block.colors[index] = colorDialog.Color;
                SetColors(btn, index);
            }

        }

    }
}
