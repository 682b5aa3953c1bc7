using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AlsEditors.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void HostOpensAndSaves()
        {
            using (var host = TestSupport.Host())
            {
                var w = new StringWriter();
                host.Save(w);
                Assert.Contains("<GCContextualMethod", w.ToString());
                TestSupport.Answering(() => MessageBox.Show("q", "c", MessageBoxButtons.YesNo), f => TestSupport.Click(f, "Yes"));
            }
        }
    }
}
