// Replacement for I2 Localization: terms translated from the table "I2Languages" in Resources; the
// current language is the table's first one.
using UnityEngine;

namespace I2.Loc {
	public static class LocalizationManager {
		private static LanguageSourceAsset source;

		/// <summary>
		/// Null until the table is found.
		/// </summary>
		public static string CurrentLanguage {
			get {
				if (!InitializeIfNeeded() || source.Languages.Count == 0) {
					return null;
				}
				return source.Languages[0];
			}
		}

		/// <summary>
		/// Null for a term the table does not have.
		/// </summary>
		public static string GetTermTranslation(string term) {
			if (string.IsNullOrEmpty(CurrentLanguage)) {
				return null;
			}

			LanguageSourceAsset.TermData data = source.Terms.Find(t => t.Term == term);
			return data != null ? data.Languages[0] : null;
		}

		private static bool InitializeIfNeeded() {
			if (source == null) {
				source = Resources.Load<LanguageSourceAsset>("I2Languages");
			}
			return source != null;
		}
	}
}
