using System;

namespace Ralnevan.Communication.ScriptedCommands
{
    /// <summary>
    /// The script is the embedded GetFileInfo.lua; path must already be a quoted Lua string literal
    /// because it is spliced into the call unchanged.
    /// </summary>
    internal class GetFileInfo : ScriptCommandBase
    {
        /// <summary>
        /// Construct scripted command that will return the file attributes of the 
        /// target file
        /// </summary>
        /// <param name="path"></param>
        internal GetFileInfo(string path) : base("GetFileInfo.lua", new Object[] {path}) { }
    }
}
