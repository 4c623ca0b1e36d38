using System;
using System.Net.Sockets;

namespace NixManager {
	//
	// Telnet attributes
	// From http://www.ietf.org/rfc/rfc1091.txt?number=1091
	//
	public class TelnetConst {

		public TelnetConst() { }

		//
		// common login prompts
		//
		public static class prompt {
			/// <summary>
			/// "\r\n" comes first so that String.Split, which tries separators in array order,
			/// treats CRLF as one line break rather than two.
			/// </summary>
			public static string[] NEWLINE = { "\r\n", "\r", "\n" };
			/// <summary>
			/// Forms with a space before the colon are listed separately, so a plain substring
			/// match needs no whitespace handling.
			/// </summary>
			public static string[] LOGIN_ID_PROMPT = { "login as:", "login as :", "login:", "login :", "username:", "username :" };
			public static string[] LOGIN_PASSWORD_PROMPT = { "Password:", "Password :" };
			public static string[] LOGIN_SUCCESS_PROMPT = { "last login" };
			/// <summary>
			/// These are loose substrings, so any server output containing one of these words
			/// counts as a failed login.
			/// </summary>
			public static string[] LOGIN_FAIL_PROMPT = { "incorrect", "invalid", "failed", "failure", "denied" };
		}

		//
		// Staus and error messages
		//
		public static class msg {
			public static string MSG_CONNECTION_FAILED = "Failed to connect";
			public static string MSG_CONNECTION_FULL = "Connection is full\r\n";
			public static string MSG_ACCESS_DENIED = "Access denied\r\n";
			public static string MSG_LOGIN_FAILED = "Login incorrect\r\n";
			public static string MSG_DISCONNECTED = "\r\nDisconnected\r\n";
			public static string MSG_INVALID_LOGIN_FORMAT = "Invalid login name - use 'account@server IP' format\r\n";
		}

		/*
		 * Telnet Commands
		 * Defined in RFC854
		 */
		public static class cmd {
			public const byte EOF = 236;	// End of File
			public const byte SUSP = 237;	// Suspend current process
			public const byte ABORT = 238;	// Abort process
			public const byte EOR = 239;	// End of record
			public const byte SE = 240;	// Suboption end
			public const byte NOP = 241;	// No operation
			public const byte DM = 242;	// Data mark
			public const byte BRK = 243;	// Break
			public const byte IP = 244;	// Interrupt Process
			public const byte AO = 245;	// Abort output
			public const byte AYT = 246;	// Are you there
			public const byte EC = 247;	// Erase character
			public const byte EL = 248;	// Erase line
			public const byte GA = 249;	// Go ahead signal
			/// <summary>
			/// Suboption data is framed as IAC SB option ... IAC SE; SE alone does not end it.
			/// </summary>
			public const byte SB = 250;	// Suboption begin
			/// <summary>
			/// These four are always followed by one option byte from opt, for example IAC DO ECHO
			/// = 255 253 1.
			/// </summary>
			public const byte WILL = 251;	// Option declaration - will 
			public const byte WONT = 252;	// Option declaration - won't
			public const byte DO = 253;	// Option declaration - do
			public const byte DONT = 254;	// Option declaration - don't
			/// <summary>
			/// Every telnet command starts with this byte, so a literal 255 in the data stream must
			/// be sent doubled (255 255) to be read as data.
			/// </summary>
			public const byte IAC = 255;	// Data Byte 255
		}

		/*
		 * NVT (Network Virtual Terminal) Codes
		 */
		public static class nvt {
			// Character codes from www.lookuptables.com
			public const byte NULL = 0;	// No operation
			/// <summary>
			/// A control key's code is the letter's place in the alphabet: ctrl-C = 3, ctrl-M = 13.
			/// </summary>
			public const byte ETX = 3;	// Break - ctrl-C
			public const byte EOT = 4;	// End of File - ctrl-D
			public const byte BEL = 7;	// Bell - ctrl-G
			public const byte BS = 8;	// Backspace - ctrl-H
			public const byte HT = 9;	// Horizontal tab - ctrl-I
			public const byte LF = 10;	// Line feed - ctrl-J
			public const byte VT = 11;	// Vertical tab - ctrl-K
			public const byte FF = 12;	// Form Feed - ctrl-L
			public const byte CR = 13;	// Carriage Return - ctrl-M
			public const byte ESC = 27;	// Escape
			public const byte SPACE = 32; // Space
			public const byte DEL = 127;	// Delete - last character on keyboards
		}

		/*
		 * Telnet Options
		 */
		public static class opt {
			public const byte ECHO = 1;	// Echo - RFC857
			public const byte SGA = 3;	// Suppress Go Ahead - RFC858
			public const byte STATUS = 5;	// Status - RFC859
			public const byte TM = 6;	// Timing mark - RFC860
			public const byte TTYPE = 24;	// Terminal Type - RFC1091
			public const byte NAWS = 31;	// Window Size - RFC1073
			public const byte TSPEED = 32;	// Terminal Speed - RFC1079
			public const byte LFLOW = 33;	// Remote Flow Control - RFC1372
			public const byte LINEMODE = 34;	// Linemode - RFC1184
			public const byte ENVIRON = 36;	// Environment Variables - RFC1408
			public const byte AUTH = 37;	// Authentication - RFC1416
			public const byte ENCRYPT = 38;	// Encryption - RFC2946
			public const byte NEWENV = 39;	// New - Environment Variables - RFC1572
		}

		public static class term {
			public const string ANSI = "ANSI";
		}
	}// end class
}// end namespace
