/// <summary>
/// Target platforms: IPhone, IPad, Android, Universal and Kindle, in that declared order.
/// </summary>
public enum Platform
{
	IPhone,
	IPad,
	Android,
	Universal,
	Kindle
}
