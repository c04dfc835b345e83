// Stand-ins for namespaces that the scripts import and call nothing from: Unity's scene management and
// ads, and the DOTween library.
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }
namespace DG.Tweening { }
