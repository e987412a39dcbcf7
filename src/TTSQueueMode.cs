/// <summary>
/// Two queue modes, Flush and Add, with default numbering from zero.
/// </summary>
public enum TTSQueueMode
{
	Flush,
	Add
}
