/// <summary>
/// The battle's dice. One generator for every roll, so seeding it replays a fight roll for roll.
/// </summary>
public static class BSRandom
{
	private static System.Random generator = new System.Random();

	public static void seed(int seed)
	{
		generator = new System.Random(seed);
	}

	/// <summary>A whole number from 0 to n - 1; random(10) gives 0..9.</summary>
	public static int random(int n)
	{
		return generator.Next(n);
	}

	/// <summary>A number from min up to max.</summary>
	public static float random(float min, float max)
	{
		return min + (float)generator.NextDouble() * (max - min);
	}
}
