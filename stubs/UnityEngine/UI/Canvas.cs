// Stand-in for UnityEngine.Canvas and UnityEngine.CanvasGroup (Unity engine UI module). Nothing is
// drawn; the components hold the state that src sets and reads.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }
}
