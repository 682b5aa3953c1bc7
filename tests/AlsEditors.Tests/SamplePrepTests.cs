/*
 * Checks the sample-prep editor the host builds. The configuration it is given becomes an
 * AlsConfig on a single SamplerProgram, which lists the present towers and the tray. A bare
 * RCPretreatmentEditor loads nothing from empty settings and stores named values. It then loads a
 * program from the sample's XML.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890.Als;
using Xunit;

namespace AlsEditors.Tests
{
    public class SamplePrepTests
    {
        [Fact]
        public void ConfigSettingsLoadTheStandardEditorWithTowersAndTray()
        {
            // The back injector is marked absent so it shows as not present and is left out of the
            // list.
            using (var host = TestSupport.Host(m => m.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present = false))
            {
                SamplerProgram program = host.SamplePrepEditor.Controls.OfType<SamplerProgram>().Single();
                // Towers[0] is the front and Towers[1] the back, each with its injector ID; the
                // absent back tower still reports its 25 uL syringe.
                AlsTowerConfig front = program.AlsConfig.Towers[0], back = program.AlsConfig.Towers[1];
                Assert.Equal(new object[] { true, 10.0, "Tower T1", 16, "GC_Front" }, new object[] { front.Present, front.SyringeVolume, front.Model, front.TurretMaxSamples, front.InjectorId });
                Assert.Equal(new object[] { false, 25.0, "GC_Back" }, new object[] { back.Present, back.SyringeVolume, back.InjectorId });
                Assert.Equal(new object[] { true, "Rover tray 150", 150, true }, new object[] { program.AlsConfig.Tray.Present, program.AlsConfig.Tray.Model, program.AlsConfig.Tray.Positions, program.AlsConfig.Tray.BcrPresent });
                string[] shown = program.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                Assert.Contains(shown, s => s.StartsWith("GC_Front: Tower T1"));
                Assert.DoesNotContain(shown, s => s.StartsWith("GC_Back"));
                Assert.Contains(shown, s => s.StartsWith("Tray: Rover tray 150, 150 positions"));
                // A freshly loaded program has no commands.
                Assert.Empty(program.CommandObjectList);

                // Painting runs the Paint handler, whose ValidateRect goes through the dllmap.
                using (Bitmap bitmap = new Bitmap(100, 100))
                using (Graphics g = Graphics.FromImage(bitmap))
                    TestSupport.Invoke(host.SamplePrepEditor, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 100, 100)));
            }
        }

        [Fact]
        public void LicenceValueDoesNotPassTheCheckAndEmptySettingsLoadNothing()
        {
            using (var editor = new RCPretreatmentEditor())
            {
                // Empty settings leave the editor without any child control.
                editor.SetConfigSettings("");
                Assert.Empty(editor.Controls);

                // A value written under the licence key reads back unchanged, an unknown key reads
                // as null, and the sample XML still loads afterwards.
                editor.WriteValue(EasySamplePrepLicenseInfo.EasySamplePrepLicense, "any key");
                Assert.Equal("any key", editor.ReadValue(EasySamplePrepLicenseInfo.EasySamplePrepLicense));
                Assert.Null(editor.ReadValue("unknown"));
                editor.SetConfigSettings(TestSupport.ToXml(TestSupport.Sample()));
                Assert.IsType<SamplerProgram>(editor.Controls.Cast<Control>().Single());
            }
        }
    }
}
