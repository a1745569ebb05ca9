namespace Sticky.Utils.Services {
	/// <summary>
	/// Marks a class as a service that the locator hands out.
	/// </summary>
	public interface IService {
	}
}
