/*
 * Exercises the parsing and helper rules without any server. Each system test joins that system's
 * command outputs with "-xsplit-" dividers the way they arrive. AssertParsed then splits them into
 * fields with DataParser.DivideSysinfo and runs each field through the matching Get method. The
 * remaining tests call Util's address, port and line-splitting checks, round-trip Cipher, and
 * compare ListView rows with ColumnSorter.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NixManager.Tests
{
    /// <summary>
    /// The rules beneath the jobs: DataParser on each system's output as Defs' commands give it,
    /// Util's checks and splits, Cipher and ColumnSorter.
    /// </summary>
    public class RulesTests
    {
        // Defs.systeminfo_linux: hostname, /proc/version, /proc/cpuinfo, /proc/meminfo,
        // /proc/partitions and ifconfig -a, each followed by an "echo -n" divider.
        public const string Linux = @"web01
-xsplit-Linux version 2.6.32-431.el6.x86_64 (mockbuild@c6b8.bsys.dev.centos.org) (gcc version 4.4.7 20120313 (Red Hat 4.4.7-4) (GCC) ) #1 SMP Fri Nov 22 03:15:09 UTC 2013
-xsplit-processor       : 0
vendor_id       : GenuineIntel
model name      : Intel(R) Xeon(R) CPU E5-2670 0 @ 2.60GHz
cpu MHz         : 2600.000

processor       : 1
vendor_id       : GenuineIntel
model name      : Intel(R) Xeon(R) CPU E5-2670 0 @ 2.60GHz
cpu MHz         : 2600.000

-xsplit-MemTotal:       16331712 kB
MemFree:         1234567 kB
-xsplit-major minor  #blocks  name

   8        0  488386584 sda
   8        1     512000 sda1
   8       16  976762584 sdb
 253        0   52428800 dm-0
-xsplit-eth0      Link encap:Ethernet  HWaddr 00:0C:29:3A:1B:2C
          inet addr:192.168.1.10  Bcast:192.168.1.255  Mask:255.255.255.0
          inet6 addr: fe80::20c:29ff:fe3a:1b2c/64 Scope:Link
          UP BROADCAST RUNNING MULTICAST  MTU:1500  Metric:1
          RX packets:123456 errors:0 dropped:0 overruns:0 frame:0

lo        Link encap:Local Loopback
          inet addr:127.0.0.1  Mask:255.0.0.0
          inet6 addr: ::1/128 Scope:Host
          UP LOOPBACK RUNNING  MTU:16436  Metric:1
          RX packets:42 errors:0 dropped:0 overruns:0 frame:0
";

        /// <summary>
        /// For each interface, the expected lines are the first four, trimmed. The RX packets line
        /// and the blank line between interfaces are dropped.
        /// </summary>
        public static readonly string[] LinuxNetwork = {
            "eth0      Link encap:Ethernet  HWaddr 00:0C:29:3A:1B:2C", "inet addr:192.168.1.10  Bcast:192.168.1.255  Mask:255.255.255.0",
            "inet6 addr: fe80::20c:29ff:fe3a:1b2c/64 Scope:Link", "UP BROADCAST RUNNING MULTICAST  MTU:1500  Metric:1",
            "lo        Link encap:Local Loopback", "inet addr:127.0.0.1  Mask:255.0.0.0", "inet6 addr: ::1/128 Scope:Host", "UP LOOPBACK RUNNING  MTU:16436  Metric:1" };

        /// <summary>
        /// Splits once, then checks the hostname and version fields directly. CPU, disk and network
        /// items are compared as strings, and memory is a single string.
        /// </summary>
        static void AssertParsed(string type, string output, string hostname, string version, string[] cpu, string memory, string[] disk, string[] network)
        {
            DataParser parser = new DataParser();
            SysinfoData sid = parser.DivideSysinfo(output, type);
            Assert.Equal(hostname, sid.hostname);
            Assert.Equal(version, sid.version);
            Assert.Equal(cpu, parser.GetCPU(type, sid.cpu).Cast<string>());
            Assert.Equal(memory, parser.GetMemory(type, sid.memory));
            Assert.Equal(disk, parser.GetDisk(type, sid.disk).Cast<string>());
            Assert.Equal(network, parser.GetNetwork(type, sid.network).Cast<string>());
        }

        [Fact]
        public void LinuxTakesModelNamesMemTotalWholeDisksAndFourLinesPerInterface()
        {
            // Both identical "model name" lines stay as two entries. MemTotal gives "16331712 kB".
            // Of the partitions rows, only sda and sdb survive, and sda1 and dm-0 are dropped.
            AssertParsed("Linux", Linux, "web01",
                "Linux version 2.6.32-431.el6.x86_64 (mockbuild@c6b8.bsys.dev.centos.org) (gcc version 4.4.7 20120313 (Red Hat 4.4.7-4) (GCC) ) #1 SMP Fri Nov 22 03:15:09 UTC 2013",
                new[] { "Intel(R) Xeon(R) CPU E5-2670 0 @ 2.60GHz", "Intel(R) Xeon(R) CPU E5-2670 0 @ 2.60GHz" }, "16331712 kB",
                new[] { "sda: 488386584", "sdb: 976762584" }, LinuxNetwork);
            // A single space before the colon still parses, and the value after the colon is
            // trimmed.
            Assert.Equal(new[] { "CPU A", "CPU B" }, new DataParser().GetCPU("Linux", "model name : CPU A\nmodel name : CPU B").Cast<string>());
        }

        [Fact]
        public void SolarisTakesPsrinfoPrtconfMemoryAndFiveLineIostatBlocks()
        {
            string output = @"sunbox
-xsplit-
SunOS sunbox 5.10 Generic_147440-01 sun4u sparc SUNW,SPARC-Enterprise
-xsplit-
The physical processor has 8 virtual processors (0-7)
  SPARC64-VII (portid 1024 impl 0x7 ver 0x91 clock 2520 MHz)
-xsplit-
System Configuration:  Sun Microsystems  sun4u
Memory size: 16384 Megabytes
System Peripherals (Software Nodes):

SUNW,SPARC-Enterprise
-xsplit-
sd0       Soft Errors: 0 Hard Errors: 0 Transport Errors: 0
Vendor: FUJITSU  Product: MBB2147RC        Revision: 3701 Serial No: BS01P8B0GZK2
Size: 146.81GB <146810536448 bytes>
Media Error: 0 Device Not Ready: 0 No Device: 0 Recoverable: 0
Illegal Request: 0 Predictive Failure Analysis: 0
sd1       Soft Errors: 0 Hard Errors: 0 Transport Errors: 0
Vendor: TEAC     Product: DV-W28SS-V       Revision: 1.0B Serial No:
Size: 0.00GB <0 bytes>
Media Error: 0 Device Not Ready: 0 No Device: 0 Recoverable: 0
Illegal Request: 0 Predictive Failure Analysis: 0
-xsplit-
lo0: flags=2001000849<UP,LOOPBACK,RUNNING,MULTICAST,IPv4,VIRTUAL> mtu 8232 index 1
        inet 127.0.0.1 netmask ff000000
bge0: flags=1000843<UP,BROADCAST,RUNNING,MULTICAST,IPv4> mtu 1500 index 2
        inet 192.168.1.20 netmask ffffff00 broadcast 192.168.1.255
";
            // Each segment here starts with a newline after the divider, and the expected fields
            // come out trimmed. Memory is the value after "Memory size: ". Each five-line iostat
            // block becomes "name: size(vendor)", so "sd0", "Size: 146.81GB" and "Vendor: FUJITSU"
            // give "sd0: 146.81GB(FUJITSU)".
            AssertParsed("Solaris", output, "sunbox", "SunOS sunbox 5.10 Generic_147440-01 sun4u sparc SUNW,SPARC-Enterprise",
                new[] { "The physical processor has 8 virtual processors (0-7)", "SPARC64-VII (portid 1024 impl 0x7 ver 0x91 clock 2520 MHz)" }, "16384 Megabytes",
                new[] { "sd0: 146.81GB(FUJITSU)", "sd1: 0.00GB(TEAC)" },
                new[] { "lo0: flags=2001000849<UP,LOOPBACK,RUNNING,MULTICAST,IPv4,VIRTUAL> mtu 8232 index 1", "inet 127.0.0.1 netmask ff000000",
                        "bge0: flags=1000843<UP,BROADCAST,RUNNING,MULTICAST,IPv4> mtu 1500 index 2", "inet 192.168.1.20 netmask ffffff00 broadcast 192.168.1.255" });
        }

        [Fact]
        public void HpUxSplitsMachinfoIntoCpuAndMemoryAndHasNoDiskOrNetwork()
        {
            // As SystemInfoPanel joins the two HP-UX commands' outputs and its placeholders.
            string output = "hpbox\n-xsplit-\nHP-UX hpbox B.11.31 U ia64 3717505101 unlimited-user license\n" + "-xsplit-" + @"CPU info:
  1 Intel(R) Itanium 2 9100 series processor (1.59 GHz, 18 MB)
          533 MT/s bus, CPU version A1
          2 logical processors (2 per socket)

Memory: 8185 MB (7.99 GB)

Firmware info:
   Firmware revision:  04.11
" + "-xsplit-N/A on HP-UX-xsplit-N/A on HP-UX";
            // The third segment holds both CPU and memory. CPU takes the trimmed lines under "CPU
            // info:" up to the blank line. Memory takes the value after "Memory: ", and the
            // firmware paragraph is dropped. Disk and network pass their placeholder through as a
            // single line.
            AssertParsed("HP-UX", output, "hpbox", "HP-UX hpbox B.11.31 U ia64 3717505101 unlimited-user license",
                new[] { "1 Intel(R) Itanium 2 9100 series processor (1.59 GHz, 18 MB)", "533 MT/s bus, CPU version A1", "2 logical processors (2 per socket)" },
                "8185 MB (7.99 GB)", new[] { "N/A on HP-UX" }, new[] { "N/A on HP-UX" });
        }

        [Fact]
        public void AixKeepsPrtconfLinesProcessorNamesAndTotalPpSizes()
        {
            // As SystemInfoPanel joins the thirteen AIX outputs, read over Telnet (CRLF lines).
            string output = ("aixbox\n-xsplit-\nAIX aixbox 1 6 00F6A8B94C00\n" + "-xsplit-" +
                "CPU Type: 64-bit\nProcessor Clock Speed: 4204 MHz\n" + "\r\n" +
                "  proc0            U8233.E8B.10F6A8P-V1-C0       Processor\n\n      Device Specific.(YL)........U8233.E8B.10F6A8P-V1-C0\n      Name:  PowerPC-POWER7\n" +
                "-xsplit-" + "Memory Size: 8192 MB\n" + "-xsplit-" +
                "PHYSICAL VOLUME:    hdisk0                   VOLUME GROUP:     rootvg\nPP SIZE:            128 megabyte(s)          LOGICAL VOLUMES:  12\n" +
                "TOTAL PPs:          542 (69376 megabytes)    VG DESCRIPTORS:   2\nFREE PPs:           300 (38400 megabytes)    HOT SPARE:        no\n" +
                "-xsplit-" + "en0: flags=1e080863,480<UP,BROADCAST,NOTRAILERS,RUNNING,SIMPLEX,MULTICAST,GROUPRT,64BIT>\n        inet 192.168.1.30 netmask 0xffffff00 broadcast 192.168.1.255\n")
                .Replace("\r\n", "\n").Replace("\n", "\r\n");
            // The two Replace calls make every line end in CRLF without doubling the one already
            // there. CPU keeps the prtconf lines plus the value of each "Name:" line, here
            // PowerPC-POWER7. Disk takes the parenthesized size from TOTAL PPs, so "542 (69376
            // megabytes)" gives "69376 megabytes", while FREE PPs is ignored.
            AssertParsed("IBM AIX", output, "aixbox", "AIX aixbox 1 6 00F6A8B94C00",
                new[] { "CPU Type: 64-bit", "Processor Clock Speed: 4204 MHz", "PowerPC-POWER7" }, "8192 MB", new[] { "69376 megabytes" },
                new[] { "en0: flags=1e080863,480<UP,BROADCAST,NOTRAILERS,RUNNING,SIMPLEX,MULTICAST,GROUPRT,64BIT>", "inet 192.168.1.30 netmask 0xffffff00 broadcast 192.168.1.255" });
        }

        [Fact]
        public void FreeBsdPicksSysctlKeysAndKeepsDmesgAndIfconfigLines()
        {
            string output = @"bsdbox
-xsplit-FreeBSD bsdbox 9.1-RELEASE FreeBSD 9.1-RELEASE #0 r243825: Tue Dec  4 09:23:10 UTC 2012     root@farrell.cse.buffalo.edu:/usr/obj/usr/src/sys/GENERIC  amd64
-xsplit-hw.machine: amd64
hw.model: Intel(R) Core(TM) i5-3470 CPU @ 3.20GHz
hw.ncpu: 4
hw.physmem: 8557481984
-xsplit-ad0: 476940MB <WDC WD5000AAKX-001CA0 15.01H15> at ata2-master UDMA100 SATA 3Gb/s
cd0: <HL-DT-ST DVDRAM GH24NS90 IN01> Removable CD-ROM SCSI-0 device
-xsplit-em0: flags=8843<UP,BROADCAST,RUNNING,SIMPLEX,MULTICAST> metric 0 mtu 1500
        inet 192.168.1.40 netmask 0xffffff00 broadcast 192.168.1.255
";
            // From the sysctl lines, CPU keeps hw.model and hw.ncpu but drops hw.machine. Memory
            // keeps the whole hw.physmem line, key included. Disk and network keep every line
            // whole, trimmed.
            AssertParsed("FreeBSD", output, "bsdbox",
                "FreeBSD bsdbox 9.1-RELEASE FreeBSD 9.1-RELEASE #0 r243825: Tue Dec  4 09:23:10 UTC 2012     root@farrell.cse.buffalo.edu:/usr/obj/usr/src/sys/GENERIC  amd64",
                new[] { "hw.model: Intel(R) Core(TM) i5-3470 CPU @ 3.20GHz", "hw.ncpu: 4" }, "hw.physmem: 8557481984",
                new[] { "ad0: 476940MB <WDC WD5000AAKX-001CA0 15.01H15> at ata2-master UDMA100 SATA 3Gb/s", "cd0: <HL-DT-ST DVDRAM GH24NS90 IN01> Removable CD-ROM SCSI-0 device" },
                new[] { "em0: flags=8843<UP,BROADCAST,RUNNING,SIMPLEX,MULTICAST> metric 0 mtu 1500", "inet 192.168.1.40 netmask 0xffffff00 broadcast 192.168.1.255" });
        }

        [Fact]
        public void UtilChecksAddressesAndPorts()
        {
            // Accepts both IPv4 and IPv6 forms. Rejects empty text, null and an octet above 255.
            Assert.True(Util.isValidIP("127.0.0.1"));
            Assert.True(Util.isValidIP("::1"));
            Assert.False(Util.isValidIP(""));
            Assert.False(Util.isValidIP(null));
            Assert.False(Util.isValidIP("300.1.1.1"));
            // Accepts digits only, in the range 1 to 65535. Zero, 65536, trailing letters and null
            // are rejected.
            Assert.True(Util.isValidPort("1"));
            Assert.True(Util.isValidPort("65535"));
            Assert.False(Util.isValidPort("0"));
            Assert.False(Util.isValidPort("65536"));
            Assert.False(Util.isValidPort("22a"));
            Assert.False(Util.isValidPort(null));
        }

        [Fact]
        public void UtilSplitsLinesAndParagraphsOfEitherLineEnding()
        {
            // Empty text gives null. Otherwise each line is trimmed and empty lines are dropped,
            // for CRLF and LF alike, so " a\r\nb\r\n" gives "a" and "b".
            Assert.Null(Util.OneLineSplit(""));
            Assert.Equal(new[] { "a", "b" }, Util.OneLineSplit(" a\r\nb\r\n"));
            Assert.Equal(new[] { "a", "b", "c" }, Util.OneLineSplit("a\nb\n\nc"));
            // Splits on a blank line and keeps the line endings inside each paragraph as they were
            // given.
            Assert.Null(Util.TwoLineSplit(null));
            Assert.Equal(new[] { "a\r\nb", "c" }, Util.TwoLineSplit("a\r\nb\r\n\r\nc"));
            Assert.Equal(new[] { "a\nb", "c" }, Util.TwoLineSplit("a\nb\n\nc"));
        }

        [Fact]
        public void CipherRoundTripsAndRefusesWhatItCannotDecrypt()
        {
            // A second Cipher instance decrypts what the first encrypted, and non-ASCII characters
            // survive the round trip.
            Cipher cipher = new Cipher();
            string encrypted = cipher.Encrypt("pässwörd 123");
            Assert.NotEqual("pässwörd 123", encrypted);
            Assert.Equal("pässwörd 123", new Cipher().Decrypt(encrypted));
            // Null encrypts to a value that decrypts to an empty string.
            Assert.Equal("", cipher.Decrypt(cipher.Encrypt(null)));
            // Empty text, text that is not Base64, and Base64 that Cipher cannot decrypt all give
            // null rather than throwing.
            Assert.Null(cipher.Decrypt(""));
            Assert.Null(cipher.Decrypt("not base64!"));
            Assert.Null(cipher.Decrypt("AAAAAAAAAAAAAAAAAAAAAA=="));
        }

        [Fact]
        public void ColumnSorterComparesTheColumnCaseInsensitivelyInItsOrder()
        {
            // With no order set, every comparison is 0. Ascending compares the column's text
            // without regard to case: "alpha" comes before "Beta" and equals "ALPHA". Descending
            // reverses the sign. A column past the row's sub-items compares as equal.
            ListViewItem a = new ListViewItem(new[] { "1", "alpha" }), b = new ListViewItem(new[] { "2", "Beta" });
            ColumnSorter sorter = new ColumnSorter();
            sorter.SortColumn = 1;
            Assert.Equal(0, sorter.Compare(a, b));
            sorter.Order = ColumnSorter.SortOrder.Ascending;
            Assert.True(sorter.Compare(a, b) < 0);
            Assert.Equal(0, sorter.Compare(a, new ListViewItem(new[] { "3", "ALPHA" })));
            sorter.Order = ColumnSorter.SortOrder.Descending;
            Assert.True(sorter.Compare(a, b) > 0);
            sorter.SortColumn = 5;
            Assert.Equal(0, sorter.Compare(a, b));
        }
    }
}
