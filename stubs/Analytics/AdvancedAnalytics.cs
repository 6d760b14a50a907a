// Stand-in for the Caphyon.AdvancedAnalytics library, which no package registry serves. It sends
// nothing anywhere: it only keeps whether a session was started, enabled and stopped.
namespace Caphyon
{
    public class AdvancedAnalytics
    {
        public bool Started { get; private set; }

        public bool Enabled { get; private set; }

        public void Start(string appId, string appVersion)
        {
            Started = true;
        }

        public void Enable(bool enable)
        {
            Enabled = enable;
        }

        public void Stop()
        {
            Started = false;
        }
    }
}
