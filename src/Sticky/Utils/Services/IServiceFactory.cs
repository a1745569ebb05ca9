namespace Sticky.Utils.Services {
	/// <summary>
	/// Marks a factory of services.
	/// </summary>
	public interface IServiceFactory {
	}
}
