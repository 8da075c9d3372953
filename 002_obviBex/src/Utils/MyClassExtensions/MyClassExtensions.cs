/*
 * Static helpers that convert strings to and from bytes in ASCII, UTF-8 and UTF-16 ("Unicode"),
 * search and slice byte arrays, connect and receive on a socket with a timeout, and flatten array
 * segments into one byte list. The classes keep no state. The segment helper copies each segment
 * through SubArray, and the socket helpers report failure through their return values instead of
 * throwing.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace obviBex.Utils.MyClassExtensions
{
    public static class EXList
    {
        /// <summary>
        /// Appends at most length items from data. For example, a list of 3 items with data of 5
        /// and length 2 gives startIdx 5; after the append the count is 8, and the RemoveRange call
        /// drops the 3 items from index 5, which leaves 5.
        /// </summary>
        public static void AddRange<T>(List<T> list, T[] data, int length)
        {
            if (length >= data.Length)
            {
                list.AddRange(data);
            }
            else
            {
                int startIdx = list.Count + length;
                list.AddRange(data);
                list.RemoveRange(startIdx, list.Count - startIdx);
            }
        }
    }
    /// <summary>
    /// Representation of String as an Extension Class
    /// </summary>
    public static class EXstring
    {
        public static byte[] GetBytes(string str)
        {
            //Get Ascii incoding Bytes:
            return Encoding.ASCII.GetBytes(str);
        }

        public static byte[] GetUTF8Bytes(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        public static byte[] GetUnicodeBytes(string str)
        {
            return Encoding.Unicode.GetBytes(str);
        }

        /// <summary>
        /// A failed parse returns 0, so input "0" and input that is not a number give the same
        /// result.
        /// </summary>
        public static int ToInteger(string str)
        {
            int i;
            if (!Int32.TryParse(str, out i))
            {
                return 0;
            }
            return i;
        }
    }

    public static class EXbyte
    {
        /// <summary>
        /// Each byte becomes the char with the same code (0 to 255), with no decoding, so every
        /// byte keeps its value.
        /// </summary>
        public static string GetBinaryString(byte[] bytes)
        {
            StringBuilder bytesString = new StringBuilder(bytes.Length);
            foreach (byte b in bytes)
            {
                bytesString.Append(Convert.ToChar(b));
            }
            return bytesString.ToString();
        }
        /// <summary>
        /// A null array returns an empty string instead of throwing; the same holds for the two
        /// decoders below.
        /// </summary>
        public static string GetString(byte[] bytes)
        {
            if (bytes == null)
            {
                return "";
            }
            return Encoding.ASCII.GetString(bytes);
        }

        public static string GetUTF8String(byte[] bytes)
        {
            if (bytes == null)
            {
                return "";
            }
            return Encoding.UTF8.GetString(bytes);
        }

        public static string GetUnicodeString(byte[] bytes)
        {
            if (bytes == null)
            {
                return "";
            }
            return Encoding.Unicode.GetString(bytes);
        }

        /// <summary>
        /// Index of a certain pattern in byte array
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="data"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public static int IndexOfPattern(byte[] bytes, byte[] data, int idx)
        {
            int retIdx = -1;
            // Returns -1 for null arrays, for an empty pattern, or when the pattern cannot fit
            // between idx and the end.
            if (bytes == null || data == null || bytes.Length < idx + data.Length || data.Length == 0)
            {
                return retIdx;
            }

            // Jumps only to places where the first pattern byte occurs, then checks the rest. For
            // bytes {1,2,1,3}, data {1,3} and idx 0, position 0 fails at bytes[1]=2, the next
            // search finds 2, bytes[3]=3 matches, and 2 is returned.
            retIdx = Array.IndexOf<byte>(bytes, data[0], idx);
            // Stops once the pattern can no longer fit in the remaining bytes, which keeps
            // bytes[retIdx + i] in range.
            while (retIdx != -1 && retIdx + data.Length <= bytes.Length)
            {
                bool match = true;
                for (int i = 1; i < data.Length; i++)
                {
                    if (bytes[retIdx + i] != data[i])
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    return retIdx;
                }
                retIdx = Array.IndexOf<byte>(bytes, data[0], retIdx + 1);
            }

            return -1;
        }

        /// <summary>
        /// Array.Copy throws if index plus length runs past the end of data.
        /// </summary>
        public static byte[] SubArray(byte[] data, int index, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(data, index, result, 0, length);
            return result;
        }
    }

    public static class EXsocket
    {
        /// <summary>
        /// Waits up to timeout milliseconds. On timeout the socket is closed and false is returned;
        /// any exception also gives false.
        /// </summary>
        public static bool Connect(System.Net.Sockets.Socket socket
                                    , string ip, int port, int timeout)
        {
            try
            {
                IAsyncResult ar = socket.BeginConnect(ip, port, null, null);
                
                if (ar.AsyncWaitHandle.WaitOne(timeout, false))
                {
                    socket.EndConnect(ar);
                    return true;
                }
                else
                {
                    socket.Close();
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Returns 0 on timeout or on an exception, the same value as a receive that got no bytes.
        /// </summary>
        public static int Receive(System.Net.Sockets.Socket socket
                                    , byte[] buffer, int offset
                                    , int bufSize, SocketFlags socketFlags, int timeout)
        {
            try
            {

                IAsyncResult ar = socket.BeginReceive(buffer, offset, bufSize, socketFlags, null, null);

                if (ar.AsyncWaitHandle.WaitOne(timeout, false))
                {
                    return socket.EndReceive(ar);
                }
            }
            catch (Exception)
            {
            }

            return 0;
        }
    }

    public class ArraySegmentListHelper
    {
        /// <summary>
        /// Get bytes list from array segment list
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<byte> GetByteList(IList<ArraySegment<byte>> list)
        {
            // Bytes are added in segment order, so the list matches the segments laid end to end.
            List<byte> byteList = new List<byte>();
            for (int i = 0; i < list.Count; i++)
            {
                // Adds only the bytes each segment covers, from its Offset for its Count.
                byteList.AddRange(EXbyte.SubArray(list[i].Array, list[i].Offset, list[i].Count));
            }
            return byteList;
        }
    }
}
