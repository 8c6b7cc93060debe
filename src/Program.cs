using System;
using System.Windows.Forms;

namespace Main
{
    static class Program
    {
        /// <summary>
        /// "server" opens the Server window, "client" the client window, anything else the Local one.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string window = args.Length > 0 ? args[0] : "";
            Form form;
            if (window == "server")
                form = new Server();
            else if (window == "client")
                form = new frmClient();
            else
                form = new Local();

            // limit() titles the window "Close" once the trial has run out.
            if (form.Text == "Close")
                return;
            Application.Run(form);
        }
    }
}
