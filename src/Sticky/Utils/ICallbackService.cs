using System;

namespace Sticky.Utils {
	/// <summary>
	/// Engine callbacks for code outside components: UpdateEvent every frame, OnGUIEvent every
	/// GUI pass.
	/// </summary>
	public interface ICallbackService {
		event Action UpdateEvent;
		event Action OnGUIEvent;
	}
}
