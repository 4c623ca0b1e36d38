/*
 * Holds the application's shared constants: identity text, per-user data folder paths, user
 * messages, server type and protocol names, list column and image indexes, timeouts, and the shell
 * command bundles sent to each kind of server. Values computed from others or from the environment
 * are static fields rather than const. They are set when the class is first used, in the order
 * they are written.
 */
namespace NixManager
{
  using System;

  class Defs
  {
    public const int trial_max_server_count = 3;
    public const string appVersion = "v1.0 trial";
    public const string appName = "Nix Manager";
    public const string appBuild = "20121225";
    public const string targetDotNet = "2.0";
    public const string dlgTitle = "Nix Manager";
    public const string appExeName = "NixManager.exe";
    public const string mutexName = "NixManagerZalrizaMutex";

    /// <summary>
    /// Built from the consts above with embedded newlines, so it spans several lines when shown.
    /// </summary>
    public static string versionString = appName + " " + appVersion + "\n" + "\nBuild: " + appBuild + "\nTarget .NET Version: " + targetDotNet;

    // URLs
    public const string url_app_home = "http://www.zalriza.com/nixmanager/";
    public const string url_support = "http://www.zalriza.com/support.html";
    public const string url_order = "http://www.zalriza.com/order.html";

    // Defaults
    public const string defaultSSHPort = "22";
    public const string defaultTelnetPort = "23";
    public const string defaultNonePort = "";

    /// <summary>
    /// LocalApplicationData is per-user, so each account keeps its own servers, system info and
    /// notes; the sub-paths are joined with backslashes.
    /// </summary>
    public static string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Zalriza\\NixManager";
    /// <summary>
    /// Static initializers run top to bottom, so this must stay below dataFolder. If it were moved
    /// above, dataFolder would still be null and the concatenation would give only the relative
    /// suffix.
    /// </summary>
    public static string serverFolder = dataFolder + "\\server";
    public static string sysinfoFolder = dataFolder + "\\sysinfo";
    public static string noteFolder = dataFolder + "\\note";

    public static string msg_already_running = "Nix Manager is already running in this system.\n\n" +
      "If you can't see it, please check if it is running by other user account. If the issue continues, you may kill 'NixManager.exe' process in the Task Manager.";
    /// <summary>
    /// These messages embed the folder paths, so they too must stay below the fields they quote.
    /// </summary>
    public static string msg_unable_to_create_data_folder = "Unable to create a data folder: " + dataFolder;
    public static string msg_unable_to_create_server_folder = "Unable to create a server folder: " + serverFolder;
    public static string msg_unable_to_create_sysinfo_folder = "Unable to create a server folder: " + sysinfoFolder;
    public static string msg_unable_to_create_note_folder = "Unable to create a note folder: " + noteFolder;

    public const string type_linux = "Linux";
    public const string type_sun = "Solaris";
    public const string type_hp = "HP-UX";
    public const string type_ibm = "IBM AIX";
    public const string type_bsd = "FreeBSD";
    public const string type_other = "Other";

    public const string mperiod_once = "Once";
    public const string mperiod_10 = "For every 10 secs";
    public const string mperiod_30 = "For every 30 secs";
    public const string mperiod_60 = "For every 60 secs";

    /// <summary>
    /// Marker echoed between commands in each bundle, so one combined output can be cut into
    /// sections at each occurrence, in command order.
    /// </summary>
    public const string divider = "-xsplit-";
    /// <summary>
    /// This form and the _freebsd form use echo -n, so no newline follows the marker; the _sun, _hp
    /// and _ibm forms print a newline after it.
    /// </summary>
    public static string cmdDivider = "/bin/echo -n \"" + divider + "\"";
    public static string cmdDivider_sun = "/bin/echo \"" + divider + "\"";
    public static string cmdDivider_hp = "/bin/echo \"" + divider + "\"";
    public static string cmdDivider_ibm = "/bin/echo \"" + divider + "\"";
    public static string cmdDivider_freebsd = "/bin/echo -n \"" + divider + "\"";

