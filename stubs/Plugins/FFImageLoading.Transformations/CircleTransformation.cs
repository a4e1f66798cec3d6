// Stand-in for FFImageLoading.Transformations.CircleTransformation: marks a CachedImage's
// picture to be cut to a circle (nothing draws on this host).
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
	public class CircleTransformation : ITransformation
	{
	}
}
