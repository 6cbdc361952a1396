using System;
using System.Windows.Forms;

namespace MoZ
{
    static class Program
    {
        // The main entry point for the application.

        [MTAThreadAttribute()] 
        static void Main(string[] args)
        {
            // Command-line arguments go to ParentForm, and the app exits when that form closes.
            Application.Run(new ParentForm(args));
        }
    }
}
