/*
 * Finds network print servers through a native search call and turns each returned fixed-layout
 * record into one delimited text line. Discover has the native call fill an unmanaged buffer, then
 * copies each record into a managed struct and formats it; the parameterless overload supplies the
 * static count and separator. StartSocket and StopSocket forward to native startup and cleanup,
 * which Discover never calls itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Net;

namespace SolraTia {
	/// <summary>
	/// Summary description for SolraTia.
	/// </summary>
	public class Discovery {
		public Discovery() {
		}
		public static string[] Discover(int noOfDevice, string sep) {
			string[] result = null;
			int numPrinters = 0;
			UInt32 numOfDevice = (UInt32)noOfDevice;
			IntPtr ptr = IntPtr.Zero;	// PTr to allocated memory
			SilexWrapper.JCSearchResult [] prtResult = new SilexWrapper.JCSearchResult[numOfDevice];
			for (int i = 0; i < numOfDevice; i++)
				prtResult[i] = new SilexWrapper.JCSearchResult();

			try {
				// With Pack = 1 a record is 6+4+4+32+16 = 62 bytes, so record i starts at offset
				// i*62 in the buffer.
				int size = Marshal.SizeOf(typeof(SilexWrapper.JCSearchResult));
				int totalSize = Marshal.SizeOf(typeof(SilexWrapper.JCSearchResult))*((int)numOfDevice);;
				ptr = Marshal.AllocHGlobal(totalSize);  // Allocated memeory that you need to free at the end                             
				// Returns how many records were written; the result array is sized by this count,
				// not by the requested maximum.
				numPrinters = SilexWrapper.JCCSearchPServer((ushort) port, ptr, numOfDevice);
				result = new string[numPrinters];
				for (int i = 0; i < numPrinters; i++) {
					byte[] structArray = new byte[size];
					int j = 0;
					for(j = 0; j<size; j++)
					{
						structArray[j] = Marshal.ReadByte(ptr, i*size+j);
					}
					IntPtr byteArrayPtr = IntPtr.Zero;
					byteArrayPtr = Marshal.AllocHGlobal(size);  
					try {
						Marshal.Copy(structArray, 0, byteArrayPtr, size);
						prtResult[i] = (SilexWrapper.JCSearchResult)Marshal.PtrToStructure(byteArrayPtr, typeof(SilexWrapper.JCSearchResult));
					} finally {
						Marshal.FreeHGlobal(byteArrayPtr);
					}
					
					string printerName = "";
					string printerType = "";
					string printerMac = "00:00:00:00:00:00";
					uint printerIP = 0;

					printerName = Encoding.ASCII.GetString(prtResult[i].PSName);
					printerType = Encoding.ASCII.GetString(prtResult[i].PSType);
					// Gives six hyphen-separated hex pairs, such as 00-1B-2C-3D-4E-5F.
					printerMac = BitConverter.ToString(prtResult[i].MacAddr, 0, 6);
					printerIP = prtResult[i].IPAddr;
					IPAddress printerIPAdd = new IPAddress(printerIP);
					// Fields are joined with sep, so the default gives name<!>type<!>MAC<!>dotted
					// IP, with surrounding whitespace trimmed from the text fields.
					result[i] = printerName.Trim() + sep + printerType.Trim() + sep + printerMac.Trim() + sep + printerIPAdd.ToString();
				}
			} catch (Exception e) {
				throw new Exception("TelriviaDisovery Exception : " + e);
			} finally {
				// Runs even when the search or a record fails, releasing the shared buffer.
				Marshal.FreeHGlobal(ptr);
			}
			return result;
		}

		public static string[] Discover() {
			return Discover(_noOfDevice, _sep);
		}

		public static bool StartSocket() {
			return SilexWrapper.JCCStartupSocket();
		}

		public static bool StopSocket() {
			return SilexWrapper.JCCCleanupSocket();
		}
		public static string _sep = "<!>";

		private static int _noOfDevice = 10;
		private static int port = 19541;
	}
}
