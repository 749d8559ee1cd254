using System.Runtime.Serialization;

namespace Rendario.PyramidService.Types
{
    /// <summary>
    /// Options of a DrawImageToImagePyramid request.
    /// </summary>
    [DataContract]
    public class ImagePyramidDrawImageOptions
    {
    }
}
