// Stand-ins for two namespaces that GamePlayManager names and calls nothing from: Unity's scene
// manager (UnityEngine.SceneManagement) and the DOTween tweening library (DG.Tweening), which
// NuGet does not serve.
namespace UnityEngine.SceneManagement
{
}

namespace DG.Tweening
{
}
