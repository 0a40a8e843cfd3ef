// Stand-in for the desktop speech application's link library entry point (the application itself
// is not here): it connects to the running instance, or starts one on a worker thread and reports
// it through StartCompleted.
using System;
using System.Threading.Tasks;

namespace FDLink
{
    public class Application
    {
        public bool NoSplash { get; set; }
        public bool DisableAutoLogin { get; set; }

        public event Action<IApplicationServer> StartCompleted;

        public bool IsRunning() => ApplicationServer.Running != null;

        /// <summary>The running instance, or null when the application does not run.</summary>
        public IApplicationServer Connect() => ApplicationServer.Running;

        public void StartAsync()
        {
            if (ApplicationServer.Running != null) throw new InvalidOperationException("The application is already running.");
            var server = new ApplicationServer();
            ApplicationServer.Running = server;
            Task.Run(() => StartCompleted?.Invoke(server));
        }
    }
}
