/*
 * Runs one end-to-end pass through the sample host. It changes one value in each of three editors:
 * the front tower's configuration, the back tower's method and the tray's error action. It then
 * saves and reads the saved XML back to check that each change reached the method.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.Als;
using Agilent.Analytical.WS7890.Client;
using Xunit;

namespace AlsEditors.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void SavePrintsTheXmlWithTheEditorsChanges()
        {
            using (var host = TestSupport.Host())
            {
                TestSupport.Enter(TestSupport.Find<TextBox>(TestSupport.All(host.ConfigEditor).OfType<AlsTowerConfigEditorControl>().First(), "SyringeSize"), "25");
                TestSupport.Enter(TestSupport.Find<TextBox>(host.BackTower, "textSolventPreWashA"), "7");
                TestSupport.Find<ComboBox>(host.TrayEditor, "cmbAlsAction").SelectedIndex = 2;
                StringWriter output = new StringWriter();
                host.Save(output);

                // The printed text is parsed again, so these checks prove the values were written
                // out, not just held by the editors.
                GCContextualMethod saved = Utility.GetFromXml<GCContextualMethod>(output.ToString());
                Assert.Equal(25, saved.configuration.GCConfiguration.Variable.ALS.FrontInjector.SyringeVolume);
                Assert.Equal(7, saved.method.Sampler.BackInjector.PreWashA.Reps);
                Assert.Equal(SequenceAction.abort, saved.supplement.AlsErrorAction);
            }
        }
    }
}
