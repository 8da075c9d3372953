/*
 * Declares the native entry points for socket startup, cleanup and print-server search, plus the
 * record layout the search writes. JCCSearchPServer has three overloads that differ only in how
 * the result buffer is passed; Discovery uses the IntPtr form and reads the buffer itself.
 */
using System.Runtime.InteropServices;

namespace SolraTia {
	/// <summary>
	/// SilexWrapper - Wraps the Silex Technology API
	/// </summary>
	internal struct SilexWrapper
	{
		[DllImport("JCCAPI32.DLL", CallingConvention = CallingConvention.Winapi)] 
		public static extern bool JCCStartupSocket();
		[DllImport("JCCAPI32.DLL", CallingConvention = CallingConvention.Winapi)] 
		public static extern bool JCCCleanupSocket();

		[DllImport("JCCAPI32.DLL", CallingConvention = CallingConvention.Winapi)] 
		public static extern int JCCSearchPServer(ushort iPort, ref JCSearchResult  pResultBuff, uint iSearchMax);
		[DllImport("JCCAPI32.DLL", CallingConvention = CallingConvention.Winapi)] 
		public static extern int JCCSearchPServer(ushort iPort, System.IntPtr  resultPrt, uint iSearchMax);

		[DllImport("JCCAPI32.DLL", CallingConvention = CallingConvention.Winapi)] 
		public static extern int JCCSearchPServer(ushort iPort, 

			[MarshalAs(UnmanagedType.LPArray)] 
			JCSearchResult resultStruct, 
			
			uint iSearchMax);

		/// <summary>
		/// Pack = 1 removes padding, so the managed layout matches the native record byte for byte:
		/// MacAddr at offset 0, IPAddr1 at 6, IPAddr at 10, PSName at 14, PSType at 46, 62 bytes in
		/// all.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct JCSearchResult 
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
			public byte [] MacAddr; // As 6 unsigned chars
			public uint IPAddr1;
			public uint IPAddr;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte [] PSName;	// was char
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte [] PSType;	// was char
		}  // JCSearchResult
	}  // SilexWrapper
}
