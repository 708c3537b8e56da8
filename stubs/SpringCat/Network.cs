// Replacement for SpringCat.NET.Network.TCP: the connection type that Networker's connect handler
// takes. The game talks over the Bluetooth plugin, so no TCP connection is ever made.
namespace SpringCat.NET.Network.TCP
{
	public class Link
	{
	}
}
