// Stand-in for the vendor's updater (download/updateFile/carUpdate.exe on the update site):
// built by .ci/run and stubs/start with mcs, it only says that it ran.
public static class CarUpdate
{
	public static void Main()
	{
		System.Console.WriteLine("carUpdate: the updater stand-in ran.");
	}
}
