// Stand-in for the Harlequin SDP-RIP, a renderer that is not rebuilt here:
// PlateLayout only checks that SDP-RIP.exe exists and reads its file version.
class Program
{
	static void Main()
	{
		System.Console.WriteLine("SDP-RIP stand-in 8.1.2: it renders nothing.");
	}
}
