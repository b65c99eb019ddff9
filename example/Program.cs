/*
 * Runs the ComWfcVfpClient controls or client from the command line. args[0] picks the mode, and
 * args[1] to args[3] give the request method and its from and to parameters. Mode grid opens a
 * form with a DataGridCom and a UserControlCB. Modes result, hit and file call the matching
 * Store...Com method of a WcfVfpClient, whose IsCompleted event prints each answer.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using ComWfcVfpClient;

namespace Example {
    // Does what the FoxPro host does: shows the controls, or calls the client and prints its answers.
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            // Every mode needs at least four arguments, because these are read before the mode is
            // checked.
            string method = args[1], paramFrom = args[2], paramTo = args[3];
            if (args[0] == "grid") {
                var grid = new DataGridCom {Uri = ConfigurationManager.AppSettings["uri"], Method = method,
                                            ParamFrom = paramFrom, ParamTo = paramTo};
                // Setting Top to grid.Bottom stacks the combo control directly under the grid
                // rather than over it at the form's origin.
                var combo = new UserControlCB {Top = grid.Bottom};
                var form = new Form {Text = "ComWfcVfpClient", Width = 480, Height = 340};
                form.Controls.Add(grid);
                form.Controls.Add(combo);
                // The first refresh waits for Shown, so it runs once the form is on screen and
                // Application.Run's message loop is going.
                form.Shown += (s, e) => grid.btnRefresh_Click();
                Application.Run(form);
                return;
            }
            var client = new WcfVfpClient();
            client.IsCompleted += (source, respStr, isComplete, errMess) =>
                Console.WriteLine("IsCompleted: " + respStr + Environment.NewLine + "errMess: " + errMess);
            if (args[0] == "result") client.StoreResultCom(client, method, paramFrom, paramTo);
            if (args[0] == "hit") client.StoreHitCom(client, method, paramFrom, paramTo);
            if (args[0] == "file")
                client.StoreFileCom(client, method, paramFrom, paramTo, args.Length > 4 ? args[4] : string.Empty);
            // This line is reached in all three console modes. It is also reached when args[0]
            // matches none of them and no call was made.
            Console.WriteLine("ErrorMessage: " + client.ErrorMessage);
        }
    }
}
