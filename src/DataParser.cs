/*
 * Turns raw text collected from a remote machine into display fields, with a separate rule for
 * each operating-system type string compared against Defs constants. DivideSysinfo cuts one whole
 * response on the Defs.divider pattern and assigns the sections to SysinfoData fields by position,
 * and the section layout depends on the type. GetCPU, GetMemory, GetDisk and GetNetwork each take
 * a single section and pick lines out of it for that type. Those four return an empty result for
 * null or empty input and for a type none of their branches names. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace NixManager
{
    public class DataParser
    {
        /// <summary>
        /// Fields are set only for sections that exist, so a response with too few sections leaves
        /// the later fields untouched rather than failing. Any type other than the HP and BSD
        /// constants gets the six-section layout of the last branch.
        /// </summary>
        public SysinfoData DivideSysinfo(string data, string type)
        {
            SysinfoData sysInfo = new SysinfoData();
            // Regex.Split treats Defs.divider as a regular expression. When the pattern never
            // matches, the result is one element holding all of data, so only hostname is filled.
            string [] args = Regex.Split(data,Defs.divider);
            if(type == Defs.type_hp)
            {
                if (args.Length > 0)
                {
                    sysInfo.hostname = args[0].Trim();          // hostname
                }
                if (args.Length > 1)
                {
                    sysInfo.version = args[1].Trim();           // hp-ux version
                }
                if (args.Length > 2)
                {
                    // The HP layout has five sections, and the third holds CPU and memory
                    // together. Util.TwoLineSplit breaks it up: the first piece becomes cpu, the
                    // second becomes memory, and further pieces are dropped.
                    string [] CPUmem = Util.TwoLineSplit(args[2]);   // cpu & memory
                    if (CPUmem.Length > 0)
                    {
                        sysInfo.cpu = CPUmem[0].Trim();              // CPU
                    }
                    if(CPUmem.Length > 1)
                    {
                        sysInfo.memory = CPUmem[1].Trim();           // Memory
                    }
                }
                if (args.Length > 3)
                {
                    sysInfo.disk = args[3].Trim();              // Disk
                }
                if (args.Length > 4)
                {
                    sysInfo.network = args[4].Trim();           // Network
                }
            }
            else if (type == Defs.type_bsd)
            {
                if (args.Length > 0)
                {
                    sysInfo.hostname = args[0].Trim();          // hostname
                }
                if (args.Length > 1)
                {
                    sysInfo.version = args[1].Trim();           // machine type
                }
                if (args.Length > 2)
                {
                    // The BSD layout also has five sections, but its third block is stored in both
                    // cpu and memory. The BSD branches of GetCPU and GetMemory pick different key
                    // lines out of such a block: hw.model or hw.ncpu, and hw.physmem.
                    sysInfo.cpu = args[2].Trim();               // processor type / CPU-Memory-Sysctl
                    sysInfo.memory = sysInfo.cpu;               // Memory
                }
                if (args.Length > 3)
                {
                    sysInfo.disk = args[3].Trim();              // Disk
                }
                if (args.Length > 4)
                {
                    sysInfo.network = args[4].Trim();           // Network
                }
            }
            else
            {
                if (args.Length > 0)
                {
                    sysInfo.hostname = args[0].Trim();          // hostname
                }
                if (args.Length > 1)
                {
                    sysInfo.version = args[1].Trim();           // kernel version
                }
                if (args.Length > 2)
                {
                    sysInfo.cpu = args[2].Trim();               // cpu
                }
                if (args.Length > 3)
                {
                    sysInfo.memory = args[3].Trim();            // memory
                }
                if (args.Length > 4)
                {
                    sysInfo.disk = args[4].Trim();              // disk
                }
                if (args.Length > 5)
                {
                    sysInfo.network = args[5].Trim();           // network
                }
            }
            return sysInfo;
        }

        /// <summary>
        /// Returns one string per processor entry, in text order. The branches differ in what
        /// counts as an entry and how much of it is kept.
        /// </summary>
        public ArrayList GetCPU(string type, string cpuData)
        {
            ArrayList res = new ArrayList();
            int i;

            if (string.IsNullOrEmpty(cpuData))
            {
                return res;
            }
            if (type == Defs.type_linux)
            {
                i = 0;
                while (true)
                {
                    // The search runs on a lowered copy, so any capitalisation of the key matches.
                    // Lowering keeps character positions, so the index can be used on the original
                    // text. Starting from i resumes after the previous entry, so each processor
                    // block is found in turn.
                    i = cpuData.ToLower().IndexOf("model name", i);
                    if (i < 0)
                    {
                        break;
                    }

                    i = i + "model name".Length;
                    i = cpuData.IndexOf(":", i);
                    if (i < 0)
                    {
                        break;
                    }

                    // Example: "model name\t: Example CPU 2.0GHz\n" collects the text after the
                    // colon up to the newline, trimmed to "Example CPU 2.0GHz". A key with no
                    // colon after it ends the search.
                    i = i + ":".Length;
                    string str_result = "";
                    while (true)
                    {
                        // Collects characters up to the end of the line, or of the text when the
                        // last model name has no newline after it.
                        if (i >= cpuData.Length || cpuData[i] == '\n')
                        {
                            str_result = str_result.Trim();
                            res.Add(str_result);
                            break;
                        }
                        try
                        {
                            str_result = str_result + cpuData[i];
                        }
                        catch
                        {
                            break;
                        }

                        i++;
                    }
                }
            }
            else if (type == Defs.type_sun)
            {
                // A line is kept unless it begins with "??", and it is cut just before any later
                // "??". For example, "cpu0 ??x" becomes "cpu0 " with its space, because the cut
                // part is not trimmed again. A blank line is kept as an empty entry.
                string[] data = Util.OneLineSplit(cpuData);
                foreach (string s in data)
                {
                    string str = s.Trim();
                    if (!str.StartsWith("??"))
                    {
                        int j = str.IndexOf("??");
                        if (j < 0)
                        {
                            res.Add(str);
                        }
                        else
                        {
                            string str_res = str.Substring(0, j);
                            res.Add(str_res);
                        }
                    }
                }
            }
            else if (type == Defs.type_ibm)
            {
                // The first two lines pass through untrimmed. Each later line containing "name:"
                // in any case yields its second space-separated word: "name: proc0 Available"
                // gives "proc0", and a one-word line adds nothing.
                string[] data = Util.OneLineSplit(cpuData);
                for (i = 0; i < data.Length; i++)
                {
                    if (i == 0 || i == 1)
                    {
                        res.Add(data[i]);
                    }
                    else
                    {
                        string b = data[i].Trim();

                        if (!string.IsNullOrEmpty(b))
                        {
                            if (b.ToLower().IndexOf("name:") != -1)
                            {
                                char[] delimit = new char[] {' '};
                                string[] arr = b.Split(delimit, StringSplitOptions.RemoveEmptyEntries);

                                if (arr.Length >= 2)
                                {
                                    res.Add(arr[1].Trim());
                                }
                            }
                        }
                    }
                }
            }
            else if (type == Defs.type_hp)
            {
                string[] data = Util.OneLineSplit(cpuData);
                for (i = 0; i < data.Length; i++)
                {
                    // Every line except a "cpu info:" header (any case) is kept trimmed, and blank
                    // lines become empty entries.
                    if (!data[i].ToLower().StartsWith("cpu info:"))
                    {
                        res.Add(data[i].Trim());
                    }
                }
            }
            else if (type == Defs.type_bsd)
            {
                string[] data = Util.OneLineSplit(cpuData);
                for (i = 0; i < data.Length; i++)
                {
                    // Matching lines are kept whole, so each entry holds the key and its value
                    // together.
                    if (data[i].ToLower().StartsWith("hw.model") || data[i].ToLower().StartsWith("hw.ncpu"))
                    {
                        res.Add(data[i].Trim());
                    }
                }
            }

            return res;
        }

        // Reads information about memory
        public string GetMemory(string type, string memoryData)
        {
            // The HP branch alone returns null when its key is missing. Every other miss, empty
            // input or unknown type returns an empty string, so a caller can receive either.
            string res = "";
            int i;

            if (string.IsNullOrEmpty(memoryData))
            {
                return res;
            }

            if (type == Defs.type_linux)
            {
                // Example: "MemTotal:       16318480 kB\n" yields "16318480 kB". The search runs
                // on a lowered copy whose positions match the original.
                i = memoryData.ToLower().IndexOf("memtotal");
                if (i < 0)
                {
                    return "";
                }
                i = i + "memtotal".Length;
                i = memoryData.IndexOf(":", i);
                if (i < 0)
                {
                    return "";
                }
                i = i + ":".Length;
                // Characters are copied up to the newline, and the final Trim also drops a '\r'
                // before it. When the value sits on the last line with no newline, indexing past
                // the end throws, and the catch returns what was collected.
                try
                {
                    while (true)
                    {
                        if (memoryData[i] == '\n')
                        {
                            return res.Trim();
                        }
                        res = res + memoryData[i];
                        i++;
                    }
                }
                catch
                {
                    return res.Trim();
                }
            }
            else if(type == Defs.type_sun || type == Defs.type_ibm)
            {
                // This is the same walk as the Linux branch with the "memory size" key: "Memory
                // size: 8192 Megabytes" yields "8192 Megabytes".
                i = memoryData.ToLower().IndexOf("memory size");
                if (i < 0)
                {
                    return "";
                }
                i = i + "memory size".Length;
                i = memoryData.IndexOf(":", i);
                if (i < 0)
                {
                    return "";
                }
                i = i + ":".Length;
                try
                {
                    while (true)
                    {
                        if (memoryData[i] == '\n')
                        {
                            return res.Trim();
                        }
                        res = res + memoryData[i];
                        i++;
                    }
                }
                catch
                {
                    return res.Trim();
                }
            }
            else if (type == Defs.type_hp)
            {
                i = memoryData.ToLower().IndexOf("emory:");
                if (i < 0)
                {
                    return null;
                }
                i = i + "emory:".Length;

                // Everything after the first "emory:" up to the end of the text is returned
                // trimmed, so a multi-line tail stays whole. For example, "Memory: 4096 MB" gives
                // "4096 MB".
                res = memoryData.Substring(i, memoryData.Length - i).Trim();
            }
            else if (type == Defs.type_bsd)
            {
                string[] data = Util.OneLineSplit(memoryData);
                for (i = 0; i < data.Length; i++)
                {
                    // Each hw.physmem line overwrites the previous one, so the last one wins, and
                    // it is returned whole with its key.
                    if (data[i].ToLower().StartsWith("hw.physmem"))
                    {
                        res = data[i].Trim();
                    }
                }
            }
            return res;
        }

        // Reads information about disk
        public ArrayList GetDisk(string type, string diskData)
        {
            // Returns one entry per disk. Lines that do not fit the type's expected layout are
            // skipped silently.
            ArrayList res = new ArrayList();

            if (string.IsNullOrEmpty(diskData))
            {
                return res;
            }

            if(type == Defs.type_linux)
            {
                string[] lines = Util.OneLineSplit(diskData);
                if (lines.Length == 0)
                {
                    return res;
                }

                char[] delimit1 = new char[] { ' ' };

                for(int i = 0; i < lines.Length; i++)
                {
                    if (!string.IsNullOrEmpty(lines[i]))
                    {
                        string[] arr = lines[i].Split(delimit1, StringSplitOptions.RemoveEmptyEntries);
                        if (arr.Length != 0)
                        {
                            try
                            {
                                // Columns are space-separated: the fourth is the device name and
                                // the third its size. Only three-letter names starting with sd or
                                // hd are kept, so "8 0 976762584 sda" gives "sda: 976762584" while
                                // "8 1 512000 sda1" is skipped. A line with fewer than four
                                // columns throws here and is skipped by the empty catch.
                                string disk = arr[3].Trim();
                                if (disk.Length == 3)
                                {
                                    if (disk.StartsWith("sd") || disk.StartsWith("hd"))
                                    {
                                        string str_result = disk + ": " + arr[2].Trim();
                                        res.Add(str_result);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if(type == Defs.type_sun)
            {
                string [] ln = Util.OneLineSplit(diskData);
                if (ln.Length == 0)
                {
                    return res;
                }
                // Records are read as fixed groups of five lines, and n serves only to return
                // early when there are fewer than five lines in total.
                int n = ln.Length / 5;
                if (n == 0)
                {
                    return res;
                }
                char[] delimit = new char[] { ' ' };

                for (int i = 0; i < ln.Length; i += 5)
                {
                    try
                    {
                        // Each group gives the device from line one's first word, the type from
                        // line two's second word and the size from line three's second word; lines
                        // four and five are ignored. "c0t0d0 ...", "Type: DISK" and "Size: 73GB"
                        // give "c0t0d0: 73GB(DISK)". A trailing group shorter than three lines, or
                        // one with too few words, throws and is skipped.
                        string [] s1 = ln[i].Split(delimit, StringSplitOptions.RemoveEmptyEntries);
                        string str_device = s1[0].Trim();
                        
                        string [] s2 = ln[i+1].Split(delimit, StringSplitOptions.RemoveEmptyEntries);
                        string str_type = s2[1].Trim();

                        string[] s3 = ln[i+2].Split(delimit, StringSplitOptions.RemoveEmptyEntries);
                        string str_size = s3[1].Trim();

                        string str_result = str_device + ": " + str_size + "(" + str_type + ")";
                        res.Add(str_result);
                    }
                    catch
                    {
                    }
                }
            }
            else if (type == Defs.type_ibm)
            {
                string[] lines = Util.OneLineSplit(diskData);
                foreach (string s in lines)
                {
                    string str = s.Trim();
                    // Example: "TOTAL PPs: 542 (69376 megabytes)" gives "69376 megabytes", the
                    // text between the first '(' and the first ')'. Missing parentheses, or a ')'
                    // before the '(', add nothing.
                    if (str.ToLower().StartsWith("total pp"))
                    {
                        int a = str.IndexOf('(');
                        if (a >= 0)
                        {
                            int b = str.IndexOf(')');
                            if (b >= 0)
                            {
                                a++;
                                if (a < b)
                                {
                                    string c = str.Substring(a, b - a);
                                    if (!string.IsNullOrEmpty(c))
                                    {
                                        res.Add(c.Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if(type == Defs.type_hp)
            {
                res.Add(diskData.Trim());
            }
            else if (type == Defs.type_bsd)
            {
                // Trimming the whole text first drops leading and trailing blank lines. Each
                // remaining line becomes a trimmed entry.
                string[] lines = Util.OneLineSplit(diskData.Trim());
                for (int i = 0; i < lines.Length; i++)
                {
                    res.Add(lines[i].Trim());
                }
            }
            return res;
        }

        // Reads information about network
        public ArrayList GetNetwork(string type, string networkData)
        {
            ArrayList res = new ArrayList();

            if (string.IsNullOrEmpty(networkData))
            {
                return res;
            }

            if(type == Defs.type_linux)
            {
                // From each block that has at least four lines, exactly the first four are added,
                // so the flat result always has a length that is a multiple of four. Blocks of 5
                // and 3 lines give 4 entries.
                string[] lines = Util.TwoLineSplit(networkData);
                if (lines.Length == 0)
                {
                    return res;
                }

                for (int i = 0; i < lines.Length; i++)
                {
                    if (!string.IsNullOrEmpty(lines[i]))
                    {
                        string[] nets = Util.OneLineSplit(lines[i]);
                        if (nets.Length >= 4)
                        {
                            try
                            {
                                for (int x = 0; x < 4; x++)
                                {
                                    res.Add(nets[x].Trim());
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if(type == Defs.type_sun || type == Defs.type_ibm || type == Defs.type_bsd)
            {
                string[] lines = Util.OneLineSplit(networkData);
                for (int i = 0; i < lines.Length; i++)
                {
                    // Each line becomes its own trimmed entry, blank ones included, while HP below
                    // keeps the whole text as one entry.
                    res.Add(lines[i].Trim());
                }
            }
            else if(type == Defs.type_hp )
            {
                res.Add(networkData.Trim());
            }
            
            return res;
        }
    }
}
