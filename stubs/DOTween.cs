// Stand-in for DOTween's DOTweenAnimation (DG.Tweening): nothing moves; it keeps which way it last played.
namespace DG.Tweening {
	public class DOTweenAnimation : UnityEngine.Component {
		public bool playedForward;

		public void DORestart(bool fromHere) { playedForward = true; }
		public void DOPlayBackwards() { playedForward = false; }
	}
}
