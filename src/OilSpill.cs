namespace Game {
	/// <summary>
	/// Spilt oil that burns, then goes out.
	/// </summary>
	public class OilSpill : Flammable {
		public override bool BurnsOut => true;
	}
}
