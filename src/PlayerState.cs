/*
 * Where the player is: in one of the countries being explored, downstairs, or in the museum.
 * CardManager, TravelInfo and GameManager set it as the player moves.
 */
public static class PlayerState
{
	public enum Location
	{
		china,
		egypt,
		spain,
		england,
		america,
		russia,
		peru,
		greece,
		italy,
		skull,
		dino,
		retro,
		Downstairs,
		Museum
	}

	public static Location location = Location.Museum;
}
