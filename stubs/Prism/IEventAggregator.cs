// Stand-in for Prism's event aggregator contract (Prism is not served by the package registry here).
// The project only hands an aggregator on and calls none of its members.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
