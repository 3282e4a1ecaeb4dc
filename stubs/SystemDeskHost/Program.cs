// Stand-in host program: does the host's part of loading the IDE Adapter component, and no more.
using System;
using System.IO;
using System.Windows.Forms;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Components.BarKeeper;
using torneTec.SystemDesk.Components.PreferenceManager;
using torneTec.SystemDesk.Core;

namespace torneTec.SystemDesk.Host
{
    public static class Program
    {
        /// <summary>
        /// Starts the host on the project folder given on the command line, or on the current folder.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            EnvironmentManager.ProjectRoot = Path.GetFullPath(args.Length > 0 ? args[0] : Environment.CurrentDirectory);
            PreferenceService preferences = new PreferenceService();
            BarKeeperService barKeeper = new BarKeeperService();
            LoadComponent(preferences, barKeeper);
            Application.EnableVisualStyles();
            Application.Run(new MainWindow(preferences, barKeeper));
        }

        /// <summary>
        /// Creates the component, connects its required ports and runs its lifecycle.
        /// </summary>
        public static IdeAdapterComponent LoadComponent(PreferenceService preferences, BarKeeperService barKeeper)
        {
            IdeAdapterComponent component = new IdeAdapterComponent();
            component.RpBasicServices.Connect(preferences);
            component.RpBarKeeper.Connect(barKeeper);
            component.Start();
            return component;
        }
    }
}
