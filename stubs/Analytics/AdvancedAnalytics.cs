// Stand-in for the Caphyon.AdvancedAnalytics library, which no package registry serves. It sends
// nothing anywhere and keeps nothing: its methods do nothing.
namespace Caphyon
{
    public class AdvancedAnalytics
    {
        public void Start(string appId, string appVersion)
        {
        }

        public void Enable(bool enable)
        {
        }

        public void Stop()
        {
        }
    }
}
