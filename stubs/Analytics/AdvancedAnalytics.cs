// Stand-in for the Caphyon.AdvancedAnalytics library, which no package registry serves. It sends
// nothing anywhere: it only keeps whether a session was started, enabled and stopped.
namespace Caphyon
{
    public class AdvancedAnalytics
    {
        private bool _started;
        private bool _enabled;

        public void Start(string appId, string appVersion)
        {
            _started = true;
        }

        public void Enable(bool enable)
        {
            _enabled = enable;
        }

        public void Stop()
        {
            _started = false;
        }
    }
}
