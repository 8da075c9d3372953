/*
 * Builds a scripted command from the script name "GetFilesByLs.lua" plus a path and flags, all
 * handed to ScriptCommandBase.
 */
namespace Ralnevan.Communication.ScriptedCommands
{
	public class GetFiles:ScriptCommandBase
	{
        public GetFiles(string path, string flags)
            : base("GetFilesByLs.lua", path, flags)
        { }
	}
}
