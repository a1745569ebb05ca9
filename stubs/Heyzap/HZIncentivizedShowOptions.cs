// Replacement for the Heyzap ads SDK: options for showing a rewarded (incentivized) ad.
namespace Heyzap {
	public class HZIncentivizedShowOptions : HZShowOptions {
	}
}
