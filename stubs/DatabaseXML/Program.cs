// Stand-in for DatabaseXML.exe, the outside converter that the editor starts; the real program
// can't be had here. Its .cdb is the XML document compressed with GZip:
//   -input "<in>" -output "<out>" -ToXML    decompresses a .cdb into XML
//   -input "<in>" -output "<out>" -FromXML  compresses XML into a .cdb
using System;
using System.IO;
using System.IO.Compression;

namespace DatabaseXML
{
    static class Program
    {
        static int Main(string[] args)
        {
            string input = null, output = null;
            bool toXml = false, fromXml = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-input" && i + 1 < args.Length)
                    input = args[++i];
                else if (args[i] == "-output" && i + 1 < args.Length)
                    output = args[++i];
                else if (args[i] == "-ToXML")
                    toXml = true;
                else if (args[i] == "-FromXML")
                    fromXml = true;
            }
            if (input == null || output == null || toXml == fromXml)
            {
                Console.Error.WriteLine("usage: DatabaseXML -input <in> -output <out> (-ToXML | -FromXML)");
                return 1;
            }

            using (FileStream source = File.OpenRead(input))
            using (FileStream target = File.Create(output))
            {
                if (toXml)
                {
                    using (GZipStream zip = new GZipStream(source, CompressionMode.Decompress))
                        zip.CopyTo(target);
                }
                else
                {
                    using (GZipStream zip = new GZipStream(target, CompressionMode.Compress))
                        source.CopyTo(zip);
                }
            }
            return 0;
        }
    }
}
