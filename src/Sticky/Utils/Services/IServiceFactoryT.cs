namespace Sticky.Utils.Services {
	/// <summary>
	/// Builds a service of type T when it is first asked for.
	/// </summary>
	public interface IServiceFactory<T> {
		T Construct(IServiceLocator serviceLocator);
	}
}
