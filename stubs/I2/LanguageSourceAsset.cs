// Replacement for I2 Localization: the term table, loaded through Resources as "I2Languages".
using System;
using System.Collections.Generic;
using UnityEngine;

namespace I2.Loc {
	public class LanguageSourceAsset : ScriptableObject {
		[Serializable]
		public class TermData {
			public string Term;
			/// <summary>
			/// One translation per language, in the order of the table's languages.
			/// </summary>
			public List<string> Languages;
		}

		public List<string> Languages;
		public List<TermData> Terms;
	}
}
