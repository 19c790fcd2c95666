// Stand-in for Microsoft.Xaml.Behaviors.Wpf's PlaySoundAction (the package is not served by the
// registry here). The project only constructs it, to load the library early.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
