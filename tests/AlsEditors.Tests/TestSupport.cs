using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Agilent.Analytical.GC7890.Als;
using Agilent.Analytical.WS7890.Client;
using AlsExample;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AlsEditors.Tests
{
    /// <summary>Builds the example's host over the sample XML and drives its controls as a user would.</summary>
    static class TestSupport
    {
        public static GCContextualMethod Sample()
        {
            return Utility.GetFromXml<GCContextualMethod>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.xml")));
        }

        public static string ToXml(GCContextualMethod method)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(GCContextualMethod)).Serialize(writer, method);
            return writer.ToString();
        }

        /// <summary>The host window over the sample, changed first by the test, shown.</summary>
        public static AlsHost Host(Action<GCContextualMethod> change = null)
        {
            GCContextualMethod method = Sample();
            if (change != null)
                change(method);
            AlsHost host = new AlsHost(ToXml(method));
            host.Show();
            return host;
        }

        /// <summary>Makes the sample's rover tray a plain one.</summary>
        public static void PlainTray(GCContextualMethod method)
        {
            method.configuration.GCConfiguration.Fixed.ALS.Tray.Model = "Tray T1";
        }

        /// <summary>Shows a control in a form of its own.</summary>
        public static Form Show(Control control)
        {
            Form form = new Form { Size = new System.Drawing.Size(1000, 800) };
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Types the text into the box and leaves it, which validates the entry.</summary>
        public static void Enter(Control box, string text)
        {
            box.Text = text;
            CancelEventArgs validating = new CancelEventArgs();
            Invoke(box, "OnValidating", validating);
            if (!validating.Cancel)
                Invoke(box, "OnValidated", EventArgs.Empty);
        }

        public static void Invoke(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>Sets an appSettings value as the program's configuration file would.</summary>
        public static void Setting(string key, string value)
        {
            // Mono hands out a new read-only copy of AppSettings on every read, so the value goes
            // into the cached configuration behind it.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system, null);
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
        }

        /// <summary>
        /// Answers the modal forms that open while the action runs, in order, each by the given
        /// answer; returns how many were answered.
        /// </summary>
        public static int Answering(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> pending = new Queue<Action<Form>>(answers);
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int answered = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !known.Contains(f));
                if (dialog == null || pending.Count == 0)
                    return;
                known.Add(dialog);
                answered++;
                pending.Dequeue()(dialog);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return answered;
        }

        /// <summary>Clicks the button of the dialog whose text (without mnemonics) is given.</summary>
        public static void Click(Form dialog, string text)
        {
            Button button = All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == text || b.Name == text);
            button.PerformClick();
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }
    }
}
