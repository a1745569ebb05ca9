/*
 * A rule that holds when the I2 localization manager's current language is non-empty, as read at
 * the last Update; before the first Update it is false.
 */
using System;
using Sticky.Utils.Injection;
using I2.Loc;
using Sticky.Utils.NodeCore;

namespace Game
{
	[Serializable]
	public class I2LocalisationLoadedRule : Rule, IUpdatable
	{
        bool valid;

        public void Update ()
        {
            valid = !string.IsNullOrEmpty (LocalizationManager.CurrentLanguage);
        }

        public override bool Valid {
            get {
                return valid;
            }
        }
    }
}
