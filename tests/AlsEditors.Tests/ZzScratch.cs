using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Agilent.Analytical.AgGCDB;
using Xunit;
using Xunit.Abstractions;
namespace AlsEditors.Tests
{
    public class ZzScratch
    {
        readonly ITestOutputHelper o;
        public ZzScratch(ITestOutputHelper o) { this.o = o; }
        static void Set(string k, string v)
        {
            object sys = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var st = ((Configuration)sys.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sys, null)).AppSettings.Settings;
            if (st[k] == null) st.Add(k, v); else st[k].Value = v;
        }
        [Fact]
        public void S()
        {
            Set("SourcesInMethod", "true");
            Set("DataSystemRecoverableErrors", "false");
            Set("HideOverlap", "true");
            using (var host = TestSupport.Host(m => m.configuration.GCConfiguration.Fixed.ALS.Tray.Model = "Tray T1"))
                o.WriteLine("hide plain delayed: overlap visible " + TestSupport.Find<GroupBox>(host.TrayEditor, "groupOverlap").Visible);
            using (var host = TestSupport.Host(m => { m.configuration.GCConfiguration.Fixed.ALS.Tray.Model = "Tray T1"; m.supplement.overlappedInjectionMode = 0; }))
                o.WriteLine("hide plain off: overlap visible " + TestSupport.Find<GroupBox>(host.TrayEditor, "groupOverlap").Visible);
            using (var host = TestSupport.Host())
                o.WriteLine("hide exp delayed: overlap visible " + TestSupport.Find<GroupBox>(host.TrayEditor, "groupOverlap").Visible);
            Set("HideOverlap", "false");
            using (var host = TestSupport.Host(m => { m.configuration.GCConfiguration.Fixed.ALS.BackInjector = null; m.configuration.GCConfiguration.Variable.ALS.BackInjector = null; m.method.Sampler.BackInjector = null; }))
                o.WriteLine("front only: action visible " + TestSupport.Find<ComboBox>(host.TrayEditor, "cmbAlsAction").Visible + " sources " + TestSupport.Find<ListBox>(host.TrayEditor, "lstSources").Items.Count);
            using (var host = TestSupport.Host(m => { m.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present = false; }))
                o.WriteLine("back absent: action visible " + TestSupport.Find<ComboBox>(host.TrayEditor, "cmbAlsAction").Visible);
        }
    }
}
namespace AlsEditors.Tests
{
    public class ZzScratch2
    {
        readonly ITestOutputHelper o;
        public ZzScratch2(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void T()
        {
            using (var host = TestSupport.Host())
            {
                var t = host.BackTower;
                TestSupport.Enter(TestSupport.Find<TextBox>(t, "textLargeVolumeReps"), "1");
                o.WriteLine("total " + TestSupport.Find<TextBox>(t, "textTotalInjectionVolume").Text + " delay en " + TestSupport.Find<TextBox>(t, "textMultipleInjDelay").Enabled);
                TestSupport.Find<RadioButton>(t, "radioVariablePlunger").Checked = true;
                o.WriteLine("inj en " + TestSupport.Find<TextBox>(t, "textInjectSpeed").Enabled + " slow " + TestSupport.Find<RadioButton>(t, "radioSlowPlunger").Checked);
                TestSupport.Enter(TestSupport.Find<TextBox>(t, "textInjectSpeed"), "1500");
                TestSupport.Enter(TestSupport.Find<TextBox>(t, "textPreInjectionDwellTime"), "2");
                o.WriteLine("valid " + t.ValidateChildren());
                TestSupport.Enter(TestSupport.Find<TextBox>(t, "textPreInjectionDwellTime"), "0.25");
                o.WriteLine("valid " + t.ValidateChildren());
                var qp = (Agilent.Analytical.UIShared.QuantityProvider)t.GetType().GetField("qtyProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t);
                foreach (Control c in TestSupport.All(t)) { var e = qp.Errors.GetError(c); if (e.Length > 0) o.WriteLine(c.Name + " '" + c.Text + "' en " + c.Enabled + ": " + e); }
            }
        }
    }
}