    public static string uname_command = "uname -a";

    /// <summary>
    /// Six commands separated by five markers, giving six sections: host name, kernel version, CPU,
    /// memory, partitions and network interfaces.
    /// </summary>
    public static string systeminfo_linux =
      "/bin/hostname;" +
        cmdDivider +
        ";/bin/cat /proc/version;" +
        cmdDivider +
        ";/bin/cat /proc/cpuinfo;" +
        cmdDivider +
        ";/bin/cat /proc/meminfo;" +
        cmdDivider +
        ";/bin/cat /proc/partitions;" +
        cmdDivider +
        ";/sbin/ifconfig -a";

    /// <summary>
    /// Same six-section layout, built from this system's own tools.
    /// </summary>
    public static string systeminfo_sun =
      "/bin/hostname;" +
        cmdDivider_sun +
        ";" + "/bin/uname -a;" +
        cmdDivider_sun +
        ";" + "/usr/sbin/psrinfo -pv;" +
        cmdDivider_sun +
        ";" + "/usr/sbin/prtconf;" +
        cmdDivider_sun +
        ";" + "/bin/iostat -E;" +
        cmdDivider_sun +
        ";" + "/usr/sbin/ifconfig -a";

    /// <summary>
    /// Column indexes of a server list row; subitem 0 holds the IP, which ConsolePanel reads
    /// through each item's Text.
    /// </summary>
    public const int subItems_ip = 0;
    public const int subItems_type = 1;
    public const int subItems_class1 = 2;
    public const int subItems_hostname = 3;
    public const int subItems_version = 4;

    /// <summary>
    /// Image list positions aren't in declaration order (memory is 4, CPU 5) and 3 has no name
    /// here, so refer to them by name.
    /// </summary>
    public const int iconIndex_empty = 0;
    public const int iconIndex_unknown = 1;
    public const int iconIndex_message = 2;
    public const int iconIndex_cpu = 5;
    public const int iconIndex_memory = 4;
    public const int iconIndex_disk = 6;
    public const int iconIndex_network = 7;

    public const int state_image_index_other = 0;
    public const int state_image_index_linux = 1;
    public const int state_image_index_sun = 2;
    public const int state_image_index_hp = 3;
    public const int state_image_index_ibm = 4;
    public const int state_image_index_bsd = 5;

    public const string treeNodeName_cpu = "CPU";
    public const string treeNodeName_memory = "Memory";
    public const string treeNodeName_disk = "Disk";
    public const string treeNodeName_network = "Network";
    public const string treeNodeName_unknown = "Unknown";

    public const string protocol_SSH = "ssh";
    public const string protocol_Telnet = "telnet";
    public const string protocol_None = "none";

    public const int telnet_wait_milisecs = 500;
    
    /// <summary>
    /// Passed by ConsolePanel.PingThread as the timeout argument of Ping.Send.
    /// </summary>
    public const int ping_timeout_secs = 4;

    public const int max_comm_read_count_sysinfo = 30;
    /// <summary>
    /// The console's limit passed to ComExec.RunCommand; the system info fetch uses the larger
    /// value above.
    /// </summary>
    public const int max_comm_read_count_console = 3;

    public const string msg_invalid_ip = "Invalid Server IP address.";
    public const string msg_invalid_port = "Invalid port number.";
    public const string msg_invalid_username = "Please enter the username.";
    public const string msg_invalid_password = "Please enter the password.";
    public const string msg_failed_writeservercfg = "Failed to write a server config file.";
    public const string msg_failed_readservercfg = "Failed to read a server config file.";
    public const string msg_suretodelete = "Are you sure you want to delete selected servers?";
    public const string msg_failed_savenote = "Failed to write a note.\n\nHowever, the contents has been copied to the clipboard.";
    public const string msg_find_not_found = "Not found.";
    public const string msg_failed_loadLocalSysInfo = "Failed to load a local system info file.";
    public const string msg_failed_connect = "Unable to connect to server.";
    public const string msg_select_serverfirst = "Please select a server from server list panel";
    public const string msg_fetch_sysinfo = "Fetching system information...";
    public const string msg_failed_fetch_sysinfo = "Failed to fetch system information.";
    public const string msg_failed_writesysinfo = "Failed to write system info file.";
    public const string msg_no_sysinfoyet = "System information has not been fetched yet.\nYou may get them by pressing above 'Update' button.";
    public const string msg_failed_init = "Initialization failed.";
    public const string msg_no_result = "No result.";
    public const string msg_willsavenote = "Would you like to save current note?";

