// Stand-in for the Assets.TorvaTia.Common namespace that some scripts name: nothing of it is used.
namespace Assets.TorvaTia.Common
{
}
