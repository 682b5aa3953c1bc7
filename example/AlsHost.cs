/*
 * Builds a window that hosts the ALS editors over one GasChromatograph, which is deserialized from
 * a contextual-method XML. The configuration panel, the tower method editors that apply, a tray
 * method editor and a sample-prep editor are stacked in a scrolling panel. Each editor added
 * through Add also appends its extract step to one chained delegate. Save runs that chain in the
 * order the editors were added, then serializes the GC's contextual method. All editors share the
 * same GC and MethodEditor, so their extracts write into that one contextual method.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Als;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;

namespace AlsExample
{
    /// <summary>
    /// Plays the host method editor's part: one window with the ALS editors over the GC that a
    /// configuration XML describes. Save extracts every editor and writes the XML out.
    /// </summary>
    public class AlsHost : Form
    {
        /// <summary>
        /// Built once in the constructor; every editor receives this same instance, and Save
        /// serializes its ContextualMethod.
        /// </summary>
        public readonly GasChromatograph GC;
        public readonly MethodEditor MethodEditor;
        /// <summary>
        /// Created with the field so its properties can be set in the constructor before Add places
        /// it.
        /// </summary>
        public readonly AlsConfigEditorControl ConfigEditor = new AlsConfigEditorControl();
        public readonly AlsTowerMethodEditorControl FrontTower;
        public readonly AlsTowerMethodEditorControl BackTower;
        public readonly GCComponentEditor TrayEditor;
        public readonly RCPretreatmentEditor SamplePrepEditor = new RCPretreatmentEditor();
        /// <summary>
        /// The panel fills the window and scrolls, so editors flow in the order they are added.
        /// </summary>
        private readonly FlowLayoutPanel m_panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        /// <summary>
        /// A multicast delegate that Add appends to, one step per editor, in order; it stays null
        /// until the first Add.
        /// </summary>
        private Action m_extract;

        public AlsHost(string xml)
        {
            // The GC must exist first, because the MethodEditor and every editor below take it.
            GC = new GasChromatograph(Utility.GetFromXml<GCContextualMethod>(xml));
            MethodEditor = new MethodEditor(GC);
            Text = "ALS editors";
            Size = new System.Drawing.Size(1280, 900);
            Controls.Add(m_panel);
            Button save = new Button { Text = "Save", Dock = DockStyle.Bottom };
            // The button writes the XML to the console output, not to a file.
            save.Click += delegate { Save(Console.Out); };
            Controls.Add(save);

            // Both the method editor and the GC are set before Add puts the panel on screen.
            ConfigEditor.theMethodEditor = MethodEditor;
            ConfigEditor.GC = GC;
            Add(ConfigEditor, ConfigEditor.Extract);

            // The sampler section supplies the tower and tray method objects that the editors edit
            // in place.
            ALSSamplerControl sampler = GC.ContextualMethod.method.Sampler;
            // When a tower is not there, AddTower returns null, the field stays null and no
            // extract step is added for it.
            FrontTower = AddTower("FrontTower", GC.ALS.AlsConfiguration.FrontInjector, GC.ALS.AlsVariableConfiguration.FrontInjector, sampler.FrontInjector);
            BackTower = AddTower("BackTower", GC.ALS.AlsConfiguration.BackInjector, GC.ALS.AlsVariableConfiguration.BackInjector, sampler.BackInjector);

            // The expanded and the plain tray method editor are set up alike.
            dynamic tray = GC.ALS.HasRoverTray() ? (GCComponentEditor)new AlsExpandedTrayMethodEditorControl() : new AlsTrayMethodEditorControl();
            // Because tray is dynamic, these sets and calls bind at run time to whichever of the
            // two controls was built, so both must offer members with these names.
            tray.theMethodEditor = MethodEditor;
            tray.GC = GC;
            tray.TrayConfig = GC.ALS.AlsConfiguration.Tray;
            tray.TrayMethod = sampler.Tray;
            tray.Supplement = GC.ContextualMethod.supplement;
            tray.ShowInjectionSources(GC);
            tray.RefreshUI();
            // A dynamic call cannot take an untyped anonymous method, so the cast gives it the
            // Action type; Add's result is converted to GCComponentEditor at run time.
            TrayEditor = Add(tray, (Action)delegate { tray.Extract(GC); });

            // This editor goes on the panel directly, not through Add, so it gets no step in the
            // extract chain.
            SamplePrepEditor.Size = new System.Drawing.Size(400, 300);
            m_panel.Controls.Add(SamplePrepEditor);
            // Called after the editor is on the panel, with the whole configuration XML.
            SamplePrepEditor.SetConfigSettings(xml);
        }

        /// <summary>A tower method editor set up in the order its code needs; null for no tower.</summary>
        private AlsTowerMethodEditorControl AddTower(string name, ALSInjectorInfo config, ALSInjectorVariableInfo softConfig, ALSInjectorControl method)
        {
            // Returns no editor when the fixed configuration is missing, when it reports the
            // injector as not present, or when the sampler holds no method for it.
            if (config == null || !config.Present || method == null)
                return null;
            AlsTowerMethodEditorControl tower = new AlsTowerMethodEditorControl();
            // Name and Tag both carry the given name, for example "FrontTower".
            tower.Name = name;
            tower.Tag = name;
            tower.theMethodEditor = MethodEditor;
            tower.GC = GC;
            tower.InjectorConfig = config;
            tower.InjectorSoftConfig = softConfig;
            tower.InjectorMethod = method;
            // ConsumablesChanged and RefreshUI come only after all four inputs are set.
            tower.ConsumablesChanged();
            tower.RefreshUI();
            // The step captures method, so Save writes into the same ALSInjectorControl the
            // sampler holds; Add returns the editor it was given, so the cast always succeeds.
            return (AlsTowerMethodEditorControl)Add(tower, delegate { tower.Extract(method); });
        }

        /// <summary>
        /// Places the editor, queues its extract step and hands the editor back for field
        /// assignment.
        /// </summary>
        private GCComponentEditor Add(GCComponentEditor editor, Action extract)
        {
            m_panel.Controls.Add(editor);
            m_extract += extract;
            return editor;
        }

        /// <summary>Extracts every editor into the GC's contextual method and writes it as XML.</summary>
        public void Save(TextWriter output)
        {
            // The constructor always adds the configuration panel, so the chain is never empty
            // here; every step runs before serialization so that pending edits reach the
            // contextual method.
            m_extract();
            new XmlSerializer(typeof(GCContextualMethod)).Serialize(output, GC.ContextualMethod);
            // Ends the output with a line break after the XML.
            output.WriteLine();
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // With no argument, the file read is sample.xml in the application's base directory.
            string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.xml");
            Application.Run(new AlsHost(File.ReadAllText(file)));
        }
    }
}
