// Stand-in of the Unity engine: the UI, event-system and scene-management namespaces. UI
// components hold their values; the player's show command prints them.

namespace UnityEngine.UI
{
	public abstract class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}

	public class Text : Graphic
	{
		public string text { get; set; } = string.Empty;

		public TextAnchor alignment { get; set; }
	}

	public class Button : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position { get; set; }
	}

	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }

	public interface IDragHandler { void OnDrag(PointerEventData eventData); }

	public class TouchInputModule : MonoBehaviour
	{
		public bool forceModuleActive { get; set; }
	}

	public class StandaloneInputModule : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The scripts import this namespace but use none of it.</summary>
	public static class SceneManager { }
}
