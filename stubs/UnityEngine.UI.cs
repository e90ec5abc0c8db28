// Stand-in for Unity's UI, which YoyoHit names.
namespace UnityEngine.UI { }
