namespace Game
{
	public enum ColorID
	{
		Red,
		Green,
		Blue,
		Yellow,
		Purple,
		Orange
	}
}
