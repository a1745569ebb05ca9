namespace Sticky.Utils {
	public static class ArrayExtensions {
		public static bool Contains<T>(this T[] array, T item) {
			return System.Array.IndexOf(array, item) >= 0;
		}
	}
}
