// Stand-in for Unity's UI package (UnityEngine.UI), which is not on this machine: the widgets' state
// that the scripts read and set. Drawing and pointer input are the host's.
namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
	}

	public class Text : Component
	{
		public string text = "";
		public Color color = new Color (0f, 0f, 0f, 1f);
	}

	public class Button : Component
	{
		public bool interactable = true;
	}
}
