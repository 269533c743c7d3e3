using System;
using System.Linq;
using System.Windows.Forms;
using QuadraVex.Properties;

namespace QuadraVex
{
    public partial class SeedEntry : Form
    {
        public SeedEntry()
        {
            InitializeComponent();
            txtSeed.Text = workingPhrase;
            chkTwoWords.Checked = twoWordPhrase;
            okay = false;
        }

        public static void ReadDictionary()
        {
            char[] separators = new char[] { '\r', '\n' };
            // Must run before PickSeedPhrase, which indexes dictionary. Blank lines are dropped,
            // so every entry is a non-empty word.
            dictionary = Resources.DictionarySmall.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        }

        // Generates a pseudo-random string that is 2 or 3 words long.
        private static string PickSeedPhrase()
        {
            string seedPhrase;
            Random rand = new Random();

            // Draws again until the phrase is at most 30 characters long. The two-word or
            // three-word choice is read on every draw.
            do
            {
                seedPhrase =
                    dictionary[rand.Next(dictionary.Length)] + " " +
                    dictionary[rand.Next(dictionary.Length)];

                if(!twoWordPhrase)
                {
                    seedPhrase +=  " " +
                    dictionary[rand.Next(dictionary.Length)];
                }
            } while (seedPhrase.Length > 30);

            return seedPhrase;
        }

        public static void SelectPhraseForNewGame()
        {
            workingPhrase = PickSeedPhrase();
            InitializeGameFromSeed();
        }

        // implements a random number generator
        public static void InitializeGameFromSeed()
        {
            // The seed is folded one character at a time: each step reseeds Random with seed plus
            // the character code and keeps its first Next(). The same phrase therefore always
            // gives the same game.
            seed = 2033657877;
            for(int ch=0; ch < workingPhrase.Length; ++ch)
            {
                rnd = new Random(seed + workingPhrase[ch]);
                seed = rnd.Next();
            }
            // Resetting the index makes NextRandomValue replay the same sequence for a given
            // phrase.
            nextCharIndex = 0;
        }

        static int nextCharIndex = 0;

        // Generates pseudo-random values from values iterated from seed
        // Will generate values from 0 to upperBound-1, so that it is easy
        // for arrays.
        public static int NextRandomValue(int upperBound)
        {
            // Keep cycling through the phrase to generate different numbers        
            rnd = new Random(seed + workingPhrase[nextCharIndex++]);
            seed = rnd.Next();
            if (nextCharIndex >= workingPhrase.Length)
            {
                nextCharIndex = 0;
            }
            // Next() is never negative, so the result always lies between 0 and upperBound-1.
            return seed % upperBound;
        }

        private void AcceptNewSeed()
        {
            try
            {
                // An empty entry is refused before it replaces the phrase of the game in progress,
                // since NextRandomValue needs at least one character.
                if (txtSeed.Text.Length == 0) { throw new Exception("the seed phrase is empty"); }
                workingPhrase = txtSeed.Text;
                InitializeGameFromSeed();
                okay = true;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Entry Error: " + ex.Message);
            }

        }
        
        private void btnOkay_Click(object sender, EventArgs e)
        {
            AcceptNewSeed();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            okay = false;
            this.Close();
        }

        public static bool okay = false;

        public static int seed = 0;
        static Random rnd = new Random();
        static string workingPhrase = "Your string here";
        static bool twoWordPhrase = false;

        private void btnAutoSelect_Click(object sender, EventArgs e)
        {
            txtSeed.Text = PickSeedPhrase();
        }

        private void txtSeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter does just what Accept does: AcceptNewSeed sets okay and closes the form on
            // success, and leaves it open after an error.
            if (e.KeyChar == (char)Keys.Enter)
            {
                AcceptNewSeed();
                e.Handled = true;
                return;
            }        
        }

        private void chkTwoWords_CheckedChanged(object sender, EventArgs e)
        {
            twoWordPhrase= chkTwoWords.Checked;
        }

        public static string[] dictionary;
    }
}
