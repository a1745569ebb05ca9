// Replacement for I2 Localization: the component that shows a term's translation in the Text beside it.
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc {
	public class Localize : MonoBehaviour {
		public void SetTerm(string primary) {
			GetComponent<Text>().text = LocalizationManager.GetTermTranslation(primary);
		}
	}
}
