using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ralnevan.Communication.Protocol
{
    /// <summary>
    /// Summary description for Message.
    /// </summary>
    public class Message
    {
        /// <summary>Command enum.</summary>
        public enum enumCommand :int
        {
            cmdRequestVersion,
            cmdRepeatLastResponse,
            cmdFileOpen,
            cmdFileWrite,
            cmdFileRead,
            cmdFileClose,
            cmdFileDelete,
            cmdDirMake,
            cmdDirInfo,
            cmdLuaExecute,
            cmdLuaExecuteExt,
            cmdUser,
            cmdReplyChallenge,
            cmdNone
        };

        /// <summary>
        /// Operating modes for a file.
        /// 
        /// These should be lined up with the enums in C-700 and the strings that select those modes.
        /// They egular expression syntax requires that the ' '(space) characters be in the matched 
        /// strings.
        /// 
        /// The configuration example in Volume 2 has some entries that would seem to indicate that the 
        /// modes sould be:
        /// 
        ///     r:, w:, a:, r+, w+, a+  (w:, r:  appear to be switch so that write path is writes 
        ///         over file and read path starts reading from the beginning).
        /// </summary>
        public enum enumFileMode { Read_FileMode, Write_FileMode, Append_FileMode, ReadPlus_FileMode, WritePlus_FileMode, AppendPlus_FileMode };


        /// <summary>
        /// Indexed by enumCommand value, so this order must match the enum exactly.
        /// </summary>
        private static string[] _translateCommands = new string[] 
        {
            "MV", "MR", "FO", "FW", "FR", "FC", "FD", "DM", "DI", "LE", "LX", "UR", "US", "NN",
        };
        /// <summary>
        /// Static, so changing it affects every message built afterwards in the process.
        /// </summary>
        private static bool _crcEnabled = true;
        /// <summary>
        /// Indexed by enumFileMode value; read and write use "_" as the second character instead of
        /// "+".
        /// </summary>
        private static string[] _translateFileMode = new string[]
        {
            "r_", "w_", "a_", "r+", "w+", "a+"
        };
        private string _command;
        private byte[] _data;
        /// <summary>
        /// Maximum payload length; it must fit in the three-digit length field of the frame.
        /// </summary>
        private const int DATA_MAX_LEN = 997;

        public static int DataMaxLength { get { return DATA_MAX_LEN; } }

        #region Command Factory

        /// <summary>
        /// Create a Message complete with 'MV' command ID and CRC-16 code in its byte array.
        /// </summary>
        /// <returns></returns>
        public static Message CommandRequestVersion()
        {
            return new Message(enumCommand.cmdRequestVersion);
        }
        
        /// <summary>
        /// Create a Message that indicates a 'MR' request is being made.
        /// </summary>
        /// <returns></returns>
        public static Message CommandRepeatLastResponse()
        {
            return new Message(enumCommand.cmdRepeatLastResponse);
        }


        /// <summary>
        /// Create a Message that has a 'FO' command ID and CRC-16 code in its byte array.
        /// 
        /// Filename and Mode are encoded in the data part of the byte array returned.  Filename
        /// can be a fully qualified filename or relative.  If just a filename is given the C-700 
        /// will try to find the file in its default directory which is exists when the GPS
        /// Explorer Shell is running as /app/tmp/.  Mode is treated as text in the command and 
        /// its should be in the range (0,5). .  When that parameter is not given, it is assumed to be 
        /// 0.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Message CommandFileOpen(string filename, enumFileMode mode)
        {
            //  .NET APIS: FileMode.Write -> IO.File.CreateText(...) 
            //              -- both overwrite if filename exists     
            //             FileMode.Read-> FileStream::OpenRead(...)  
            //                          -- maps to C-700 "r:mode"

            // Map data mode to string.
            string dataMode = _translateFileMode[(int)mode];

            // Convert to byte[].
            List<byte> data = new List<byte>();
            // Example: Read mode on "/tmp/x" gives payload "r_/tmp/x".
            data.AddRange(Encoding.UTF8.GetBytes(String.Format("{0}{1}", dataMode, filename)));

            // Return File Open message.
            return new Message(enumCommand.cmdFileOpen, data.ToArray());
        }


        /// <summary>
        /// Create a Message that has a 'FW' command ID and CRC-16 code in its byte array.
        /// 
        /// 
        /// FileHandle is encoded in the data part of the byte array returned;  It's value
        /// can be -1 which indicates the last file opened.  Otherwise FileHandle indicates
        /// a file to send the operation to.  FileHandle is in the range (00,99) (two digit
        /// with zero pad on left).  *Note* we may not use all of the avaiable handles -
        /// AppMgr opens many so this needs to be checked.  When passed in value is not a 
        /// valid range and error should be returned.
        /// </summary>
        /// <param name="fileHandle"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Message CommandFileWrite(int fileHandle, byte[] data)
        {
            // Only the data is checked; the handle text is added after it, so the whole payload
            // can exceed DATA_MAX_LEN by up to two characters.
            if (data.Length > DATA_MAX_LEN)
            {
                throw new ArgumentException("Data exceeds max length");
            }
            if (fileHandle > 99 || fileHandle < -1)
            {
                throw new ArgumentException("File handle must be -1 or 0-99");
            }
            // Convert fileHandle to string.
            List<byte> packet = new List<byte>();
            // The handle is zero padded to two characters, so 5 is sent as "05" and -1 as "-1".
            packet.AddRange(Encoding.UTF8.GetBytes(fileHandle < 0 ? fileHandle.ToString() : fileHandle.ToString("D2")));

            // Convert data to string.
            packet.AddRange(data);

            // Return File Write message.
            return new Message(enumCommand.cmdFileWrite, packet.ToArray());
        }


        /// <summary>
        /// Create a Message that has a 'FR' command ID and CRC-16 code in its byte array.
        /// 
        /// FileHandle and Read Num are encoded in the data part of the byte array returned.  
        /// FileHandle can be -1 which indicates the last file opened.  Otherwise FileHandle 
        /// indicates a file to send the operation to.  FileHandle is in the range (00,99)
        /// (two digit with zero pad on left).  *Note* we may not use all of the avaiable handles -
        /// AppMgr opens many so this needs to be checked.  When passed in value is not a 
        /// valid range and error should be returned.
        /// </summary>
        /// <param name="fileHandle"></param>
        /// <param name="readNum"></param>
        /// <returns></returns>
        public static Message CommandFileRead(int fileHandle, int readNum)
        {
            // Allowed range is 1 to 997, the largest count that fits the three-digit field.
            if (readNum > DATA_MAX_LEN || readNum < 1)
            {
                throw new ArgumentException("Data exceeds max length");
            }
            if (fileHandle > 99 || fileHandle < -1)
            {
                throw new ArgumentException("File handle must be -1 or 0-99");
            }
            // Convert fileHandle to string.
            List<byte> packet = new List<byte>();
            // Example: handle -1, count 996 gives "-1996"; handle 5, count 8 gives "05008".
            packet.AddRange(Encoding.UTF8.GetBytes(String.Format("{0}{1:D3}", fileHandle < 0 ? fileHandle.ToString() : fileHandle.ToString("D2"), readNum)));

            // Return File Read message.
            return new Message(enumCommand.cmdFileRead, packet.ToArray());
        }

        
        /// <summary>
        /// Create a Message that has a 'FC' command ID and CRC-16 code in its byte array.
        /// 
        /// FileHandle is encoded in the data part of the byte array returned.  
        /// FileHandle can be -1 which indicates the last file opened.  Otherwise FileHandle 
        /// indicates a file to send the operation to.  FileHandle is in the range (00,99)
        /// (two digit with zero pad on left).  *Note* we may not use all of the avaiable handles -
        /// AppMgr opens many so this needs to be checked.  When passed in value is not a 
        /// valid range and error should be returned.
        /// </summary>
        /// <param name="fileHandle"></param>
        /// <returns></returns>
        public static Message CommandFileClose(int fileHandle)
        {
            if (fileHandle > 99 || fileHandle < -1)
            {
                throw new ArgumentException("File handle must be -1 or 0-99");
            }
            // Convert fileHandle to string.
            List<byte> packet = new List<byte>();
            // Example: handle -1 gives payload "-1", handle 5 gives "05".
            packet.AddRange(Encoding.UTF8.GetBytes(fileHandle < 0 ? fileHandle.ToString() : fileHandle.ToString("D2")));

            // Return File Close message.
            return new Message(enumCommand.cmdFileClose, packet.ToArray());
        }

        /// <summary>
        /// Create a Message that has a 'FD' command ID and CRC-16 code in its byte array.
        /// 
        /// Filename is encoded in the data part of the byte array returned.  Filename
        /// can be fully qualified or just a filename.  If just a filename is given the C-700 
        /// will try to find where the file exists when the GPS Explorer Shell is running 
        /// on-board Linux.  Otherwise, the Message is only a '&' not '(&&)'. 
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static Message CommandFileDelete(string filename)
        {
            // Convert filename to byte[].
            List<byte> data = new List<byte>();
            // A null filename throws here from Encoding.GetBytes.
            data.AddRange(Encoding.UTF8.GetBytes(filename));

            // Return File Deleted message.
            return new Message(enumCommand.cmdFileDelete, data.ToArray());
        }


        /// <summary>
        /// Create a Message that has a 'DM' command ID and CRC-16 code in its byte array.
        /// 
        /// The path is encoded in the data part of the byte array returned.  Path must be
        /// qualified and is relative to / on the file system.  Therefore, it must not start
        /// with any '/'.  Given the path 'some_dir', the directory '/some_dir' will be 
        /// created
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Message CommandDirMake(string path)
        {
            // Convert filename to byte[] and return 'make directory' message.
            List<byte> data = new List<byte>();
            data.AddRange(Encoding.UTF8.GetBytes(path));
            return new Message(enumCommand.cmdDirMake, data.ToArray());
        }


        /// <summary>
        /// Create a Message that has a 'DI' command ID and CRC-16 code in its byte array.
        /// 
        /// The path is encoded in the data part of the byte array returned.  Path must be
        /// fully qualified and is relative to / on the file system.  Therefore, it must not start
        /// with any '/'.  Given the path 'some_dir', info about directory '/some_dir' will be 
        /// returned.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Message CommandDirInfo(string path)
        {
            // Convert filename to byte[] and return 'dir info' message.
            List<byte> data = new List<byte>();
            data.AddRange(Encoding.UTF8.GetBytes(path));
            return new Message(enumCommand.cmdDirInfo, data.ToArray());
        }


        /// <summary>
        /// Create a Message that has a 'LE' command ID and CRC-16 code in its byte array.
        /// 
        /// The script will be encoded in the data part of the byte array returned.  Script must 
        /// be wrapped in an anonymous function.  An inital return is assumed.  For example:
        /// 
        /// 
        ///  To call a lua global function named 'file_exists' with the single
        ///  parameter of the string '/tmp/onetwo.file':
        ///  
        ///  "local function get_result (f)
        ///      return loadstring("return" .. f)()
        ///  end
        ///      get_result("file_exists('/tmp/onetwo.file')")"
        ///  
        /// 
        /// The example shows how to call some example function inside of a wrapper function.  
        /// This calling convention is consistent with what is done inside of the shell's 
        /// 'lua_cmd' module.
        /// 
        /// When the script is created without calling the anonymous wrapper function around 
        /// the script code, remote depricated. 
        /// 
        /// e.g.:  Here is an example of how the script might look before removal of
        ///     the require 'Utility' statements.
        ///   
        ///     -- This global function will create a file in the current working
        ///     -- directory.  Therefore, /tmp/ is checked first.
        ///     function CreateTestFile(path, filename)
        ///       local full_path = path..filename 
        ///       if file_exists(full_path) == false then
        ///         path = "/tmp/"
        ///       end
        ///       local file = io.open(full_path, "w+")
        ///       file:write("one line\n")
        ///       file:write("two line\n")
        ///       file:write("red line\n")
        ///       io.close(file)
        ///     end
        ///     
        ///     -- The global function is called angonymously where its return value is returned.
        ///     if file_exists(path..filename) then
        ///         return "Script result: /tmp"..filename.." file already exists"
        ///     else
        ///         return get_result("require 'Utility';CreateTestFile('/tmp/', 'red.line.txt')")...something else.txt 
        ///     end
        /// 
        /// ... is wrapped by a *wrapper* function that executes it ...
        /// 
        /// 
        ///      function get_result (f)
        ///         return loadstring( "return" .. f )()
        ///      end
        ///      get_result("require 'Utility';if file_exists('/tmp/red.line.txt') then return '/tmp/red.line.txt already exists!' else return get_result(\"require 'Utility';CreateTestFile('/tmp/', 'red.line.txt')\") end")
        ///     
        /// 
        /// Notes: 
        ///     1. The 'require' statements must be referenced by the wrapper function or 
        ///         that code will fail;  Another interesting thing is that the require
        ///         statement(s) can *not* be local in the anonymous function.
        ///         
        ///     2. When debugging remote code execution turn on the debug level in the 
        ///         the shell.  The UDP output is limited to 255 chars so any trying 
        ///         to view version output may not contain the full script if it's 
        ///         too long.
        ///         
        ///         echo "loglevel 7" > /tmp/fifo_shell
        ///         cat uplogs.txt
        ///         str_lua: opening 'red.lua'
        /// 
        /// </summary>
        /// <param name="script"></param>
        /// <returns></returns>
        public static Message CommandLuaExecute(string script)
        {
            // Script code.  Now operation is sent to the Functor for the 
            //  external application interface.
            List<byte> data = new List<byte>();
            // A null script gives an empty payload, framed with no checksum.
            if (script != null)
            {
                data.AddRange(Encoding.UTF8.GetBytes(script));
            }
            return new Message(enumCommand.cmdLuaExecute, data.ToArray());
        }

        public static Message CommandLuaExecuteExt(string script)
        {
            // Script code.  Now operation is sent to the Functor for the 
            //  external application interface.            
            List<byte> data = new List<byte>();
            if (script != null)
            {
                data.AddRange(Encoding.UTF8.GetBytes(script));
            }
            return new Message(enumCommand.cmdLuaExecuteExt, data.ToArray());
        }

        public static Message CommandUser(string user)
        {
            // Convert user to byte[] and return 'user' message.
            List<byte> data = new List<byte>();
            // A null user throws here from Encoding.GetBytes.
            data.AddRange(Encoding.UTF8.GetBytes(user));
            return new Message(enumCommand.cmdUser, data.ToArray());
        }

        internal static Message CommandReplyChallenge(string hash)
        {
            List<byte> data = new List<byte>();
            data.AddRange(Encoding.UTF8.GetBytes(hash));
            return new Message(enumCommand.cmdReplyChallenge, data.ToArray());
        }

        #endregion

        /// <summary>
        /// Returns the prototype of the reply to the message.  This prototype is useful
        /// for building a regular expression to verify the reply from the target is
        /// logically correct. 
        /// </summary>
        /// <param name="message">The outgoing message to match.</param>
        /// <returns>The regular expression template that the message parts must match</returns>
        public static string[] CreateExpectedReply(Message message)
        {
            // #![A-Z]{2}\d{3}(?'crc'[\w`]{4})(?'payload'[\w.]{2,})   e.g. #!NN016578612.7.6

            // Y = version
            if (message._command == message.GetCommandID(enumCommand.cmdRequestVersion))
            {
                return new string[]{ "#![A-Z]{2}\\d{3}([0-9A-F]{4})([0-9\\.]{3,})" };
            }
            // '!FO003BAD400000' == cmd:index:what:inherit
            //  where,   cmd == FO (FileOpen)
            //        index == the file handle at the other end of the socket. (0 for FileOpen)
            //         what == status or handle for open file (00-99)
            //      inherit == usercode of owner.
            else if (message._command == message.GetCommandID(enumCommand.cmdFileOpen))
            {
                return new string[] { 
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(\\d{2})",  
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(-1)(\\w*)" };
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdFileClose))
            {
                return new string[] { 
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(00)",
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(-1)(\\w*)" };
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdFileWrite))
            {
                return new string[] {
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(\\d{3})",  
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(-01)(\\w*)" };
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdFileRead))
            {
                // The third group is the file bytes; the error form carries "-01" where a success
                // carries a three-digit count.
                return new string[] {
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(\\d{3})(.*)",  
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(-01)(\\w*)" };     
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdFileDelete))
            {
                return new string[] {
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(00)",
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(-1)(\\w*)" };
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdDirInfo))
            {
                return new string[] {
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(\\d+ \\d+)",
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(-1)(\\w*)" };
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdDirMake))
            {
                return new string[] {
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(00)",
                    "#![A-Z]{2}\\d{3}([0-9A-F]{4})(-1)(\\w*)" };
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdLuaExecute))
            {
                // "#!LE000" is an empty reply with no checksum; otherwise the groups are the
                // checksum and the result.
                return new string[] {
                    "#!LE(?:(?:\\d{3}([0-9A-F]{4})(.+))|000)" };
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdLuaExecuteExt))
            {
                // The length here is matched as three hex characters, unlike the decimal digits
                // used for other commands.
                return new string[] {
                    "#!LX(?:(?:[0-9A-F]{3}([0-9A-F]{4})(.+))|000)" };
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdUser))
            {
                return new string[] { 
                    "#!UR(?:(?:\\d{3}([0-9A-F]{4})(.+))|(?:000))"  }; 
            }
            else if (message._command == message.GetCommandID(enumCommand.cmdReplyChallenge))
            {
                return new string[]{
                    "#!US000",
                    "#!US\\d{3}([0-9A-F]{4})(\\w*)"
                     };
            }
            else
            {
                return null;
            }
        }

        #region Methods


        public override string ToString()
        {
            // Decodes the whole framed message, header and checksum included, as UTF-8 text.
            return Encoding.UTF8.GetString((byte[])this);
        }


        /// <summary>
        /// Constructor that builds a ByteArray given a two character command ID.  This two 
        /// character string must one of the command definitions.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        internal Message(enumCommand command)
        {
            _command = GetCommandID(command);
        }

        /// <summary>
        /// Constructor that builds a ByteArray given a two character command ID and data followed by 
        /// padding.  The data must be in the form of an ASCII string.  This string is converted to
        /// bytes according Strings class.
        /// 
        /// Three bytes are added after the end of the data to form a 
        /// formatted message:  #![CMD][LEN]DATA[PAD] == example:  #!FO006CAFEBABE
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal Message(enumCommand command, byte[] data)
        {
            _command = GetCommandID(command);
            _data = data;
        }

        /// <summary>
        /// Constructor that builds a ByteArray given a two character command ID and data followed by 
        /// padding.  The data must be in the form of an ASCII string.  This string is converted to
        /// bytes according Strings class.
        /// 
        /// Three bytes are added after the end of the data to form a 
        /// formatted message:  #![CMD][LEN]DATA[PAD] == example:  #!FO006CAFEBABE
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal Message(enumCommand command, string data)
        {
            _command = GetCommandID(command);
            _data = Encoding.UTF8.GetBytes(data);
        }

        private Message(string command, string data)
        {
            _command = command;
            _data = Encoding.UTF8.GetBytes(data);
        }

        /// <summary>
        /// Returns the 2 char command code associated with the enum value.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private string GetCommandID(enumCommand command)
        {
            int cmdID = (int)command;
            
            // A value outside the enum throws IndexOutOfRangeException.
            return _translateCommands[cmdID];            
        }


        /// <summary>
        /// Translate the 2 char command code into its associated enum value.
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        internal static enumCommand TranslateCmd(string cmd)
        {
            List<string> cmds = new List<string>(_translateCommands);
            int index = cmds.IndexOf(cmd);
            // An unknown code gives index -1, which becomes an enumCommand value with no name, not
            // cmdNone.
            return (enumCommand)index;
        }


        #region Properties

        public static bool CrcEnabled
        {
            get { return _crcEnabled; }
            set { _crcEnabled = value; }
        }

        #endregion


        /// <summary>
        /// Builds the message frame: '#!', the command ID, the data length, the CRC-16
        /// checksum and the data.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] BuildFrame(string command, byte[] data)
        {
            // Every command code is two characters; the frame header depends on that fixed width.
            if (command.Length != 2)
            {
                throw new ApplicationException("Protocol error: command ID string error. Must be 2 char string.");
            }

            List<byte> result = new List<byte>();

            // '!FO003BAD400000' == cmd:index:what:inherit
            //  where,   cmd == FO (FileOpen)
            //        index == the file handle at the other end of the socket. (0 for FileOpen)
            //         what == status or handle for open file (00-99)
            //      inherit == usercode of owner.
            //
            // Example of FileOpen to open a file for read.
            int len = 0;
            if (data != null)
            {
                len = data.Length;
            }
            if (len > 999)
            {
                throw new ApplicationException("Protocol error: data length must fit in three digits.");
            }

            // Header is "#!", the command and the payload length as three digits; e.g. 5 data
            // bytes with command FR gives "#!FR005".
            result.AddRange(Encoding.UTF8.GetBytes(
                String.Format("#!{0}{1:d3}", command, len)
                ));

            // Empty or null data sends the header alone, with no checksum field.
            if (data != null && data.Length > 0)
            {
                int checkSum = 0;
                if (CrcEnabled)
                {
                    // CRC-16 CCITT seeded with zeros over the data only; when CRC is disabled the
                    // field is still sent as "0000".
                    checkSum = new Crc16Ccitt(Crc16Ccitt.InitialCrcValue.Zeros).
                        ComputeChecksum(data);
                    // For testing the bytewise checksum computation.
                    byte[] testArray = new Crc16Ccitt(Crc16Ccitt.InitialCrcValue.Zeros).
                        ComputeChecksumBytes(data);
                }
                // Four uppercase hex digits, so the frame is header, checksum, then raw data
                // bytes.
                result.AddRange(Encoding.UTF8.GetBytes(String.Format("{0:X4}", 
                    checkSum)));
                result.AddRange(data);
            }
            return result.ToArray();
        }


        private byte[] GetData()
        {
            return BuildFrame(_command, _data);
        }
        #endregion

        #region Operators

        public static explicit operator byte[](Message p)
        {
            // The frame is rebuilt on every conversion, so it reflects the CrcEnabled value at
            // that moment.
            return p.GetData();
        }

        #endregion

    }
}
