/*
 * Declares a second native function with two overloads, each taking a result buffer and a counter
 * by reference, and a copy of the same 62-byte record layout. Discovery calls only SilexWrapper.
 */
using System;
using System.Runtime.InteropServices;
namespace SolraTia
{
	internal class SilexWrapper2
	{
		[DllImport("dll.dll", CharSet = CharSet.Auto)] 
		public static extern int func4(ref JCSearchResult [] pResultBuff, ref int counter);
		[DllImport("dll.dll", CharSet = CharSet.Auto)] 
		public static extern int func4(IntPtr result, ref int counter);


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
	}  // SilexWrapper2
}
