/*
 * Fills two editors on a second form, reached through the static Program.f2, from a grid of brand
 * buttons. Each Click handler writes one brand name into f2.marka, replaces every item of f2.model
 * with that brand's hard-coded model list, enables f2.model and then closes this picker. The
 * handlers keep no state of their own; all they share is f2. Program.f2 must already reference a
 * live form before any button is pressed, or the first dereference throws NullReferenceException.
 * Every handler except the fallback sets the model editor's text to the prompt "Виберіть модель"
 * (choose a model) and ends its list with the catch-all "Інша модель" (other model).
 */
using System;
using System.Windows.Forms;

namespace AutoService
{
    public partial class brands : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the designer-defined controls first and only then sets the border style, so this
        /// assignment overrides whatever the designer chose. FixedSingle draws a thin border that
        /// the user cannot drag to resize, so the button grid keeps the size it was laid out at.
        /// </summary>
        public brands()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// Fallback for a brand that has no button of its own. It puts "Інша марка" (other brand)
        /// into the brand editor. Unlike every other handler here, it sets the model editor's text
        /// to the same catch-all string it adds as the only list entry. The model field therefore
        /// already shows a value that is in the list, and afterwards f2.model.Items.Count is 1.
        /// </summary>
        private void other_Click(object sender, EventArgs e)
        {
            // The brand editor is emptied and then given the literal, so its final text is exactly
            // that string whatever an earlier pick left there.
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Інша марка";
            Program.f2.model.Text = "Інша модель";
            // The list is cut to one entry here. After a previous brand with dozens of models,
            // only this single choice remains.
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Інша модель");
            // The model editor is switched on only after its items are in place, so when it
            // becomes usable it already holds the list for the chosen brand.
            Program.f2.model.Enabled = true;
            // Closing comes last, after every write to the second form, so the picker goes away
            // only once that form shows the new brand and model list. This form keeps no result of
            // its own for a caller to read.
            this.Close();
        }