    public const string msg_server_alreadyexist = "The given server IP address is already exist.";

    public const string msg_no_data = "No server data to export.";
    public const string msg_no_selected_data = "No selected data to export.";
    public const string msg_enter_export_filename = "Please enter a file name via [Select] button.";
    public const string msg_failed_export = "Failed to export a file.";

    public const string msg_pingalive = "Alive";
    public const string msg_pingdead = "*** Dead ***";

    public const string msg_unknown = "";

    // Unix command to show system information.
    public static string systeminfo_hp1 = "/bin/hostname;" + cmdDivider_hp + ";" + "/bin/uname -a";
    public static string systeminfo_hp2 = "/usr/contrib/bin/machinfo";

    public static string systeminfo_ibm1 = "/bin/hostname;" + cmdDivider_ibm + ";" + "/bin/uname -a";
    public static string systeminfo_ibm2 = "/usr/sbin/prtconf -c;/usr/sbin/prtconf -s";
    /// <summary>
    /// Covers proc0 to proc9, two per command; disks hdisk0 to hdisk7 follow the same pattern
    /// below.
    /// </summary>
    public static string systeminfo_ibm3 = "/usr/sbin/lscfg -vp -l proc0;/usr/sbin/lscfg -vp -l proc1";
    public static string systeminfo_ibm4 = "/usr/sbin/lscfg -vp -l proc2;/usr/sbin/lscfg -vp -l proc3";
    public static string systeminfo_ibm5 = "/usr/sbin/lscfg -vp -l proc4;/usr/sbin/lscfg -vp -l proc5";
    public static string systeminfo_ibm6 = "/usr/sbin/lscfg -vp -l proc6;/usr/sbin/lscfg -vp -l proc7";
    public static string systeminfo_ibm7 = "/usr/sbin/lscfg -vp -l proc8;/usr/sbin/lscfg -vp -l proc9";
    public static string systeminfo_ibm8 = "/usr/sbin/prtconf -m";
    public static string systeminfo_ibm9 = "/usr/sbin/lspv hdisk0;/usr/sbin/lspv hdisk1";
    public static string systeminfo_ibm10 = "/usr/sbin/lspv hdisk2;/usr/sbin/lspv hdisk3";
    public static string systeminfo_ibm11 = "/usr/sbin/lspv hdisk4;/usr/sbin/lspv hdisk5";
    public static string systeminfo_ibm12 = "/usr/sbin/lspv hdisk6;/usr/sbin/lspv hdisk7";
    public static string systeminfo_ibm13 = "/usr/sbin/ifconfig -a";

    /// <summary>
    /// Six sections again: host name, uname, the model, CPU count and physical memory filtered from
    /// sysctl, disk and CD devices from the boot log, and interfaces.
    /// </summary>
    public static string systeminfo_freebsd = 
      "/bin/hostname;" +
        cmdDivider_freebsd +
        ";" + "/usr/bin/uname -a;" +
        cmdDivider_freebsd +
        ";" + "/sbin/sysctl -a | /usr/bin/egrep -i 'hw.model|hw.ncpu|hw.physmem';" +
        cmdDivider_freebsd +
        ";" + "/usr/bin/egrep 'ad[0-9]|cd[0-9]' /var/run/dmesg.boot;" +
        cmdDivider_freebsd +
        ";" + "/sbin/ifconfig -a";
  }
}
