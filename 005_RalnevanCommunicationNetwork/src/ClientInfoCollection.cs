/*
 * Wraps a List of ClientInfo as a mutable collection whose Add skips an item that is already
 * present. ClientInfo does not override equality, so Contains, Remove and the duplicate check all
 * compare references. Two objects holding identical data are therefore both kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralnevan.Communication.Network
{
    public class ClientInfoCollection : ICollection<ClientInfo>, IEnumerable<ClientInfo>
    {
        List<ClientInfo> _ClientList;

        public ClientInfoCollection()
        {
            _ClientList = new List<ClientInfo>();
        }

        #region ICollection<ClientInfo> 成员

        public void Add(ClientInfo item)
        {
            // The duplicate check is a linear scan by reference, so adding n items costs O(n²)
            // comparisons in total.
            if (!_ClientList.Contains(item))
            {
                _ClientList.Add(item);
            }
        }

        public void Clear()
        {
            _ClientList.Clear();
        }

        public bool Contains(ClientInfo item)
        {
            return _ClientList.Contains(item);
        }

        /// <summary>
        /// Writes items one by one with no length check up front. An array too short throws
        /// IndexOutOfRangeException partway, after the earlier items were already written.
        /// </summary>
        public void CopyTo(ClientInfo[] array, int arrayIndex)
        {
            foreach (var item in _ClientList)
            {
                array[arrayIndex++] = item;
            }
        }

        public int Count
        {
            get { return _ClientList.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(ClientInfo item)
        {
            return _ClientList.Remove(item);
        }

        #endregion

        #region IEnumerable<ClientInfo> 成员

        public IEnumerator<ClientInfo> GetEnumerator()
        {
            // List's enumerator is a struct that implements IEnumerator<ClientInfo>, so the cast
            // boxes it and never yields null.
            return _ClientList.GetEnumerator() as IEnumerator<ClientInfo>;
        }

        #endregion

        #region IEnumerable 成员

        /// <summary>
        /// Non-generic enumeration is routed to the generic method so both walk the same list.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
