// The start: registers the scene builders and boots the game (issue [boot] fills this in).
public static class Program
{
	public static int Main(string[] args)
	{
		return 0;
	}
}
