// Stand-in for the consumables inventory's syringe record (Agilent.Analytical.AgGCDB.Syringe): one
// syringe, from the inventory (Id >= 1, locked) or not (Id 0, its volume stays editable).
using System.Windows.Forms;

namespace Agilent.Analytical.AgGCDB
{
    public class Syringe
    {
        /// <summary>Inventory id: 0 for a syringe not from inventory; -1 is used for "no syringes".</summary>
        public int Id { get; set; }
        /// <summary>1 for the front tower, 2 for the back one.</summary>
        public int Location { get; set; }
        public string GCSerialNumber { get; set; }
        /// <summary>Volume in microliters.</summary>
        public double Volume { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }

        // Rule: each text field holds at most MaxTextLength characters and no control characters.
        private const int MaxTextLength = 64;

        /// <summary>
        /// OK when the text fields keep the rule above; otherwise says what is wrong in a message box
        /// and returns Cancel.
        /// </summary>
        public DialogResult ValidateStrings()
        {
            string problem = CheckText("serial number", GCSerialNumber)
                ?? CheckText("part number", PartNumber)
                ?? CheckText("description", Description);
            if (problem == null)
                return DialogResult.OK;

            MessageBox.Show(problem, "Syringe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return DialogResult.Cancel;
        }

        private static string CheckText(string name, string text)
        {
            if (text == null)
                return null;
            if (text.Length > MaxTextLength)
                return string.Format("The syringe's {0} is too long: {1} characters, at most {2}.",
                    name, text.Length, MaxTextLength);
            foreach (char c in text)
            {
                if (char.IsControl(c))
                    return string.Format("The syringe's {0} contains a control character.", name);
            }
            return null;
        }
    }
}
