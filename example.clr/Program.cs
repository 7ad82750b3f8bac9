using System;
using System.Reflection;
using System.Text;

namespace example.clr
{
    /// <summary>
    /// Does a native caller's part: hands a folder to Networking.clr's RegisterAssemblyResolver as a
    /// native std::string, then loads an assembly by name and prints the file it came from.
    /// </summary>
    public static class Program
    {
        public static unsafe void Main(string[] args)
        {
            if (args.Length != 2) {
                Console.WriteLine("usage: example.clr <folder> <assembly-name>");
                return;
            }

            // The std::string: its bytes inside it up to 15 of them, else a pointer to them at 0;
            // the size at 16, the capacity at 24.
            var bytes = Encoding.UTF8.GetBytes(args[0] + "\0");
            var native = stackalloc ulong[4];
            fixed (byte* text = bytes) {
                var size = (ulong)bytes.Length - 1;
                if (size < 16) {
                    Buffer.MemoryCopy(text, native, 16, bytes.Length);
                } else {
                    native[0] = (ulong)text;
                }
                native[2] = size;
                native[3] = Math.Max(15uL, size);
                Module1.RegisterAssemblyResolver((Standard.ak*)native);
            }

            try {
                Console.WriteLine(Assembly.Load(args[1]).Location);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
            }
        }
    }
}
