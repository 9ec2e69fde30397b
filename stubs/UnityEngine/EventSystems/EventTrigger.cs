// Stand-in for UnityEngine.EventSystems.EventTrigger: the pointer entries a scene wires (a held
// button: pointer down and pointer up), each entry's calls run by the handler of its kind.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public enum EventTriggerType { PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick }

	public class BaseEventData { }

	public class EventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
	{
		[Serializable]
		public class TriggerEvent : UnityEvent<BaseEventData> { }

		[Serializable]
		public class Entry
		{
			public EventTriggerType eventID = EventTriggerType.PointerClick;
			public TriggerEvent callback = new TriggerEvent ();
		}

		public List<Entry> triggers = new List<Entry> ();

		void Execute (EventTriggerType id)
		{
			foreach (Entry e in triggers.ToArray ())
				if (e.eventID == id)
					e.callback.Invoke (new BaseEventData ());
		}

		public virtual void OnPointerDown (PointerEventData eventData) { Execute (EventTriggerType.PointerDown); }

		public virtual void OnPointerUp (PointerEventData eventData) { Execute (EventTriggerType.PointerUp); }

		public virtual void OnPointerClick (PointerEventData eventData) { Execute (EventTriggerType.PointerClick); }
	}
}
