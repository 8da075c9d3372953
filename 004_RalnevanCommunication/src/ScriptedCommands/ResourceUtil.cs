#region
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
#endregion
namespace Ralnevan.Communication.ScriptedCommands
{
    /// <summary>
    /// Helpers for listing embedded resources and reading them as text.
    /// </summary>
    internal static class ResourceUtil
    {
        #region methods
        /// <summary>
        /// Obtains the names of all embedded resources in the name assembly
        /// </summary>
        /// <returns></returns>
        public static string[] GetEmbeddedResourceNames()
        {
            // The executing assembly is this library, not the caller's assembly.
            return ResourceUtil.GetEmbeddedResourceNames(Assembly.GetExecutingAssembly());
        }
        /// <summary>
        /// Obtains the names of all embedded resources in the name assembly
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        public static string[] GetEmbeddedResourceNames(Assembly assembly)
        {
            return assembly.GetManifestResourceNames();
        }
        /// <summary>
        /// Search Embedded resource in the current assembly with a regular expression pattern 
        /// to compare with resource name.
        /// </summary>
        /// <param name="regexNamePattern"></param>
        /// <param name="num">determine the number of occurences to limit the result. negative number stand to no limit.</param>
        /// <returns></returns>
        public static string[] SearchEmbeddedResourceName(string regexNamePattern, int num)
        {
            return ResourceUtil.SearchEmbeddedResourceName(Assembly.GetExecutingAssembly(), regexNamePattern, num);
        }

        /// <summary>
        /// Search Embedded resource in the specified assembly with a regular expression 
        /// pattern to compare with resource name.
        /// </summary>
        /// <param name="assenbly"></param>
        /// <param name="regexNamePattern"></param>
        /// <param name="num">determine the number of occurences to limit the result. negative number stand to no limit.</param>
        /// <returns></returns>
        public static string[] SearchEmbeddedResourceName(Assembly assenbly, string regexNamePattern, int num)
        {
            string[] resName = ResourceUtil.GetEmbeddedResourceNames(assenbly);
            List<string> results = new List<string>();
            foreach (string name in resName)
            {
                // The pattern is matched anywhere in the resource name and ignores case.
                if (System.Text.RegularExpressions.Regex.Match(name, regexNamePattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success)
                {
                    results.Add(name);
                    // Zero or a negative num means no limit.
                    if ((num > 0) && results.Count == num) break;
                }
            }
            return results.ToArray();

        }

        /// <summary>
        /// Gets a text embedded resource in the specified assembly.
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        public static string GetTextEmbeddedResource(Assembly assembly, string resourceName)
        {
            string xmlText = null;
            // GetManifestResourceStream returns null for an unknown name, and then the
            // StreamReader constructor throws.
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
            {
                // The encoding is detected from a byte order mark; the reader falls back to UTF-8
                // when there is none.
                xmlText = reader.ReadToEnd();
                reader.Close();
            }
            return xmlText;
        }
        /// <summary>
        /// Gets a text embedded resource in the current assembly.
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        public static string GetTextEmbeddedResource(string resourceName)
        {
            return GetTextEmbeddedResource(Assembly.GetExecutingAssembly(), resourceName);
        }

        /// <summary>
        /// gets text from the embedded resource in the current assembly with a 
        /// default character encoding : utf8.
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        public static string GetUtf8EmbeddedResource(Assembly assembly, string resourceName)
        {
            string xmlText = null;
            // UTF-8 is the default, but a byte order mark in the stream still decides the
            // encoding.
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resourceName), Encoding.UTF8))
            {
                xmlText = reader.ReadToEnd();
                reader.Close();
            }
            return xmlText;
        }
        /// <summary>
        /// gets text from the embedded resource in the current assembly with a 
        /// default character encoding : utf8.
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        public static string GetUtf8EmbeddedResource(string resourceName)
        {
            return GetUtf8EmbeddedResource(Assembly.GetExecutingAssembly(), resourceName);
        }
        #endregion
    }
    class UseEmbeddedScriptResource : Attribute
    {
        public UseEmbeddedScriptResource()
        {

        }
    }
}
