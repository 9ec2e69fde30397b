namespace PelnoVio
{
	/// <summary>
	/// What an animal NPC is doing. The first three are its calm choices (AiBase.thinkNum picks
	/// among them); escape is fleeing the player's car.
	/// </summary>
	public enum DinosaurStates { walk, run, idle, escape }
}
