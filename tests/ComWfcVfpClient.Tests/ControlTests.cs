/*
 * Drives the two WinForms controls against a WcfVfpWs host opened on localhost by StandIn.Open,
 * then checks the order ids they end up bound to. Each test opens its own host on its own port and
 * shows the control on a form. It then triggers a refresh and closes both form and host before
 * asserting, so a failing assert leaves neither open.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using StandIn = WcfVfpWs.Program;

namespace ComWfcVfpClient.Tests {
    // One class: xunit runs its tests one at a time, each with its own stand-in host.
    public class ControlTests {
        [Fact]
        public void DataGridComShowsTheAskedOrdersFromItsUri() {
            // Not the config's uri: nothing listens there while this runs.
            var host = StandIn.Open("http://localhost:18735/WcfVfpWs");
            var grid = new DataGridCom {Uri = "http://localhost:18735/WcfVfpWs", Method = "ReturnResult",
                                        ParamFrom = "181100", ParamTo = "181101"};
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            grid.btnRefresh_Click();
            var deadline = DateTime.Now.AddSeconds(30);
            while (grid.DataGridC.DataSource == null && DateTime.Now < deadline) Application.DoEvents();
            form.Close();
            host.Close();

            // Both ends of the range are kept: ParamFrom 181100 and ParamTo 181101 give exactly
            // those two ids.
            Assert.Equal(new[] {"181100", "181101"}, WcfVfpClientTests.OrderIds((DataTable) grid.DataGridC.DataSource));
        }

        [Fact]
        public void UserControlCBRefreshFillsTheComboBox() {
            var host = StandIn.Open("http://localhost:18733/WcfVfpWs");
            var control = new UserControlCB();
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            // PerformClick runs the click handler on this thread. Any modal form the handler opens
            // meanwhile is closed by this timer's next tick, so the click can return.
            var closer = new Timer {Interval = 200};
            closer.Tick += (s, e) => {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) box.Close();
            };
            closer.Start();
            ((Button) control.Controls["btnRefresh"]).PerformClick();
            closer.Stop();
            var combo = (ComboBox) control.Controls["comboBox1"];
            form.Close();
            host.Close();

            // The control gets no uri, method or range here. The test expects its own request to
            // reach the host on port 18733 and to bind ids 181100 to 181103.
            Assert.Equal(new[] {"181100", "181101", "181102", "181103"}, WcfVfpClientTests.OrderIds((DataTable) combo.DataSource));
        }
    }
}