        /// <summary>
        /// Loads 18 model names plus the catch-all, so Items.Count ends at 19. Every brand handler
        /// below follows the same sequence: clear and set the brand, set the prompt, clear the
        /// items, add the names, add the catch-all, enable the editor, close. Only the literals and
        /// the number of Add calls change from one handler to the next.
        /// </summary>
        private void acura_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Acura";
            // The prompt is not one of the items added below, so until the user picks an entry the
            // model field shows an instruction rather than a model name.
            Program.f2.model.Text = "Виберіть модель";
            // Clearing before adding is what stops lists from piling up. Without it, choosing a
            // brand with 20 items and then this one would leave 20 + 19 = 39 items, mixing two
            // brands' models.
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("ILX");
            Program.f2.model.Items.Add("TLX");
            Program.f2.model.Items.Add("RLX");
            Program.f2.model.Items.Add("CDX");
            Program.f2.model.Items.Add("RDX");
            Program.f2.model.Items.Add("MDX");
            Program.f2.model.Items.Add("CSX");
            Program.f2.model.Items.Add("RSX");
            Program.f2.model.Items.Add("CL");
            Program.f2.model.Items.Add("EL");
            Program.f2.model.Items.Add("Integra");
            Program.f2.model.Items.Add("Vigor");
            Program.f2.model.Items.Add("TSX");
            Program.f2.model.Items.Add("TL");
            Program.f2.model.Items.Add("Legend");
            Program.f2.model.Items.Add("RL");
            Program.f2.model.Items.Add("SLX");
            Program.f2.model.Items.Add("ZDX");
            // The catch-all is added last in every brand list, so it always sits at index
            // Items.Count - 1. Here that is index 18, after the 18 models at indexes 0 to 17. It
            // lets a car whose model is missing from the list still be recorded.
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// 34 model names plus the catch-all give 35 items. The numeric names come first and follow
        /// text order, not numeric order. A two-digit name starting with '3' follows all the three-
        /// and four-digit names starting with '1', because strings compare character by character
        /// and '3' &gt; '1' at the first position.
        /// </summary>
        private void romeo_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Alfa Romeo";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("145");
            Program.f2.model.Items.Add("146");
            Program.f2.model.Items.Add("147");
            Program.f2.model.Items.Add("155");
            Program.f2.model.Items.Add("156");
            Program.f2.model.Items.Add("159");
            Program.f2.model.Items.Add("164");
            Program.f2.model.Items.Add("166");
            Program.f2.model.Items.Add("1900 M");
            Program.f2.model.Items.Add("33");
            Program.f2.model.Items.Add("4C");
            Program.f2.model.Items.Add("75");
            Program.f2.model.Items.Add("8C");
            Program.f2.model.Items.Add("90");
            Program.f2.model.Items.Add("Alfa 6");
            Program.f2.model.Items.Add("Alfasud");
            Program.f2.model.Items.Add("Alfetta");
            Program.f2.model.Items.Add("AR6");
            Program.f2.model.Items.Add("AR8");
            Program.f2.model.Items.Add("Arna");
            Program.f2.model.Items.Add("Brera");
            Program.f2.model.Items.Add("Crosswagon");
            Program.f2.model.Items.Add("Giulia");
            Program.f2.model.Items.Add("Giulietta");
            Program.f2.model.Items.Add("GT");
            Program.f2.model.Items.Add("GTV");
            Program.f2.model.Items.Add("MITo");
            Program.f2.model.Items.Add("Montreal");
            Program.f2.model.Items.Add("Romeo");
            Program.f2.model.Items.Add("RZ");
            Program.f2.model.Items.Add("Spider");
            Program.f2.model.Items.Add("Sprint");
            Program.f2.model.Items.Add("Stelvio");
            Program.f2.model.Items.Add("SZ");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// 22 models plus the catch-all, 23 items. Numbers are listed as text, so the two
        /// three-digit names come before the two-digit ones. Comparing first characters, '1' and
        /// '2' sort ahead of '8' and '9', even though 80 and 90 are the smaller values.
        /// </summary>
        private void audi_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Audi";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("100");
            Program.f2.model.Items.Add("200");
            Program.f2.model.Items.Add("80");
            Program.f2.model.Items.Add("90");
            Program.f2.model.Items.Add("A1");
            Program.f2.model.Items.Add("A2");
            Program.f2.model.Items.Add("A3");
            Program.f2.model.Items.Add("A4");
            Program.f2.model.Items.Add("A5");
            Program.f2.model.Items.Add("A6");
            Program.f2.model.Items.Add("A7");
            Program.f2.model.Items.Add("A8");
            Program.f2.model.Items.Add("Allroad");
            Program.f2.model.Items.Add("e-tron");
            Program.f2.model.Items.Add("Q2");
            Program.f2.model.Items.Add("Q3");
            Program.f2.model.Items.Add("Q5");
            Program.f2.model.Items.Add("Q7");
            Program.f2.model.Items.Add("Q8");
            Program.f2.model.Items.Add("R8");
            Program.f2.model.Items.Add("TT");
            Program.f2.model.Items.Add("V8");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// Six models and the catch-all, seven items. One entry contains a space. Each Add call
        /// stores its argument as a single object and does not split it, so a multi-word name is
        /// still one choice in the list.
        /// </summary>
        private void bentley_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Bentley";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Arnage");
            Program.f2.model.Items.Add("Azure");
            Program.f2.model.Items.Add("Bentayga");
            Program.f2.model.Items.Add("Brooklands");
            Program.f2.model.Items.Add("Continental");
            Program.f2.model.Items.Add("Flying Spur");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// 19 models plus the catch-all, 20 items. Several entries put the Ukrainian word for
        /// "series" after a digit. Whatever later reads f2.model.Text gets those mixed-script
        /// strings exactly as written here, Cyrillic included.
        /// </summary>
        private void bmw_Click(object sender, EventArgs e)
        {

            Program.f2.marka.Clear();
            // Unlike the handlers above, this one has a blank line before its first statement. The
            // sequence of steps is otherwise the same.
            Program.f2.marka.Text = "BMW";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("1 серія");
            Program.f2.model.Items.Add("2 серія");
            Program.f2.model.Items.Add("3 серія");
            Program.f2.model.Items.Add("4 серія");
            Program.f2.model.Items.Add("5 серія");
            Program.f2.model.Items.Add("6 серія");
            Program.f2.model.Items.Add("8 серія");
            Program.f2.model.Items.Add("i3");
            Program.f2.model.Items.Add("i8");
            Program.f2.model.Items.Add("iX");
            Program.f2.model.Items.Add("iX3");
            Program.f2.model.Items.Add("X1");
            Program.f2.model.Items.Add("X2");
            Program.f2.model.Items.Add("X3");
            Program.f2.model.Items.Add("X4");
            Program.f2.model.Items.Add("X5");
            Program.f2.model.Items.Add("X6");
            Program.f2.model.Items.Add("X7");
            Program.f2.model.Items.Add("Z-серія");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// 13 models and the catch-all, 14 items. The models are in alphabetical order, so the
        /// catch-all is the only entry out of sequence, kept at the end.
        /// </summary>
        private void cadillac_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Cadillac";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Allante");
            Program.f2.model.Items.Add("BLS");
            Program.f2.model.Items.Add("CTS");
            Program.f2.model.Items.Add("Deville");
            Program.f2.model.Items.Add("DTS");
            Program.f2.model.Items.Add("Eldorado");
            Program.f2.model.Items.Add("Escalade");
            Program.f2.model.Items.Add("Fleetwood");
            Program.f2.model.Items.Add("Seville");
            Program.f2.model.Items.Add("SRX");
            Program.f2.model.Items.Add("STS");
            Program.f2.model.Items.Add("XLR");
            Program.f2.model.Items.Add("XTS");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// 14 models plus the catch-all, 15 items. Seven entries share the same leading word and
        /// differ only in the suffix after it. Each is a separate item, so picking one sets
        /// f2.model.Text to the full string, suffix included.
        /// </summary>
        private void chery_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Chery";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Amulet");
            Program.f2.model.Items.Add("Eastar");
            Program.f2.model.Items.Add("Elara");
            Program.f2.model.Items.Add("Jaggi");
            Program.f2.model.Items.Add("Kimo (A1)");
            Program.f2.model.Items.Add("M11");
            Program.f2.model.Items.Add("QQ");
            Program.f2.model.Items.Add("Tiggo");
            Program.f2.model.Items.Add("Tiggo 3");
            Program.f2.model.Items.Add("Tiggo 3X");
            Program.f2.model.Items.Add("Tiggo 5");
            Program.f2.model.Items.Add("Tiggo 7");
            Program.f2.model.Items.Add("Tiggo DR");
            Program.f2.model.Items.Add("Tiggo FL");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// The longest list so far: 51 models plus the catch-all, 52 items. Close() is called here
        /// without the this qualifier. That is the same call on the same form instance, and most of
        /// the handlers below use this short form.
        /// </summary>
        private void chevrolet_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Chevrolet";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Alero");
            Program.f2.model.Items.Add("Astra");
            Program.f2.model.Items.Add("Astro");
            Program.f2.model.Items.Add("Avalanche");
            Program.f2.model.Items.Add("Aveo");
            Program.f2.model.Items.Add("Beretta");
            Program.f2.model.Items.Add("Blazer");
            Program.f2.model.Items.Add("C-K Serie");
            Program.f2.model.Items.Add("C1500");
            Program.f2.model.Items.Add("C2500");
            Program.f2.model.Items.Add("C3500");
            Program.f2.model.Items.Add("Camaro");
            Program.f2.model.Items.Add("Caprice");
            Program.f2.model.Items.Add("Captiva");
            Program.f2.model.Items.Add("Cavalier");
            Program.f2.model.Items.Add("Cobalt");
            Program.f2.model.Items.Add("Colorado");
            Program.f2.model.Items.Add("Corsa");
            Program.f2.model.Items.Add("Corsica");
            Program.f2.model.Items.Add("Corvette");
            Program.f2.model.Items.Add("Cruze");
            Program.f2.model.Items.Add("Epica");
            Program.f2.model.Items.Add("Equonix");
            Program.f2.model.Items.Add("Evanda");
            Program.f2.model.Items.Add("Express");
            Program.f2.model.Items.Add("G20");
            Program.f2.model.Items.Add("G20 Extended Passenger Van");
            Program.f2.model.Items.Add("HHR");
            Program.f2.model.Items.Add("Impala");
            Program.f2.model.Items.Add("Kalos");
            Program.f2.model.Items.Add("Lacetti");
            Program.f2.model.Items.Add("Lumina");
            Program.f2.model.Items.Add("Malibu");
            Program.f2.model.Items.Add("Matiz");
            Program.f2.model.Items.Add("Niva");
            Program.f2.model.Items.Add("Nubira");
            Program.f2.model.Items.Add("Optra");
            Program.f2.model.Items.Add("Orlando");
            Program.f2.model.Items.Add("Rezzo");
            Program.f2.model.Items.Add("S-10");
            Program.f2.model.Items.Add("Silverado");
            Program.f2.model.Items.Add("Spark");
            Program.f2.model.Items.Add("Suburban");
            Program.f2.model.Items.Add("Tahoe");
            Program.f2.model.Items.Add("Tracker");
            Program.f2.model.Items.Add("Trailblazer");
            Program.f2.model.Items.Add("Trans Sport");
            Program.f2.model.Items.Add("Uplander");
            Program.f2.model.Items.Add("Vectra");
            Program.f2.model.Items.Add("Volt");
            Program.f2.model.Items.Add("Zafira");
            // Here the catch-all lands at index 51, after the 51 models at indexes 0 to 50.
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 23 models plus the catch-all, 24 items. The first entry is a bare number and the later
        /// ones start with letters. All of them are plain strings, and nothing in this handler
        /// parses them as numbers or checks their format.
        /// </summary>
        private void chrysler_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Chrysler";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("200");
            Program.f2.model.Items.Add("300 C");
            Program.f2.model.Items.Add("300 M");
            Program.f2.model.Items.Add("Cirrus");
            Program.f2.model.Items.Add("Concorde");
            Program.f2.model.Items.Add("Crossfire");
            Program.f2.model.Items.Add("Daytona Shelby");
            Program.f2.model.Items.Add("Delta");
            Program.f2.model.Items.Add("Grand Voyager");
            Program.f2.model.Items.Add("Le Baron");
            Program.f2.model.Items.Add("LHS");
            Program.f2.model.Items.Add("Neon");
            Program.f2.model.Items.Add("New Yourker");
            Program.f2.model.Items.Add("Pacifica");
            Program.f2.model.Items.Add("PT Cruiser");
            Program.f2.model.Items.Add("Ram Van");
            Program.f2.model.Items.Add("Saratoga");
            Program.f2.model.Items.Add("Sebring");
            Program.f2.model.Items.Add("Stratus");
            Program.f2.model.Items.Add("Viper");
            Program.f2.model.Items.Add("Vision");
            Program.f2.model.Items.Add("Voyager");
            Program.f2.model.Items.Add("Ypsilon");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 34 models plus the catch-all, 35 items. Codes made of a letter and digits follow text
        /// order. After the same leading letter, a name ending in '15' falls between the names
        /// ending in '1' and '2'. Once the first characters match, the shorter string comes first,
        /// and then '5' is compared against nothing while '2' &gt; '1' decides the next entry.
        /// </summary>
        private void citroen_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Citroen";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("AX");
            Program.f2.model.Items.Add("Axel");
            Program.f2.model.Items.Add("Berlingo");
            Program.f2.model.Items.Add("BX");
            Program.f2.model.Items.Add("C-Crosser");
            Program.f2.model.Items.Add("C-Elysee");
            Program.f2.model.Items.Add("C-Zero");
            Program.f2.model.Items.Add("C1");
            Program.f2.model.Items.Add("C15");
            Program.f2.model.Items.Add("C2");
            Program.f2.model.Items.Add("C25");
            Program.f2.model.Items.Add("C3");
            Program.f2.model.Items.Add("C3 Aircross");
            Program.f2.model.Items.Add("C35");
            Program.f2.model.Items.Add("C4");
            Program.f2.model.Items.Add("C5");
            Program.f2.model.Items.Add("C6");
            Program.f2.model.Items.Add("C8");
            Program.f2.model.Items.Add("CX");
            Program.f2.model.Items.Add("DS3");
            Program.f2.model.Items.Add("DS4");
            Program.f2.model.Items.Add("DS5");
            Program.f2.model.Items.Add("Evasion");
            Program.f2.model.Items.Add("Grand C4 Space Tourer");
            Program.f2.model.Items.Add("Jumper");
            Program.f2.model.Items.Add("Jumpy");
            Program.f2.model.Items.Add("Nemo");
            Program.f2.model.Items.Add("Saxo");
            Program.f2.model.Items.Add("Spacetourer");
            Program.f2.model.Items.Add("Visa");
            Program.f2.model.Items.Add("Xantia");
            Program.f2.model.Items.Add("XM");
            Program.f2.model.Items.Add("Xsara");
            Program.f2.model.Items.Add("ZX");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 11 models plus the catch-all, 12 items. Three four-digit numeric names come first, then
        /// the word names alphabetically. This handler only fills the list; it does not check which
        /// entry the user later chooses.
        /// </summary>
        private void dacia_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Dacia";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("1304");
            Program.f2.model.Items.Add("1310");
            Program.f2.model.Items.Add("1410");
            Program.f2.model.Items.Add("Dokker");
            Program.f2.model.Items.Add("Duster");
            Program.f2.model.Items.Add("Lodgy");
            Program.f2.model.Items.Add("Logan");
            Program.f2.model.Items.Add("Nova");
            Program.f2.model.Items.Add("Sandero");
            Program.f2.model.Items.Add("Solenza");
            Program.f2.model.Items.Add("Supernova");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 23 models plus the catch-all, 24 items. Several of these names are also added by other
        /// brand handlers in this class. Each handler builds its own list from scratch, so a shared
        /// name is stored once per list, and the brand text in f2.marka is what tells them apart.
        /// </summary>
        private void daewoo_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Daewoo";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Aranos");
            Program.f2.model.Items.Add("Brougham");
            Program.f2.model.Items.Add("Cielo");
            Program.f2.model.Items.Add("Damas");
            Program.f2.model.Items.Add("Espero");
            Program.f2.model.Items.Add("Evanda");
            Program.f2.model.Items.Add("Kalos");
            Program.f2.model.Items.Add("Korando");
            Program.f2.model.Items.Add("Lacetti");
            Program.f2.model.Items.Add("Lanos");
            Program.f2.model.Items.Add("Leganza");
            Program.f2.model.Items.Add("Lemans");
            Program.f2.model.Items.Add("Lublin");
            Program.f2.model.Items.Add("Matiz");
            Program.f2.model.Items.Add("Musso");
            Program.f2.model.Items.Add("Nexia");
            Program.f2.model.Items.Add("Nubira");
            Program.f2.model.Items.Add("Prince");
            Program.f2.model.Items.Add("Racer");
            Program.f2.model.Items.Add("Rexton");
            Program.f2.model.Items.Add("Rezzo");
            Program.f2.model.Items.Add("Sens");
            Program.f2.model.Items.Add("Tico");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Items.Clear leaves 0 items, the 18 Add calls bring the count to 18, and the catch-all
        /// makes it 19. That is Items.Count at the moment the editor is enabled, with the catch-all
        /// at index 18.
        /// </summary>
        private void daihatsu_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Daihatsu";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Applause");
            Program.f2.model.Items.Add("Bego");
            Program.f2.model.Items.Add("Charade");
            Program.f2.model.Items.Add("Copen");
            Program.f2.model.Items.Add("Cuore");
            Program.f2.model.Items.Add("Extol");
            Program.f2.model.Items.Add("Feroza");
            Program.f2.model.Items.Add("Hijet");
            Program.f2.model.Items.Add("Leeza");
            Program.f2.model.Items.Add("Materia");
            Program.f2.model.Items.Add("Move");
            Program.f2.model.Items.Add("Opti");
            Program.f2.model.Items.Add("Rocky");
            Program.f2.model.Items.Add("Sirion");
            Program.f2.model.Items.Add("Taft");
            Program.f2.model.Items.Add("Terios");
            Program.f2.model.Items.Add("Trevis");
            Program.f2.model.Items.Add("YRV");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 18 models plus the catch-all, 19 items. Items.Add does not reject repeats or
        /// near-repeats. Here three entries begin with the same three letters, and each stays its
        /// own item with its own index.
        /// </summary>
        private void dodge_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Dodge";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Avenger");
            Program.f2.model.Items.Add("Caliber");
            Program.f2.model.Items.Add("Caravan");
            Program.f2.model.Items.Add("Challenger");
            Program.f2.model.Items.Add("Charger");
            Program.f2.model.Items.Add("Dakota");
            Program.f2.model.Items.Add("Dart");
            Program.f2.model.Items.Add("Durango");
            Program.f2.model.Items.Add("Grand Caravan");
            Program.f2.model.Items.Add("Intrepid");
            Program.f2.model.Items.Add("Journey");
            Program.f2.model.Items.Add("Neon");
            Program.f2.model.Items.Add("Nitro");
            Program.f2.model.Items.Add("Ram");
            Program.f2.model.Items.Add("Ram Van");
            Program.f2.model.Items.Add("Ramcharger");
            Program.f2.model.Items.Add("Stratus");
            Program.f2.model.Items.Add("Viper");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// One of the longer lists: 42 models plus the catch-all, 43 items. Each Add appends at the
        /// end, so index 0 is the first name written and index 42 is the catch-all. Moving a line
        /// changes the displayed order and the index of every entry between its old and new
        /// positions.
        /// </summary>
        private void fiat_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Fiat";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("124 Spider");
            Program.f2.model.Items.Add("126");
            Program.f2.model.Items.Add("147");
            Program.f2.model.Items.Add("500");
            Program.f2.model.Items.Add("500X");
            Program.f2.model.Items.Add("Barchetta");
            Program.f2.model.Items.Add("Brava");
            Program.f2.model.Items.Add("Bravo");
            Program.f2.model.Items.Add("Cinquecento");
            Program.f2.model.Items.Add("Coupe");
            Program.f2.model.Items.Add("Croma");
            Program.f2.model.Items.Add("Doblo");
            Program.f2.model.Items.Add("Ducato");
            Program.f2.model.Items.Add("Ducato Panorama");
            Program.f2.model.Items.Add("Duna");
            Program.f2.model.Items.Add("Elba");
            Program.f2.model.Items.Add("Fiorino");
            Program.f2.model.Items.Add("Freemont");
            Program.f2.model.Items.Add("Fullback");
            Program.f2.model.Items.Add("Grande Punto");
            Program.f2.model.Items.Add("Idea");
            Program.f2.model.Items.Add("Linea");
            Program.f2.model.Items.Add("Marea");
            Program.f2.model.Items.Add("Multipla");
            Program.f2.model.Items.Add("Palio");
            Program.f2.model.Items.Add("Panda");
            Program.f2.model.Items.Add("Penny");
            Program.f2.model.Items.Add("Premio");
            Program.f2.model.Items.Add("Punto");
            Program.f2.model.Items.Add("Qubo");
            Program.f2.model.Items.Add("Regata");
            Program.f2.model.Items.Add("Scudo");
            Program.f2.model.Items.Add("Sedici");
            Program.f2.model.Items.Add("Seicento");
            Program.f2.model.Items.Add("Siena");
            Program.f2.model.Items.Add("Stilo");
            Program.f2.model.Items.Add("Strada");
            Program.f2.model.Items.Add("Talento");
            Program.f2.model.Items.Add("Tempra");
            Program.f2.model.Items.Add("Tipo");
            Program.f2.model.Items.Add("Ulysse");
            Program.f2.model.Items.Add("Uno");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 32 models plus the catch-all, 33 items. There are two groups of three entries each, and
        /// within each group the entries share a first word and differ after a space. All six are
        /// stored as full, separate strings.
        /// </summary>
        private void ford_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Ford";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("B-Max");
            Program.f2.model.Items.Add("Bantam");
            Program.f2.model.Items.Add("C-Max");
            Program.f2.model.Items.Add("Cougar");
            Program.f2.model.Items.Add("Econovan");
            Program.f2.model.Items.Add("EcoSport");
            Program.f2.model.Items.Add("Escort");
            Program.f2.model.Items.Add("Fiesta");
            Program.f2.model.Items.Add("Focus");
            Program.f2.model.Items.Add("Fusion");
            Program.f2.model.Items.Add("Galaxy");
            Program.f2.model.Items.Add("Grand C-Max");
            Program.f2.model.Items.Add("Grand C-Max Van");
            Program.f2.model.Items.Add("GT");
            Program.f2.model.Items.Add("Ka");
            Program.f2.model.Items.Add("Kuga");
            Program.f2.model.Items.Add("Maverick");
            Program.f2.model.Items.Add("Mondeo");
            Program.f2.model.Items.Add("Mustang");
            Program.f2.model.Items.Add("Orion");
            Program.f2.model.Items.Add("P 100 II");
            Program.f2.model.Items.Add("Puma");
            Program.f2.model.Items.Add("Ranger");
            Program.f2.model.Items.Add("S-Max");
            Program.f2.model.Items.Add("Scorpio");
            Program.f2.model.Items.Add("Sierra");
            Program.f2.model.Items.Add("Tourneo Connect");
            Program.f2.model.Items.Add("Tourneo Courier");
            Program.f2.model.Items.Add("Tourneo Custom");
            Program.f2.model.Items.Add("Transit");
            Program.f2.model.Items.Add("Transit Connect");
            Program.f2.model.Items.Add("Transit Tourneo");
            // The catch-all is at index 32 here; the 32 models occupy indexes 0 to 31.
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// A short list: four models and the catch-all, five items. One entry contains a slash. The
        /// slash is just part of the text, not a separator, so the editor shows that entry as one
        /// choice.
        /// </summary>
        private void geely_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Geely";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Atlas Pro");
            Program.f2.model.Items.Add("CK");
            Program.f2.model.Items.Add("FC/Vision");
            Program.f2.model.Items.Add("MK");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// The shortest brand list: two models plus the catch-all, three items. The brand literal
        /// contains a space, and f2.marka receives it whole.
        /// </summary>
        private void greatwall_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Great Wall";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Hower");
            Program.f2.model.Items.Add("Wingle");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 38 models plus the catch-all, 39 items. One entry is a single lowercase letter. Strings
        /// are added unchanged, so the letter case written here is exactly what f2.model.Text holds
        /// after a pick.
        /// </summary>
        private void honda_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Honda";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Accord");
            Program.f2.model.Items.Add("Ascot");
            Program.f2.model.Items.Add("Avancier");
            Program.f2.model.Items.Add("Beat");
            Program.f2.model.Items.Add("Capa");
            Program.f2.model.Items.Add("City");
            Program.f2.model.Items.Add("Civic");
            Program.f2.model.Items.Add("Concerto");
            Program.f2.model.Items.Add("CR-V");
            Program.f2.model.Items.Add("CR-Z");
            Program.f2.model.Items.Add("Crosstour");
            Program.f2.model.Items.Add("CRX");
            Program.f2.model.Items.Add("Domani");
            Program.f2.model.Items.Add("e");
            Program.f2.model.Items.Add("Element");
            Program.f2.model.Items.Add("Elysion");
            Program.f2.model.Items.Add("FR-V");
            Program.f2.model.Items.Add("HR-V");
            Program.f2.model.Items.Add("Insight");
            Program.f2.model.Items.Add("Inspire");
            Program.f2.model.Items.Add("Integra");
            Program.f2.model.Items.Add("Jazz");
            Program.f2.model.Items.Add("Legend");
            Program.f2.model.Items.Add("Life");
            Program.f2.model.Items.Add("Logo");
            Program.f2.model.Items.Add("Mobilio");
            Program.f2.model.Items.Add("Nsx");
            Program.f2.model.Items.Add("Odyssey");
            Program.f2.model.Items.Add("Orthia");
            Program.f2.model.Items.Add("Pilot");
            Program.f2.model.Items.Add("Prelude");
            Program.f2.model.Items.Add("Ridgeline");
            Program.f2.model.Items.Add("S-MX");
            Program.f2.model.Items.Add("S2000");
            Program.f2.model.Items.Add("Shuttle");
            Program.f2.model.Items.Add("StepWGN");
            Program.f2.model.Items.Add("Stream");
            Program.f2.model.Items.Add("Vamos");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Three models and the catch-all, four items. The three names differ only in their final
        /// digit, so the catch-all ends up at index 3.
        /// </summary>
        private void hummer_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Hummer";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("H1");
            Program.f2.model.Items.Add("H2");
            Program.f2.model.Items.Add("H3");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 41 models plus the catch-all, 42 items. Two entries are the same letter and number, one
        /// written with a space and one without, and a third uses a hyphen. Items.Add keeps all of
        /// them as separate entries, so each form appears in the list.
        /// </summary>
        private void hyundai_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Hyundai";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Accent");
            Program.f2.model.Items.Add("Atos");
            Program.f2.model.Items.Add("Coupe");
            Program.f2.model.Items.Add("Creta");
            Program.f2.model.Items.Add("Elantra");
            Program.f2.model.Items.Add("Equus");
            Program.f2.model.Items.Add("Galloper");
            Program.f2.model.Items.Add("Genesis");
            Program.f2.model.Items.Add("Getz");
            Program.f2.model.Items.Add("Grandeur");
            Program.f2.model.Items.Add("H 100");
            Program.f2.model.Items.Add("H-1");
            Program.f2.model.Items.Add("H100");
            Program.f2.model.Items.Add("H350");
            Program.f2.model.Items.Add("Highway");
            Program.f2.model.Items.Add("i10");
            Program.f2.model.Items.Add("i20");
            Program.f2.model.Items.Add("i30");
            Program.f2.model.Items.Add("i40");
            Program.f2.model.Items.Add("Ioniq");
            Program.f2.model.Items.Add("ix20");
            Program.f2.model.Items.Add("ix35");
            Program.f2.model.Items.Add("ix55");
            Program.f2.model.Items.Add("Kona");
            Program.f2.model.Items.Add("Lantra");
            Program.f2.model.Items.Add("Matrix");
            Program.f2.model.Items.Add("NEXO");
            Program.f2.model.Items.Add("Pony");
            Program.f2.model.Items.Add("Porter");
            Program.f2.model.Items.Add("S-Coupe");
            Program.f2.model.Items.Add("Santa Fe");
            Program.f2.model.Items.Add("Santamo");
            Program.f2.model.Items.Add("SOLARIS V");
            Program.f2.model.Items.Add("Sonata");
            Program.f2.model.Items.Add("Stellar");
            Program.f2.model.Items.Add("Terrecan");
            Program.f2.model.Items.Add("Tiburon");
            Program.f2.model.Items.Add("Trajet");
            Program.f2.model.Items.Add("Tucson");
            Program.f2.model.Items.Add("Veloster");
            Program.f2.model.Items.Add("XG");
            // With 41 models before it, the catch-all sits at index 41.
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 21 models plus the catch-all, 22 items. This handler and the next call this.Close()
        /// rather than the bare Close() used around them; both forms invoke the same method on this
        /// picker.
        /// </summary>
        private void infiniti_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Infiniti";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("EX");
            Program.f2.model.Items.Add("FX");
            Program.f2.model.Items.Add("G");
            Program.f2.model.Items.Add("G20");
            Program.f2.model.Items.Add("i30");
            Program.f2.model.Items.Add("J30");
            Program.f2.model.Items.Add("M");
            Program.f2.model.Items.Add("M30");
            Program.f2.model.Items.Add("Q30");
            Program.f2.model.Items.Add("Q40");
            Program.f2.model.Items.Add("Q45");
            Program.f2.model.Items.Add("Q50");
            Program.f2.model.Items.Add("Q60");
            Program.f2.model.Items.Add("Q70");
            Program.f2.model.Items.Add("QX30");
            Program.f2.model.Items.Add("QX4");
            Program.f2.model.Items.Add("QX50");
            Program.f2.model.Items.Add("QX56");
            Program.f2.model.Items.Add("QX60");
            Program.f2.model.Items.Add("QX70");
            Program.f2.model.Items.Add("QX80");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            this.Close();
        }
        /// <summary>
        /// 12 models plus the catch-all, 13 items. One entry holds two codes joined by a slash, and
        /// it is still a single item. The method declaration follows the previous one with no blank
        /// line between them, which has no effect on behaviour.
        /// </summary>
        private void isuzu_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Isuzu";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Ascender");
            Program.f2.model.Items.Add("D-Max");
            Program.f2.model.Items.Add("Fargo");
            Program.f2.model.Items.Add("Faster");
            Program.f2.model.Items.Add("Geminini");
            Program.f2.model.Items.Add("Impulse");
            Program.f2.model.Items.Add("Midi");
            Program.f2.model.Items.Add("Piazza");
            Program.f2.model.Items.Add("Pick Up");
            Program.f2.model.Items.Add("Rodeo");
            Program.f2.model.Items.Add("TFR/TFS");
            Program.f2.model.Items.Add("Trooper");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            this.Close();
        }
        /// <summary>
        /// Five models and the catch-all, six items. The five entries differ only by a trailing
        /// Roman numeral. Their increasing order happens to match text order too, because at each
        /// step the next string either extends the previous one or has a greater character at the
        /// first difference.
        /// </summary>
        private void iveco_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Iveco";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Daily II");
            Program.f2.model.Items.Add("Daily III");
            Program.f2.model.Items.Add("Daily IV");
            Program.f2.model.Items.Add("Daily V");
            Program.f2.model.Items.Add("Daily VI");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 13 models plus the catch-all, 14 items. Hyphenated names come first, then the group
        /// starting with the same letter. Within that group, each longer name follows the shorter
        /// name it extends, because text order puts a string before any string that begins with it.
        /// </summary>
        private void jaguar_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Jaguar";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("F-Pace");
            Program.f2.model.Items.Add("F-Type");
            Program.f2.model.Items.Add("I-PACE");
            Program.f2.model.Items.Add("S-Type");
            Program.f2.model.Items.Add("X-Type");
            Program.f2.model.Items.Add("XE");
            Program.f2.model.Items.Add("XF");
            Program.f2.model.Items.Add("XJ");
            Program.f2.model.Items.Add("XJ220");
            Program.f2.model.Items.Add("XJS");
            Program.f2.model.Items.Add("XJSC");
            Program.f2.model.Items.Add("XK");
            Program.f2.model.Items.Add("XK 8");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Eight models and the catch-all, nine items, in alphabetical order. One entry is another
        /// entry with a word in front of it, and the two remain separate choices.
        /// </summary>
        private void jeep_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Jeep";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Cherokee");
            Program.f2.model.Items.Add("Comanche");
            Program.f2.model.Items.Add("Commander");
            Program.f2.model.Items.Add("Compass");
            Program.f2.model.Items.Add("Grand Cherokee");
            Program.f2.model.Items.Add("Patriot");
            Program.f2.model.Items.Add("Renegade");
            Program.f2.model.Items.Add("Wrangler");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 34 models plus the catch-all, 35 items. Two entries differ only by an apostrophe. Both
        /// stay, because Items.Add keeps every string it receives, and whichever one the user picks
        /// is the exact text later read from f2.model.
        /// </summary>
        private void kia_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Kia";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Avella");
            Program.f2.model.Items.Add("Besta");
            Program.f2.model.Items.Add("Carens");
            Program.f2.model.Items.Add("Carnival");
            Program.f2.model.Items.Add("Cee'd");
            Program.f2.model.Items.Add("Ceed");
            Program.f2.model.Items.Add("Cerato");
            Program.f2.model.Items.Add("Ceres");
            Program.f2.model.Items.Add("Clarus");
            Program.f2.model.Items.Add("Joice");
            Program.f2.model.Items.Add("K2500");
            Program.f2.model.Items.Add("K2700");
            Program.f2.model.Items.Add("K2900");
            Program.f2.model.Items.Add("Magentis");
            Program.f2.model.Items.Add("Niro");
            Program.f2.model.Items.Add("Opirus");
            Program.f2.model.Items.Add("Optima");
            Program.f2.model.Items.Add("Picanto");
            Program.f2.model.Items.Add("Pregio");
            Program.f2.model.Items.Add("Pride");
            Program.f2.model.Items.Add("ProCeed");
            Program.f2.model.Items.Add("Retona");
            Program.f2.model.Items.Add("Rio");
            Program.f2.model.Items.Add("Roadster");
            Program.f2.model.Items.Add("Seltos");
            Program.f2.model.Items.Add("Sephia");
            Program.f2.model.Items.Add("Shuma");
            Program.f2.model.Items.Add("Sorento");
            Program.f2.model.Items.Add("Soul");
            Program.f2.model.Items.Add("Sportage");
            Program.f2.model.Items.Add("Stinger");
            Program.f2.model.Items.Add("Stonic");
            Program.f2.model.Items.Add("Venga");
            Program.f2.model.Items.Add("XCeed");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 15 models plus the catch-all, 16 items. The list includes a one-letter entry followed by
        /// one that extends it with digits. Both are kept as distinct items, the shorter one first.
        /// </summary>
        private void lancia_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Lancia";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Dedra");
            Program.f2.model.Items.Add("Delta");
            Program.f2.model.Items.Add("Flavia");
            Program.f2.model.Items.Add("Kappa");
            Program.f2.model.Items.Add("Lybra");
            Program.f2.model.Items.Add("Musa");
            Program.f2.model.Items.Add("Phedra");
            Program.f2.model.Items.Add("Prisma");
            Program.f2.model.Items.Add("Thema");
            Program.f2.model.Items.Add("Thesis");
            Program.f2.model.Items.Add("Voyager");
            Program.f2.model.Items.Add("Y");
            Program.f2.model.Items.Add("Y10");
            Program.f2.model.Items.Add("Ypsilon");
            Program.f2.model.Items.Add("Zeta");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Nine models and the catch-all, ten items. The first two entries are number pairs joined
        /// by a slash, and three entries begin with the same two words. Each string is one item
        /// regardless of the spaces or slashes inside it.
        /// </summary>
        private void landrover_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Land Rover";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("88/109 MK");
            Program.f2.model.Items.Add("90/110");
            Program.f2.model.Items.Add("Autobiography");
            Program.f2.model.Items.Add("Defender");
            Program.f2.model.Items.Add("Discovery");
            Program.f2.model.Items.Add("Freelander");
            Program.f2.model.Items.Add("Range Rover");
            Program.f2.model.Items.Add("Range Rover Evoque");
            Program.f2.model.Items.Add("Range Rover Velar");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Every model here is a two- or three-letter code; 14 of them plus the catch-all give 15
        /// items. A three-letter code follows the two-letter code it begins with, as text order
        /// requires.
        /// </summary>
        private void lexus_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Lexus";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("CT");
            Program.f2.model.Items.Add("ES");
            Program.f2.model.Items.Add("GS");
            Program.f2.model.Items.Add("GX");
            Program.f2.model.Items.Add("IS");
            Program.f2.model.Items.Add("LC");
            Program.f2.model.Items.Add("LFA");
            Program.f2.model.Items.Add("LS");
            Program.f2.model.Items.Add("LX");
            Program.f2.model.Items.Add("NX");
            Program.f2.model.Items.Add("RC");
            Program.f2.model.Items.Add("RX");
            Program.f2.model.Items.Add("SC");
            Program.f2.model.Items.Add("UX");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Nine models plus the catch-all, ten items. The one name that starts with a digit comes
        /// before the letter names, and one entry extends another with a code after a space.
        /// </summary>
        private void lotus_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Lotus";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("2 Eleven");
            Program.f2.model.Items.Add("Elan");
            Program.f2.model.Items.Add("Elise");
            Program.f2.model.Items.Add("Elise 340R");
            Program.f2.model.Items.Add("Esprit");
            Program.f2.model.Items.Add("Europa");
            Program.f2.model.Items.Add("Evora");
            Program.f2.model.Items.Add("Excel");
            Program.f2.model.Items.Add("Exige");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 31 models plus the catch-all, 32 items. Numeric names come first in text order, so a
        /// single digit can sit between three-digit numbers. A three-digit name starting with '3'
        /// comes after the lone '3', because a string sorts after any prefix of itself. Two entries
        /// differ only by a final letter and are both kept.
        /// </summary>
        private void mazda_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Mazda";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("121");
            Program.f2.model.Items.Add("2");
            Program.f2.model.Items.Add("3");
            Program.f2.model.Items.Add("323");
            Program.f2.model.Items.Add("5");
            Program.f2.model.Items.Add("6");
            Program.f2.model.Items.Add("626");
            Program.f2.model.Items.Add("929");
            Program.f2.model.Items.Add("AZ-Offroad");
            Program.f2.model.Items.Add("B-Series");
            Program.f2.model.Items.Add("BT-50");
            Program.f2.model.Items.Add("CX-3");
            Program.f2.model.Items.Add("CX-30");
            Program.f2.model.Items.Add("CX-5");
            Program.f2.model.Items.Add("CX-7");
            Program.f2.model.Items.Add("CX-9");
            Program.f2.model.Items.Add("Demio");
            Program.f2.model.Items.Add("E-Serie");
            Program.f2.model.Items.Add("E-Series");
            Program.f2.model.Items.Add("Festiva");
            Program.f2.model.Items.Add("MPV");
            Program.f2.model.Items.Add("MX-3");
            Program.f2.model.Items.Add("MX-30");
            Program.f2.model.Items.Add("MX-5");
            Program.f2.model.Items.Add("MX-6");
            Program.f2.model.Items.Add("Premacy");
            Program.f2.model.Items.Add("RX 7");
            Program.f2.model.Items.Add("RX 8");
            Program.f2.model.Items.Add("Tribute");
            Program.f2.model.Items.Add("Xedos 6");
            Program.f2.model.Items.Add("Xedos 9");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Fourth-longest list in this class: 46 models plus the catch-all, 47 items. The entries
        /// that contain a slash are single strings, so each becomes one item. The brand literal
        /// contains a hyphen and goes into f2.marka unchanged.
        /// </summary>
        private void mercedes_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Mercedes-Benz";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("100");
            Program.f2.model.Items.Add("190");
            Program.f2.model.Items.Add("A-Class");
            Program.f2.model.Items.Add("AMG GT");
            Program.f2.model.Items.Add("B-Class");
            Program.f2.model.Items.Add("C-Class");
            Program.f2.model.Items.Add("Citan");
            Program.f2.model.Items.Add("CLA-Class");
            Program.f2.model.Items.Add("CLC-Class");
            Program.f2.model.Items.Add("CLK-Class");
            Program.f2.model.Items.Add("CLS");
            Program.f2.model.Items.Add("Coupe");
            Program.f2.model.Items.Add("E-Class");
            Program.f2.model.Items.Add("EQC");
            Program.f2.model.Items.Add("EQV");
            Program.f2.model.Items.Add("eSprinter");
            Program.f2.model.Items.Add("eVito");
            Program.f2.model.Items.Add("eVito Tourer");
            Program.f2.model.Items.Add("G-Class");
            Program.f2.model.Items.Add("GL-Class");
            Program.f2.model.Items.Add("GLA-Class");
            Program.f2.model.Items.Add("GLB");
            Program.f2.model.Items.Add("GLC");
            Program.f2.model.Items.Add("GLE");
            Program.f2.model.Items.Add("GLK-Class");
            Program.f2.model.Items.Add("GLS");
            Program.f2.model.Items.Add("Kombi");
            Program.f2.model.Items.Add("M-Class");
            Program.f2.model.Items.Add("Marco Polo Camper");
            Program.f2.model.Items.Add("R-Class");
            Program.f2.model.Items.Add("S-Class");
            Program.f2.model.Items.Add("SL");
            Program.f2.model.Items.Add("SLC-Class");
            Program.f2.model.Items.Add("SLK");
            Program.f2.model.Items.Add("SLR");
            Program.f2.model.Items.Add("SLS AMG");
            Program.f2.model.Items.Add("Sprinter");
            Program.f2.model.Items.Add("T1");
            Program.f2.model.Items.Add("T1/TN");
            Program.f2.model.Items.Add("T2/LN1");
            Program.f2.model.Items.Add("V-Class");
            Program.f2.model.Items.Add("Vaneo");
            Program.f2.model.Items.Add("Vario");
            Program.f2.model.Items.Add("Viano");
            Program.f2.model.Items.Add("Vito");
            Program.f2.model.Items.Add("Vito/Mixto");
            // The catch-all lands at index 46 here, after the 46 models at indexes 0 to 45.
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Six models plus the catch-all, seven items. Two entries are the same code with and
        /// without a prefix, and each is its own item. The list starts with two single-digit names,
        /// which the model editor holds as text just like the others.
        /// </summary>
        private void mg_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "MG";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("3");
            Program.f2.model.Items.Add("6");
            Program.f2.model.Items.Add("GS");
            Program.f2.model.Items.Add("MG 350");
            Program.f2.model.Items.Add("MG ZR");
            Program.f2.model.Items.Add("ZR");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Unlike most lists, this one is not alphabetical; entries appear in the order written.
        /// Index 0 is therefore the first Add here, not the alphabetically first name. There are
        /// six models plus the catch-all, seven items.
        /// </summary>
        private void mini_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Mini";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Hatch");
            Program.f2.model.Items.Add("Clubman");
            Program.f2.model.Items.Add("Countryman");
            Program.f2.model.Items.Add("Coupe");
            Program.f2.model.Items.Add("Convertible");
            Program.f2.model.Items.Add("Paceman");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 35 models plus the catch-all, 36 items. Four entries share the same leading word, and
        /// one more is a single lowercase letter. All are stored exactly as typed, including one
        /// entry that joins two names with a slash.
        /// </summary>
        private void mitsubishi_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Mitsubishi";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("3000 GT");
            Program.f2.model.Items.Add("ASX");
            Program.f2.model.Items.Add("Canter");
            Program.f2.model.Items.Add("Carisma");
            Program.f2.model.Items.Add("Colt");
            Program.f2.model.Items.Add("Diamante");
            Program.f2.model.Items.Add("Eclipse");
            Program.f2.model.Items.Add("Endeavor");
            Program.f2.model.Items.Add("FTO");
            Program.f2.model.Items.Add("Galant");
            Program.f2.model.Items.Add("Galloper");
            Program.f2.model.Items.Add("Grandis");
            Program.f2.model.Items.Add("GTO");
            Program.f2.model.Items.Add("i");
            Program.f2.model.Items.Add("L200");
            Program.f2.model.Items.Add("L300");
            Program.f2.model.Items.Add("L400");
            Program.f2.model.Items.Add("Lancer");
            Program.f2.model.Items.Add("Magna");
            Program.f2.model.Items.Add("Minica");
            Program.f2.model.Items.Add("Mirage");
            Program.f2.model.Items.Add("Outlander");
            Program.f2.model.Items.Add("Pajero");
            Program.f2.model.Items.Add("Pajero Mini");
            Program.f2.model.Items.Add("Pajero Pinin");
            Program.f2.model.Items.Add("Pajero Sport");
            Program.f2.model.Items.Add("Proudia/Dignity");
            Program.f2.model.Items.Add("Santamo");
            Program.f2.model.Items.Add("Sapporo");
            Program.f2.model.Items.Add("Sigma");
            Program.f2.model.Items.Add("Space Runner");
            Program.f2.model.Items.Add("Space Star");
            Program.f2.model.Items.Add("Space Wagon");
            Program.f2.model.Items.Add("Starion");
            Program.f2.model.Items.Add("Verada");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// The second-longest list in this class: 55 models plus the catch-all, 56 items. The
        /// leading entries are number-letter codes in text order, and several later entries share a
        /// first word with a second word added.
        /// </summary>
        private void nissan_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Nissan";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("100 NX");
            Program.f2.model.Items.Add("200 SX");
            Program.f2.model.Items.Add("240 SX");
            Program.f2.model.Items.Add("300");
            Program.f2.model.Items.Add("350 Z");
            Program.f2.model.Items.Add("370 Z");
            Program.f2.model.Items.Add("Almera");
            Program.f2.model.Items.Add("Altima");
            Program.f2.model.Items.Add("Avenir");
            Program.f2.model.Items.Add("Bluebird");
            Program.f2.model.Items.Add("Cabstar");
            Program.f2.model.Items.Add("Cedric");
            Program.f2.model.Items.Add("Cefiro");
            Program.f2.model.Items.Add("Cube");
            Program.f2.model.Items.Add("Elgrand");
            Program.f2.model.Items.Add("Figaro");
            Program.f2.model.Items.Add("GT-R");
            Program.f2.model.Items.Add("Interstar");
            Program.f2.model.Items.Add("Juke");
            Program.f2.model.Items.Add("Kicks");
            Program.f2.model.Items.Add("Kubistar");
            Program.f2.model.Items.Add("Laurel");
            Program.f2.model.Items.Add("Leaf");
            Program.f2.model.Items.Add("Maxima");
            Program.f2.model.Items.Add("Micra");
            Program.f2.model.Items.Add("Murano");
            Program.f2.model.Items.Add("Navara");
            Program.f2.model.Items.Add("Note");
            Program.f2.model.Items.Add("NV200");
            Program.f2.model.Items.Add("NV250");
            Program.f2.model.Items.Add("NV400");
            Program.f2.model.Items.Add("Pathfinder");
            Program.f2.model.Items.Add("Patrol");
            Program.f2.model.Items.Add("Pick Up");
            Program.f2.model.Items.Add("Pixo");
            Program.f2.model.Items.Add("Prairie Pro");
            Program.f2.model.Items.Add("Primastar");
            Program.f2.model.Items.Add("Primera");
            Program.f2.model.Items.Add("Pulsar");
            Program.f2.model.Items.Add("Quashqai");
            Program.f2.model.Items.Add("Quest");
            Program.f2.model.Items.Add("Sentra");
            Program.f2.model.Items.Add("Serena");
            Program.f2.model.Items.Add("Skyline");
            Program.f2.model.Items.Add("Stagea");
            Program.f2.model.Items.Add("Sunny");
            Program.f2.model.Items.Add("Teana");
            Program.f2.model.Items.Add("Terrano");
            Program.f2.model.Items.Add("Tiida");
            Program.f2.model.Items.Add("Titan");
            Program.f2.model.Items.Add("Trade");
            Program.f2.model.Items.Add("Urvan");
            Program.f2.model.Items.Add("Vanette");
            Program.f2.model.Items.Add("Vanette Cargo");
            Program.f2.model.Items.Add("X-Trail");
            // With 55 models ahead of it, the catch-all is at index 55, the highest index in this
            // list.
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 33 models plus the catch-all, 34 items. One entry is written in capitals and carries a
        /// code in parentheses. The parentheses are ordinary characters in that item's text, not a
        /// separate field.
        /// </summary>
        private void opel_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Opel";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Adam");
            Program.f2.model.Items.Add("Agila");
            Program.f2.model.Items.Add("Ampera");
            Program.f2.model.Items.Add("Ampera-E");
            Program.f2.model.Items.Add("Antara");
            Program.f2.model.Items.Add("Arena");
            Program.f2.model.Items.Add("Ascona");
            Program.f2.model.Items.Add("Astra");
            Program.f2.model.Items.Add("Calibra");
            Program.f2.model.Items.Add("Campo");
            Program.f2.model.Items.Add("Cascada");
            Program.f2.model.Items.Add("Combo");
            Program.f2.model.Items.Add("Corsa");
            Program.f2.model.Items.Add("Crossland X");
            Program.f2.model.Items.Add("Frontera");
            Program.f2.model.Items.Add("GRANDLAND X (A18)");
            Program.f2.model.Items.Add("GT");
            Program.f2.model.Items.Add("Insignia");
            Program.f2.model.Items.Add("Kadett");
            Program.f2.model.Items.Add("Karl");
            Program.f2.model.Items.Add("Meriva");
            Program.f2.model.Items.Add("Mokka");
            Program.f2.model.Items.Add("Monterey");
            Program.f2.model.Items.Add("Movano");
            Program.f2.model.Items.Add("Omega");
            Program.f2.model.Items.Add("Senator");
            Program.f2.model.Items.Add("Signum");
            Program.f2.model.Items.Add("Sintra");
            Program.f2.model.Items.Add("Speedster");
            Program.f2.model.Items.Add("Tigra");
            Program.f2.model.Items.Add("Vectra");
            Program.f2.model.Items.Add("Vivaro");
            Program.f2.model.Items.Add("Zafira");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 37 models plus the catch-all, 38 items. Numeric names follow text order, not value. A
        /// four-digit name starting '100' comes before three-digit names starting '10' with a
        /// higher third digit, because at the third character '0' &lt; '6'. That is why four-digit
        /// and three-digit numbers interleave here.
        /// </summary>
        private void peugeot_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Peugeot";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("1007");
            Program.f2.model.Items.Add("106");
            Program.f2.model.Items.Add("107");
            Program.f2.model.Items.Add("108");
            Program.f2.model.Items.Add("2008");
            Program.f2.model.Items.Add("205");
            Program.f2.model.Items.Add("206");
            Program.f2.model.Items.Add("207");
            Program.f2.model.Items.Add("208");
            Program.f2.model.Items.Add("3008");
            Program.f2.model.Items.Add("301");
            Program.f2.model.Items.Add("305");
            Program.f2.model.Items.Add("306");
            Program.f2.model.Items.Add("307");
            Program.f2.model.Items.Add("308");
            Program.f2.model.Items.Add("309");
            Program.f2.model.Items.Add("4007");
            Program.f2.model.Items.Add("4008");
            Program.f2.model.Items.Add("405");
            Program.f2.model.Items.Add("406");
            Program.f2.model.Items.Add("407");
            Program.f2.model.Items.Add("5008");
            Program.f2.model.Items.Add("505");
            Program.f2.model.Items.Add("508");
            Program.f2.model.Items.Add("605");
            Program.f2.model.Items.Add("607");
            Program.f2.model.Items.Add("806");
            Program.f2.model.Items.Add("807");
            Program.f2.model.Items.Add("Bipper");
            Program.f2.model.Items.Add("Boxer");
            Program.f2.model.Items.Add("Expert");
            Program.f2.model.Items.Add("Ion");
            Program.f2.model.Items.Add("J5");
            Program.f2.model.Items.Add("Partner");
            Program.f2.model.Items.Add("RCZ");
            Program.f2.model.Items.Add("Rifter");
            Program.f2.model.Items.Add("Traveller");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 14 models plus the catch-all, 15 items. The first entry combines a number with words,
        /// and the remaining numeric names follow in text order before the word names.
        /// </summary>
        private void porsche_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Porsche";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("718 Boxter Spyder");
            Program.f2.model.Items.Add("911");
            Program.f2.model.Items.Add("918");
            Program.f2.model.Items.Add("928");
            Program.f2.model.Items.Add("944");
            Program.f2.model.Items.Add("959");
            Program.f2.model.Items.Add("968");
            Program.f2.model.Items.Add("Boxter");
            Program.f2.model.Items.Add("Carrera GT");
            Program.f2.model.Items.Add("Cayenne");
            Program.f2.model.Items.Add("Cayman");
            Program.f2.model.Items.Add("Macan");
            Program.f2.model.Items.Add("Panamera");
            Program.f2.model.Items.Add("Taycan");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 43 models plus the catch-all, 44 items. Text order puts the single digit after the
        /// two-digit numbers, because '4' compares greater than '1' and '2' at the first character.
        /// It follows them even though it is the smallest value.
        /// </summary>
        private void renault_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Renault";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("18");
            Program.f2.model.Items.Add("19");
            Program.f2.model.Items.Add("21");
            Program.f2.model.Items.Add("25");
            Program.f2.model.Items.Add("4");
            Program.f2.model.Items.Add("Alaskan");
            Program.f2.model.Items.Add("Arkana");
            Program.f2.model.Items.Add("Avantime");
            Program.f2.model.Items.Add("Captur");
            Program.f2.model.Items.Add("Clio");
            Program.f2.model.Items.Add("Clio Grandtour");
            Program.f2.model.Items.Add("Duster");
            Program.f2.model.Items.Add("Escape");
            Program.f2.model.Items.Add("Express");
            Program.f2.model.Items.Add("Fluence");
            Program.f2.model.Items.Add("Fuego");
            Program.f2.model.Items.Add("Grand Scenic");
            Program.f2.model.Items.Add("Kadjar");
            Program.f2.model.Items.Add("Kangoo");
            Program.f2.model.Items.Add("Kangoo Express");
            Program.f2.model.Items.Add("Koles");
            Program.f2.model.Items.Add("Laguna");
            Program.f2.model.Items.Add("Lattitude");
            Program.f2.model.Items.Add("Logan");
            Program.f2.model.Items.Add("Master");
            Program.f2.model.Items.Add("Megane");
            Program.f2.model.Items.Add("Megane Scenic");
            Program.f2.model.Items.Add("Modus");
            Program.f2.model.Items.Add("Rapid");
            Program.f2.model.Items.Add("Safrane");
            Program.f2.model.Items.Add("Sandero/Stepway");
            Program.f2.model.Items.Add("Scenic");
            Program.f2.model.Items.Add("Sport Spider");
            Program.f2.model.Items.Add("Super");
            Program.f2.model.Items.Add("Symbol");
            Program.f2.model.Items.Add("Talisman");
            Program.f2.model.Items.Add("Thalia");
            Program.f2.model.Items.Add("Trafic");
            Program.f2.model.Items.Add("Twingo");
            Program.f2.model.Items.Add("Twizy");
            Program.f2.model.Items.Add("Vel satis");
            Program.f2.model.Items.Add("Wind");
            Program.f2.model.Items.Add("Zoe");
            // The catch-all ends at index 43, after the 43 models at indexes 0 to 42.
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Seven models plus the catch-all, eight items. The hyphenated names come before the plain
        /// three- and four-digit numbers that share the same first digit. After that digit, '-' has
        /// a lower character code than '0', so every name with a hyphen sorts first.
        /// </summary>
        private void saab_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "SAAB";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("9-3");
            Program.f2.model.Items.Add("9-3X");
            Program.f2.model.Items.Add("9-4X");
            Program.f2.model.Items.Add("9-5");
            Program.f2.model.Items.Add("9-7X");
            Program.f2.model.Items.Add("900");
            Program.f2.model.Items.Add("9000");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// An alphabetical list of 16 single-word names plus the catch-all, 17 items. Nothing here
        /// depends on position except that the catch-all comes last.
        /// </summary>
        private void seat_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Seat";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Alhambra");
            Program.f2.model.Items.Add("Altea");
            Program.f2.model.Items.Add("Arona");
            Program.f2.model.Items.Add("Arosa");
            Program.f2.model.Items.Add("Ateca");
            Program.f2.model.Items.Add("Cordoba");
            Program.f2.model.Items.Add("Exeo");
            Program.f2.model.Items.Add("Ibiza");
            Program.f2.model.Items.Add("Inca");
            Program.f2.model.Items.Add("Leon");
            Program.f2.model.Items.Add("Malaga");
            Program.f2.model.Items.Add("Marbella");
            Program.f2.model.Items.Add("Mii");
            Program.f2.model.Items.Add("Tarraco");
            Program.f2.model.Items.Add("Terra");
            Program.f2.model.Items.Add("Toledo");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 14 models plus the catch-all, 15 items. The first entry contains a comma. The comma is
        /// part of one item's text, not a separator between two items.
        /// </summary>
        private void skoda_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Skoda";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("105, 120");
            Program.f2.model.Items.Add("130");
            Program.f2.model.Items.Add("Citigo");
            Program.f2.model.Items.Add("Fabia");
            Program.f2.model.Items.Add("Favorit");
            Program.f2.model.Items.Add("Felicia");
            Program.f2.model.Items.Add("Kamiq");
            Program.f2.model.Items.Add("Kodiaq");
            Program.f2.model.Items.Add("Octavia");
            Program.f2.model.Items.Add("Rapid");
            Program.f2.model.Items.Add("Roomster");
            Program.f2.model.Items.Add("Scala");
            Program.f2.model.Items.Add("Superb");
            Program.f2.model.Items.Add("Yeti");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Six models plus the catch-all, seven items. One model name here is also added by two
        /// other brand handlers in this class. Each list is separate, so the name appears once in
        /// each brand's list.
        /// </summary>
        private void smart_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Smart";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Cabrio");
            Program.f2.model.Items.Add("City-Coupe");
            Program.f2.model.Items.Add("Crossblade");
            Program.f2.model.Items.Add("Forfour");
            Program.f2.model.Items.Add("Fortwo");
            Program.f2.model.Items.Add("Roadster");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Nine models plus the catch-all, ten items. Three of these names are also loaded by
        /// another handler in this class, so each brand's list is built by its own handler rather
        /// than drawn from a shared table.
        /// </summary>
        private void ssangyong_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "SsangYong";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Actyon");
            Program.f2.model.Items.Add("Istana");
            Program.f2.model.Items.Add("Korando");
            Program.f2.model.Items.Add("Kyron");
            Program.f2.model.Items.Add("Musso");
            Program.f2.model.Items.Add("Rexton");
            Program.f2.model.Items.Add("Rodius");
            Program.f2.model.Items.Add("Stavic");
            Program.f2.model.Items.Add("Tivoli");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 17 models plus the catch-all, 18 items. The names are in alphabetical order, and the
        /// catch-all ends at index 17.
        /// </summary>
        private void subaru_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Subaru";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Brz");
            Program.f2.model.Items.Add("Forester");
            Program.f2.model.Items.Add("Impreza");
            Program.f2.model.Items.Add("Justy");
            Program.f2.model.Items.Add("Legacy");
            Program.f2.model.Items.Add("Leone");
            Program.f2.model.Items.Add("Levorg");
            Program.f2.model.Items.Add("Libergo");
            Program.f2.model.Items.Add("Outback");
            Program.f2.model.Items.Add("Rex");
            Program.f2.model.Items.Add("SVX");
            Program.f2.model.Items.Add("Trezia");
            Program.f2.model.Items.Add("Tribeca");
            Program.f2.model.Items.Add("Vivio");
            Program.f2.model.Items.Add("WRX");
            Program.f2.model.Items.Add("XT");
            Program.f2.model.Items.Add("XV");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 20 models plus the catch-all, 21 items. Two entries share a second word after different
        /// first words, and one entry joins letters and digits with a space. Each is one item.
        /// </summary>
        private void suzuki_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Suzuki";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Alto");
            Program.f2.model.Items.Add("Baleno");
            Program.f2.model.Items.Add("Cappucino");
            Program.f2.model.Items.Add("Carry");
            Program.f2.model.Items.Add("Celerio");
            Program.f2.model.Items.Add("Grand Vitara");
            Program.f2.model.Items.Add("Ignis");
            Program.f2.model.Items.Add("Jimny");
            Program.f2.model.Items.Add("Kizashi");
            Program.f2.model.Items.Add("Liana");
            Program.f2.model.Items.Add("Samurai");
            Program.f2.model.Items.Add("SJ 413");
            Program.f2.model.Items.Add("Splash");
            Program.f2.model.Items.Add("Super Carry");
            Program.f2.model.Items.Add("Swift");
            Program.f2.model.Items.Add("SX4");
            Program.f2.model.Items.Add("Vitara");
            Program.f2.model.Items.Add("Wagon R");
            Program.f2.model.Items.Add("X-90");
            Program.f2.model.Items.Add("XL7");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// Four models plus the catch-all, five items. Three entries share the same first word and
        /// differ only by the final letter after a space.
        /// </summary>
        private void tesla_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Tesla";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Model S");
            Program.f2.model.Items.Add("Model X");
            Program.f2.model.Items.Add("Model Y");
            Program.f2.model.Items.Add("Roadster");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// The largest list in this class: 83 models plus the catch-all, 84 items, added one call
        /// at a time. Several groups share a leading word; for example, five entries are one name
        /// followed by nothing or by a number. Three entries start with the same word in differing
        /// letter case and are shown exactly as typed.
        /// </summary>
        private void toyota_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Toyota";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("4 Runner");
            Program.f2.model.Items.Add("Alphard");
            Program.f2.model.Items.Add("Altezza");
            Program.f2.model.Items.Add("Aristo");
            Program.f2.model.Items.Add("Auris");
            Program.f2.model.Items.Add("Avalon");
            Program.f2.model.Items.Add("Avanza");
            Program.f2.model.Items.Add("Avensis");
            Program.f2.model.Items.Add("Avensis Verso");
            Program.f2.model.Items.Add("Aygo");
            Program.f2.model.Items.Add("Caldina");
            Program.f2.model.Items.Add("Cami");
            Program.f2.model.Items.Add("Camry");
            Program.f2.model.Items.Add("Carina");
            Program.f2.model.Items.Add("Celica");
            Program.f2.model.Items.Add("Celsior");
            Program.f2.model.Items.Add("Century");
            Program.f2.model.Items.Add("CH-R");
            Program.f2.model.Items.Add("Chaser");
            Program.f2.model.Items.Add("Coaster");
            Program.f2.model.Items.Add("Corolla");
            Program.f2.model.Items.Add("Corona");
            Program.f2.model.Items.Add("Corsa");
            Program.f2.model.Items.Add("Cressida");
            Program.f2.model.Items.Add("Crown");
            Program.f2.model.Items.Add("Curren");
            Program.f2.model.Items.Add("Duet");
            Program.f2.model.Items.Add("Dyna");
            Program.f2.model.Items.Add("Dyna 100");
            Program.f2.model.Items.Add("Dyna 150");
            Program.f2.model.Items.Add("Dyna 200");
            Program.f2.model.Items.Add("Dyna 400");
            Program.f2.model.Items.Add("Echo");
            Program.f2.model.Items.Add("FJ cruiser");
            Program.f2.model.Items.Add("GT 86");
            Program.f2.model.Items.Add("Harrier");
            Program.f2.model.Items.Add("Hiace");
            Program.f2.model.Items.Add("Highlander");
            Program.f2.model.Items.Add("Hilux");
            Program.f2.model.Items.Add("IQ");
            Program.f2.model.Items.Add("IST");
            Program.f2.model.Items.Add("Land Cruiser");
            Program.f2.model.Items.Add("Land Crusier 100");
            Program.f2.model.Items.Add("Land Cruiser 80");
            Program.f2.model.Items.Add("Land Cruiser 90");
            Program.f2.model.Items.Add("Land Cruiser Hardtop");
            Program.f2.model.Items.Add("Land Cruiser Prado");
            Program.f2.model.Items.Add("Liteace");
            Program.f2.model.Items.Add("Master Ace");
            Program.f2.model.Items.Add("Matrix");
            Program.f2.model.Items.Add("Mirai");
            Program.f2.model.Items.Add("Modell");
            Program.f2.model.Items.Add("MR 2");
            Program.f2.model.Items.Add("Opa");
            Program.f2.model.Items.Add("Paseo");
            Program.f2.model.Items.Add("Picnic");
            Program.f2.model.Items.Add("Platz");
            Program.f2.model.Items.Add("Previa");
            Program.f2.model.Items.Add("Prius");
            Program.f2.model.Items.Add("ProAce");
            Program.f2.model.Items.Add("RAV 4");
            Program.f2.model.Items.Add("Rush");
            Program.f2.model.Items.Add("Sequoia");
            Program.f2.model.Items.Add("Sera");
            Program.f2.model.Items.Add("Sienna");
            Program.f2.model.Items.Add("Soarer");
            Program.f2.model.Items.Add("Sprinter");
            Program.f2.model.Items.Add("Starlet");
            Program.f2.model.Items.Add("Supra");
            Program.f2.model.Items.Add("Town Ace");
            Program.f2.model.Items.Add("Tundra");
            Program.f2.model.Items.Add("Urban Cruiser");
            Program.f2.model.Items.Add("Venza");
            Program.f2.model.Items.Add("Verossa");
            Program.f2.model.Items.Add("Verso");
            Program.f2.model.Items.Add("Vista");
            Program.f2.model.Items.Add("Will Cypha");
            Program.f2.model.Items.Add("WiLL Vi");
            Program.f2.model.Items.Add("Will VS");
            Program.f2.model.Items.Add("Windom");
            Program.f2.model.Items.Add("Wish");
            Program.f2.model.Items.Add("Yaris");
            Program.f2.model.Items.Add("Yaris Cross");
            // The catch-all here is at index 83, after the 83 models at indexes 0 to 82.
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 35 models plus the catch-all, 36 items. Two entries share a name but differ in letter
        /// case and in a parenthesised suffix. Both are kept as separate items, each at its own
        /// index.
        /// </summary>
        private void volkswagen_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Volkswagen";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("Amarok");
            Program.f2.model.Items.Add("Arteon");
            Program.f2.model.Items.Add("Atlas");
            Program.f2.model.Items.Add("Beetle");
            Program.f2.model.Items.Add("Bora");
            Program.f2.model.Items.Add("Caddy");
            Program.f2.model.Items.Add("CC");
            Program.f2.model.Items.Add("Corrado");
            Program.f2.model.Items.Add("Crafter");
            Program.f2.model.Items.Add("Eos");
            Program.f2.model.Items.Add("Fox");
            Program.f2.model.Items.Add("Golf");
            Program.f2.model.Items.Add("Jetta");
            Program.f2.model.Items.Add("Kaefer");
            Program.f2.model.Items.Add("LT");
            Program.f2.model.Items.Add("Lupo");
            Program.f2.model.Items.Add("Multivan");
            Program.f2.model.Items.Add("New Beetle");
            Program.f2.model.Items.Add("Passat");
            Program.f2.model.Items.Add("Phaeton");
            Program.f2.model.Items.Add("Polo");
            Program.f2.model.Items.Add("Routan");
            Program.f2.model.Items.Add("Scirocco");
            Program.f2.model.Items.Add("Sharan");
            Program.f2.model.Items.Add("T-Cross");
            Program.f2.model.Items.Add("T-Roc");
            Program.f2.model.Items.Add("T-ROC (A11)");
            Program.f2.model.Items.Add("Taro");
            Program.f2.model.Items.Add("Tiguan");
            Program.f2.model.Items.Add("Touareg");
            Program.f2.model.Items.Add("Touran");
            Program.f2.model.Items.Add("Transporter");
            Program.f2.model.Items.Add("Up");
            Program.f2.model.Items.Add("Vento");
            Program.f2.model.Items.Add("XL1");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 26 models plus the catch-all, 27 items. Numeric names, some with a letter suffix after a
        /// space, come first in text order, then letter-digit codes grouped by their leading
        /// letter.
        /// </summary>
        private void volvo_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Volvo";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("240");
            Program.f2.model.Items.Add("340-360");
            Program.f2.model.Items.Add("440 K");
            Program.f2.model.Items.Add("460 L");
            Program.f2.model.Items.Add("480 E");
            Program.f2.model.Items.Add("740");
            Program.f2.model.Items.Add("760");
            Program.f2.model.Items.Add("780");
            Program.f2.model.Items.Add("850");
            Program.f2.model.Items.Add("940");
            Program.f2.model.Items.Add("960");
            Program.f2.model.Items.Add("C30");
            Program.f2.model.Items.Add("C70");
            Program.f2.model.Items.Add("S40");
            Program.f2.model.Items.Add("S60");
            Program.f2.model.Items.Add("S70");
            Program.f2.model.Items.Add("S80");
            Program.f2.model.Items.Add("S90");
            Program.f2.model.Items.Add("V40");
            Program.f2.model.Items.Add("V50");
            Program.f2.model.Items.Add("V60");
            Program.f2.model.Items.Add("V70");
            Program.f2.model.Items.Add("V90");
            Program.f2.model.Items.Add("XC60");
            Program.f2.model.Items.Add("XC70");
            Program.f2.model.Items.Add("XC90");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 20 models plus the catch-all, 21 items. Most names pair a number with a Cyrillic word. A
        /// four-digit name starting with 1 comes after those starting with 21, and the last named
        /// entry has no number, so the index order is simply the order written, not a sort.
        /// </summary>
        private void lada_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Lada";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("2101 Жигулі");
            Program.f2.model.Items.Add("2102 Жигулі");
            Program.f2.model.Items.Add("2103 Жигулі");
            Program.f2.model.Items.Add("2104 Жигулі");
            Program.f2.model.Items.Add("2105 Жигулі");
            Program.f2.model.Items.Add("2106 Жигулі");
            Program.f2.model.Items.Add("2107 Жигулі");
            Program.f2.model.Items.Add("2108 Самара");
            Program.f2.model.Items.Add("2109 Самара");
            Program.f2.model.Items.Add("2110 Самара");
            Program.f2.model.Items.Add("2111 Самара");
            Program.f2.model.Items.Add("2112 Самара");
            Program.f2.model.Items.Add("2113 Самара");
            Program.f2.model.Items.Add("2114 Самара");
            Program.f2.model.Items.Add("2115 Самара");
            Program.f2.model.Items.Add("2121 Нива");
            Program.f2.model.Items.Add("1117 Каліна");
            Program.f2.model.Items.Add("2170 Пріора");
            Program.f2.model.Items.Add("2180 Веста");
            Program.f2.model.Items.Add("Ларгус");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// The brand literal is Cyrillic, so f2.marka.Text holds a non-Latin string after this
        /// handler. The eight numeric models appear in the order written rather than ascending, and
        /// with the catch-all the list has nine items.
        /// </summary>
        private void azlk_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "Москвич";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("400");
            Program.f2.model.Items.Add("423");
            Program.f2.model.Items.Add("410");
            Program.f2.model.Items.Add("407");
            Program.f2.model.Items.Add("408");
            Program.f2.model.Items.Add("412");
            Program.f2.model.Items.Add("2140");
            Program.f2.model.Items.Add("2141");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// The brand literal is Cyrillic. 16 models plus the catch-all give 17 items. Many entries
        /// join a number and a Cyrillic name, and the numbers are not in ascending order; the first
        /// two are bare numbers.
        /// </summary>
        private void gaz_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "ГАЗ";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("53");
            Program.f2.model.Items.Add("66");
            Program.f2.model.Items.Add("21 Волга");
            Program.f2.model.Items.Add("24 Волга");
            Program.f2.model.Items.Add("3110 Волга");
            Program.f2.model.Items.Add("3111 Волга");
            Program.f2.model.Items.Add("31105 Волга");
            Program.f2.model.Items.Add("3105 Волга");
            Program.f2.model.Items.Add("3102 Волга");
            Program.f2.model.Items.Add("31029 Волга");
            Program.f2.model.Items.Add("24-95 Волга");
            Program.f2.model.Items.Add("3302 Газель");
            Program.f2.model.Items.Add("2705 Соболь");
            Program.f2.model.Items.Add("25 Рута");
            Program.f2.model.Items.Add("2215 Дельфин");
            Program.f2.model.Items.Add("3107 Садко");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }

        /// <summary>
        /// 12 models plus the catch-all, 13 items. Cyrillic names and Latin names are mixed in one
        /// list, and the editor holds both as ordinary strings. The catch-all again goes last, at
        /// index 12.
        /// </summary>
        private void zaz_Click(object sender, EventArgs e)
        {
            Program.f2.marka.Clear();
            Program.f2.marka.Text = "ЗАЗ";
            Program.f2.model.Text = "Виберіть модель";
            Program.f2.model.Items.Clear();
            Program.f2.model.Items.Add("965 Запорожець");
            Program.f2.model.Items.Add("966 Запорожець");
            Program.f2.model.Items.Add("968 Запорожець");
            Program.f2.model.Items.Add("1102 Таврія");
            Program.f2.model.Items.Add("1103 Славута");
            Program.f2.model.Items.Add("1105 Дана");
            Program.f2.model.Items.Add("Lanos");
            Program.f2.model.Items.Add("Chance");
            Program.f2.model.Items.Add("Sens");
            Program.f2.model.Items.Add("Lanos Pick-Up");
            Program.f2.model.Items.Add("Vida");
            Program.f2.model.Items.Add("Vida Cargo");
            Program.f2.model.Items.Add("Інша модель");
            Program.f2.model.Enabled = true;
            Close();
        }
    }
}
