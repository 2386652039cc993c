// Stand-in for the maker's AbProcessManager library: only the known browser processes that the
// programs close. Each name is the process name (without .exe).
namespace AbProcessManager
{
    public enum KnownProcess
    {
        chrome,
        iexplore,
        firefox
    }
}
