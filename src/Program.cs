namespace CDGEditor
{
    using System;
    using System.Windows.Forms;
    using CDGEditor.Properties;

    internal static class Program
    {
        /// <summary>
        /// With a .cdg file, previews it; without, opens Autofile Naming and saves the settings it
        /// changed when it closes with OK.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length > 0)
            {
                new DisplayLogo(args[0]).ShowDialog();
            }
            else if (new FileNaming().ShowDialog() == DialogResult.OK)
            {
                Settings.Default.Save();
            }
        }
    }
}
