using System;
using System.Text;
using Ralnevan.Communication.Ports;
using Ralnevan.Communication.Protocol;
using Ralnevan.Communication.ScriptedCommands;
using Xunit;

namespace Libraries.Tests
{
    // Rules of the Ralnevan protocol that need no device: frames, scripts, connection strings.
    [Collection("Message.CrcEnabled")]
    public class FramingTests
    {
        static string Frame(Message m) { return Encoding.UTF8.GetString((byte[])m); }

        [Fact]
        public void FrameCarriesHeaderLengthCrcAndPayload()
        {
            Assert.Equal("#!LE030" + "69E3" + "print(fs.devInfo('/ffs').free)", Frame(Message.CommandLuaExecute("print(fs.devInfo('/ffs').free)")));
            // An empty payload is the header alone, with no checksum field.
            Assert.Equal("#!LE000", Frame(Message.CommandLuaExecute(null)));
            // The length field has three digits: a longer payload is refused, not framed with four.
            Assert.Throws<ApplicationException>(() => Frame(Message.CommandLuaExecute(new string('x', 1000))));
        }

        [Fact]
        public void FileWriteSendsTheHandleAsTwoDigits()
        {
            Assert.Equal("#!FW004764305ab", Frame(Message.CommandFileWrite(5, Encoding.UTF8.GetBytes("ab"))));
        }

        [Fact]
        public void DisabledCrcStillSendsTheField()
        {
            Message.CrcEnabled = false;
            try { Assert.Equal("#!UR0040000user", Frame(Message.CommandUser("user"))); }
            finally { Message.CrcEnabled = true; }
        }

        [Fact]
        public void ScriptDropsCommentLinesAndAppendsTheCall()
        {
            string script = new GetFiles("'/ffs'", "'rl'").ToString();
            Assert.Equal("function GetFilesByLs(path, flags)\n  ls(path, flags)\nend\nGetFilesByLs('/ffs','rl')\n", script);
        }

        [Fact]
        public void ConnectionStringGivesAddressAndPort()
        {
            string ip; int port;
            Assert.True(TcpPort.TryParseConnectionString("tcp://127.0.0.1", out ip, out port));
            Assert.Equal("127.0.0.1", ip);
            Assert.Equal(-1, port);
            Assert.True(TcpPort.TryParseConnectionString("127.0.0.2:9100", out ip, out port));
            Assert.Equal(9100, port);
            Assert.True(TcpPort.TryParseConnectionString("tcp://127.0.0.1:19100", out ip, out port));
            Assert.Equal(19100, port);
            Assert.False(TcpPort.TryParseConnectionString("COM3", out ip, out port));
        }

        [Fact]
        public void WhatTypeTellsSerialFromNetwork()
        {
            Assert.Equal(BasePort.enumPortType.PortTypeLocalPort, BasePort.WhatType("COM 3:"));
            Assert.Equal(BasePort.enumPortType.PortTypeNetworked, BasePort.WhatType("tcp://127.0.0.1:9100"));
        }
    }
}
