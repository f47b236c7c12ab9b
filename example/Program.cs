/*
 * Loads the configuration from the path given as the first argument, or on a first run fills in
 * defaults and writes them there, then prints the result as XML.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace VeltaBex
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var serializer = new XmlSerializer(typeof(VeltaBexConfiguration));
            var configuration = new VeltaBexConfiguration();
            if (File.Exists(args[0]))
            {
                using var reader = File.OpenRead(args[0]);
                configuration = (VeltaBexConfiguration)serializer.Deserialize(reader);
            }
            else
            {
                // Defaults are used only when no file exists, and an existing file is read but
                // never rewritten.
                configuration.LoadDefaults();
                using var writer = File.Create(args[0]);
                serializer.Serialize(writer, configuration);
            }
            serializer.Serialize(Console.Out, configuration);
            Console.WriteLine();
        }
    }
}
