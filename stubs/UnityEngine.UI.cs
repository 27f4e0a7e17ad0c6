// Stand-in for Unity's UI package (namespace UnityEngine.UI): the widgets keep the values that the
// scripts set; nothing is drawn.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Button : Component {
		public Image image;
	}

	public class Slider : Component {
		public float value;
	}
}
