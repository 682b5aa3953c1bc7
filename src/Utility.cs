using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Agilent.Analytical.GC7890.GCModel;

namespace Agilent.Analytical.GC7890.Als
{
    public static class Utility
    {
        public enum GC78SeriesModelNumber { A7890B, A7Q60, GC_7820A }

        /// <summary>True when the GC that is loaded has this model number.</summary>
        public static bool IsGCModelNumber(GC78SeriesModelNumber model)
        {
            return GasChromatograph.Loaded != null && GasChromatograph.Loaded.ModelNumber == model.ToString();
        }

        public static bool ApproximatelyEqual(double a, double b)
        {
            return Math.Abs(a - b) <= 1e-6 * Math.Max(1.0, Math.Max(Math.Abs(a), Math.Abs(b)));
        }

        /// <summary>
        /// Sets the tab order of the children to their reading order on screen (top to bottom,
        /// then left to right), which the translated layouts can change.
        /// </summary>
        public static void ReorderControls(Control parent)
        {
            int index = 0;
            foreach (Control child in parent.Controls.Cast<Control>().OrderBy(c => c.Top).ThenBy(c => c.Left).ToList())
            {
                child.TabIndex = index++;
                ReorderControls(child);
            }
        }

        /// <summary>
        /// The check box enables the other controls of its group while it is checked; other check
        /// boxes in the group keep their own state.
        /// </summary>
        public static void DisableCheckBoxSiblings(CheckBox checkBox)
        {
            EventHandler apply = delegate
            {
                foreach (Control sibling in checkBox.Parent.Controls)
                    if (!(sibling is CheckBox))
                        sibling.Enabled = checkBox.Checked;
            };
            checkBox.CheckedChanged += apply;
            apply(checkBox, EventArgs.Empty);
        }

        /// <summary>The program's appSettings value for the name, or the default when it is absent.</summary>
        public static T GetConfigSetting<T>(string name, T defaultValue)
        {
            string value = ConfigurationManager.AppSettings[name];
            return value == null ? defaultValue : (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>The object the XML holds, or null when it is not such XML.</summary>
        public static T GetFromXml<T>(string xml) where T : class
        {
            try
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }
}
