using Sticky.Utils.Bones;

namespace Game {
	public interface IHaveBoneLookup {
		BoneTypeLookup BoneLookup { get; }
	}
}
