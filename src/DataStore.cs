//One level's save
public class DataStore
{
	public int level;
	public bool isLocked;
	public bool isLevelCompleted;
	public int star;

	/// <summary>
	/// Stores one level's number, lock and completion flags and star count as given, without
	/// checks.
	/// </summary>
	public DataStore(int level, bool isLocked, bool isLevelCompleted, int star)
	{
		this.level = level;
		this.isLocked = isLocked;
		this.isLevelCompleted = isLevelCompleted;
		this.star = star;
	}
}
