using System;
using System.Windows.Forms;
using System.Collections.Generic;

using log4net;
using obviBex.Utils;

namespace obviBex.dialog.AssignIP
{
	// Define Delegate interface function
	// called via the Invoke() to make GUI window changes
    internal delegate void Del_VoidPrinters(List<IPConfig> list);

	// declare a structure that holds a Variable value SNMP PDU
    internal struct SNMP_Struct
	{
        /// <summary>
        /// Every numeric field here is a byte, so each holds only 0 to 255. A larger value from a
        /// reply has to be cut down or rejected before it is stored, and that includes the request
        /// id.
        /// </summary>
        public byte Version;          // SNMP version protocol field
        public string Community;       // SNMP community option field
        public byte PDUtype;          // SNMP PDU type
        public byte RequestId;        // SNMP request Id time code
        public byte ErrorStatus;      // SNMP packet error code
        public byte ErrorIdx;         // SNMP packet index into PDU
        /// <summary>
        /// The object id and its value are kept as text, so this structure holds one variable
        /// binding only. A reply carrying several bindings needs one structure for each.
        /// </summary>
        public string ObjID;           // SNMP variable object oid
        public string Value;           // SNMP variable object value
	};

	// Hash of variable value array contents
    public enum eResultIdx : int
	{
        /// <summary>
        /// These values are indexes into the array of results for each printer. Code that fills the
        /// array and code that reads it must agree on this order, so the numbers are fixed here and
        /// not left to follow from the member order.
        /// </summary>
        eIP     = 0,
        eName   = 1,
        eMAC    = 2,
        eType   = 3,
        eStatus = 4,
        eMode   = 5,
        /// <summary>
        /// The NIC type and signal strength come last, so an array has to hold at least eight
        /// entries before these two can be read.
        /// </summary>
        eNICType    = 6,
        eSignalStrength = 7,
    };
}
