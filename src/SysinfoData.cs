/*
 * One server's system information, each field a text section starting as empty.
 */
namespace NixManager
{
  public class SysinfoData
  {
    public string hostname = "";
    public string version = "";
    public string cpu = "";
    public string memory = "";
    public string disk = "";
    public string network = "";
  }
}
