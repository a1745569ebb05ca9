// Stand-in for the Unity engine: Image. With no sizes here, an image stands for a panel over the whole screen: it takes a tap
// from what was drawn before it (under it).
namespace UnityEngine.UI {
	public class Image : Graphic {
	}
}
