// Stand-in for Unity's UnityEngine.UI Slider: only its value, which the shot's power is shown on.
namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		public float value;
	}
}
