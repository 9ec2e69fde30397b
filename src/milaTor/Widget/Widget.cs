using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

namespace milaTor.Widget
{
	/// <summary>
	/// The base of the panels: shows and hides with the UITweens on its own object (switched off
	/// once the hide tween ends) and tells OnShow and OnHide.
	/// </summary>
	public class Widget : MonoBehaviour, IWidget
	{
		public UnityEvent OnShow = new UnityEvent ();
		public UnityEvent OnHide = new UnityEvent ();

		/// <summary>
		/// How it was last pushed, so a WidgetPopAndCacheButton can push it again.
		/// </summary>
		internal WidgetPushData pushData;
		UITween_OldVersion.UITween[] tweens;
		Tween hideCall;

		public WidgetName Id { get; set; }

		public bool IsActive { get; set; }

		/// <summary>
		/// Kept (switched off) after it pops, for the next push, instead of destroyed.
		/// </summary>
		public bool IsPoolOnLoad { get; set; }

		protected virtual void Awake ()
		{
			Init ();
		}

		public void Init ()
		{
			tweens = GetComponents<UITween_OldVersion.UITween> ();
		}

		public void Show (bool IsPlayTween = true)
		{
			if (hideCall != null)
				hideCall.Kill ();
			hideCall = null;
			IsActive = true;
			gameObject.SetActive (true);
			if (tweens == null)
				Init ();
			foreach (UITween_OldVersion.UITween t in tweens)
				if (IsPlayTween)
					t.Show ();
				else
					t.SetTarget ();
			OnShow.Invoke ();
		}

		public void Hide (bool IsPlayTween = true)
		{
			IsActive = false;
			if (tweens == null)
				Init ();
			float time = 0;
			foreach (UITween_OldVersion.UITween t in tweens)
				if (IsPlayTween) {
					t.Hide ();
					time = Mathf.Max (time, t.hideDelayTime + t.hideTime * Mathf.Max (1, t.hideLoopTime));
				} else
					t.SetHide ();
			OnHide.Invoke ();
			if (hideCall != null)
				hideCall.Kill ();
			hideCall = time > 0 ? DOVirtual.DelayedCall (time, HideOver, true) : null;
			if (hideCall == null)
				HideOver ();
		}

		void HideOver ()
		{
			hideCall = null;
			if (this == null)
				return;
			gameObject.SetActive (false);
			WidgetManager.HideOver (this);
		}

		/// <summary>
		/// Draws it above its siblings.
		/// </summary>
		public void UpdateWidget ()
		{
			transform.SetAsLastSibling ();
		}

		/// <summary>
		/// Called from OnDestroy: the manager lets go of it.
		/// </summary>
		public void DestroyWidget ()
		{
			if (hideCall != null)
				hideCall.Kill ();
			hideCall = null;
			WidgetManager.Forget (this);
		}
	}
}
