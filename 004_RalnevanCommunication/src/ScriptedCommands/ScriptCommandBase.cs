using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Ralnevan.Utils;

namespace Ralnevan.Communication.ScriptedCommands
{
    /// <summary>
    /// Builds the script text once in the constructor; ToString returns that text, so a derived
    /// command is the Lua function source followed by a call to it.
    /// </summary>
    public abstract class ScriptCommandBase
    {
        private string _script;

        /// <summary>
        /// Construct 
        /// </summary>
        /// <param name="scriptName"></param>
        /// <param name="args"></param>
        public ScriptCommandBase(string scriptName, params object[] args)
        {
            // If no embedded resource matches scriptName, _script stays null and ToString returns
            // null.
            _script = GetScript(scriptName, args);
        }

        #region Methods

        /// <summary>
        /// Open the script file and build a string containing the function plus a call
        /// to that function with the supplied args.
        /// </summary>
        /// <param name="scriptName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private string GetScript(string scriptName, object[] args)
        {
            string script = null;

            // Only the first matching resource name is used.
            string[] scriptFileNames = ResourceUtil.SearchEmbeddedResourceName(scriptName, 1);
            if (scriptFileNames.Length > 0)
            {
                // Remove Lua comments then remove cr/lf that may be 
                //  left after comment removal.
                string luaFunction = StripLines(ResourceUtil.GetTextEmbeddedResource(scriptFileNames[0]), "^\\w*--.*$");

                // Obtain the name of the function being defined and its
                //  parameter list.
                string functionName = null;
                string[] parmList = null;
                // The first "function name(params)" in the stripped text names the function; a
                // function with an empty parameter list does not match and throws.
                Match m = Regex.Match(luaFunction, @"function\s+([\w\.]+)\s*\(([\w,\s]+)\)", RegexOptions.Multiline);
                if (m.Success)
                {
                    functionName = m.Groups[1].Value;
                    // The parameter list is split but only used for its names; the call is built
                    // from args, so a count mismatch is not detected here.
                    parmList = SplitArgs(m.Groups[2].Value);

                    string call = CreateCall(functionName, parmList, args);

                    // Example: a function GetFileInfo(path) with args {"'/tmp/a'"} gives the
                    // function text, a newline, then GetFileInfo('/tmp/a') and a final newline.
                    script = String.Format("{0}\n{1}\n",
                        luaFunction,
                        call
                    );
                }
                else
                {
                    throw new ArgumentException();
                }
            }
            return script;
        }


        /// <summary>
        /// Removes every line matching pattern, then rejoins the rest with "\n", dropping blank
        /// lines and any "\r" left by CRLF files.
        /// </summary>
        private string StripLines(string script, string pattern)
        {
            string separator = "\n";
            
            // Remove lua comments.
            string strippedScript = Regex.Replace(script, pattern, "", RegexOptions.Multiline);

            // Remove any cr left behind after a comment strip.
            return String.Join(separator, strippedScript.Split(new char[]{'\r', '\n'}, 
                StringSplitOptions.RemoveEmptyEntries));
        }



        /// <summary>
        /// Split a list of comma seperated args into a string[].
        /// </summary>
        /// <param name="argText"></param>
        /// <returns></returns>
        private string[] SplitArgs(string argText)
        {
            // Surrounding whitespace around each comma is dropped, so "a , b" gives "a" and "b".
            return Regex.Split(argText, "\\s*,\\s*", RegexOptions.Multiline);
        }

        /// <summary>
        /// Create the function call that will be used to invoke the command script.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="argList"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private string CreateCall(string name, string[] argList, object[] args)
        {
            List<string> arguments = new List<string>();

            // Convert each argument to its text form.
            foreach (object o in args)
            {
                // Strings are added as they are with no quoting; callers pass them already quoted,
                // as Download does for the remote path.
                if (o.GetType() == typeof(String))
                {
                    arguments.Add(o.ToString() ?? "");
                }
                else  // int or numerics don't need the quotes
                {
                    // A null element throws at o.GetType() above before reaching this point.
                    arguments.Add(o.ToString());
                }
            }

            // Build the call in the form name(arg1,arg2,...).
            var result = new StringBuilder();
            result.Append(name);
            result.Append("(");
            result.Append(String.Join(",", arguments.ToArray()));
            result.Append(")");

            return result.ToString();
        }

        
        public override string ToString()
        {
            return _script;
        }

        #endregion
    }
}
