using System.Runtime.Serialization;

namespace Rendario.PyramidService.Types
{
    /// <summary>
    /// Options of a ResizeImagePyramid request.
    /// </summary>
    [DataContract]
    public class ImagePyramidResizeOptions
    {
    }
}
