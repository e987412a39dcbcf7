/// <summary>
/// Two price models, Free and Paid, with default numbering from zero.
/// </summary>
public enum PriceModel
{
	Free,
	Paid
}
