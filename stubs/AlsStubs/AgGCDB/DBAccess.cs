// Stand-in for the consumables inventory's data access (Agilent.Analytical.AgGCDB.DBAccess): the
// inventory is a small XML file embedded in this assembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using Agilent.Analytical.UIShared.Units;

namespace Agilent.Analytical.AgGCDB
{
    public static class DBAccess
    {
        private const string InventoryResource = "Agilent.Analytical.AgGCDB.SyringeInventory.xml";

        /// <summary>
        /// The syringe in readable lines joined by Environment.NewLine: part number and description
        /// (or that it is not from inventory), volume, location.
        /// </summary>
        public static string Describe(Syringe syringe)
        {
            List<string> lines = new List<string>();
            string name = ((syringe.PartNumber ?? "") + "  " + (syringe.Description ?? "")).Trim();
            lines.Add(name.Length > 0 ? name : "Syringe not from inventory");
            lines.Add("Volume: " + VolumeUnits.FormatDisplay(syringe.Volume, true));
            if (syringe.Location == 1)
                lines.Add("Location: front");
            else if (syringe.Location == 2)
                lines.Add("Location: back");
            else if (syringe.Location != 0)
                lines.Add("Location: " + syringe.Location);
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>The syringes of the embedded inventory, in file order, with no location.</summary>
        internal static List<Syringe> ReadInventory()
        {
            List<Syringe> syringes = new List<Syringe>();
            using (Stream stream = typeof(DBAccess).Assembly.GetManifestResourceStream(InventoryResource))
            {
                foreach (XElement row in XDocument.Load(stream).Root.Elements("Syringe"))
                {
                    syringes.Add(new Syringe
                    {
                        Id = int.Parse((string)row.Attribute("Id"), CultureInfo.InvariantCulture),
                        PartNumber = (string)row.Attribute("PartNumber"),
                        Description = (string)row.Attribute("Description"),
                        Volume = double.Parse((string)row.Attribute("Volume"), CultureInfo.InvariantCulture)
                    });
                }
            }
            return syringes;
        }
    }
}
