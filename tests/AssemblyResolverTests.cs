/*
 * Compiles a tiny assembly into a fresh folder, checks that the runtime cannot find it, registers
 * the folder and loads it by name. RegisterAssemblyResolver builds the native string by hand in a
 * 32-byte stack block, and the two tests cover both of its layouts: a long temp path on the heap
 * and a 14-character path held inline.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.CSharp;
using Xunit;

namespace tests
{
    public class AssemblyResolverTests
    {
        /// <summary>
        /// Registers the resolver for a folder, handed over as a native std::string: its bytes inside
        /// it up to 15 of them, else behind the pointer it starts with.
        /// </summary>
        static unsafe void RegisterAssemblyResolver(string folder)
        {
            var bytes = Encoding.UTF8.GetBytes(folder + "\0");
            var native = stackalloc ulong[4];
            // Sixteen bytes is the inline room, 15 characters plus the terminator; a 14-character
            // folder gives 15 bytes and is copied straight into the block, while a longer one goes
            // to unmanaged memory whose address fills the first slot.
            var text = bytes.Length > 16 ? Marshal.AllocHGlobal(bytes.Length) : (IntPtr)native;
            Marshal.Copy(bytes, 0, text, bytes.Length);
            if (bytes.Length > 16) {
                native[0] = (ulong)text;
            }
            native[2] = (ulong)bytes.Length - 1;
            native[3] = Math.Max(15uL, native[2]);
            Module1.RegisterAssemblyResolver((Standard.ak*)native);
            // The heap copy is freed as soon as registration returns, so the loads that follow
            // pass only if the resolver kept its own copy of the folder.
            if (bytes.Length > 16) {
                Marshal.FreeHGlobal(text);
            }
        }

        /// <summary>Compiles an assembly of the given name into a new folder that nothing else probes.</summary>
        static string CompileProbe(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            var options = new CompilerParameters { OutputAssembly = Path.Combine(folder, name + ".dll") };
            Assert.False(new CSharpCodeProvider().CompileAssemblyFromSource(options, "public class Probe { }").Errors.HasErrors);
            // Failing to load before registration shows that normal probing misses the folder, so
            // a later success comes from the resolver.
            Assert.Throws<FileNotFoundException>(() => Assembly.Load(name));
            return options.OutputAssembly;
        }

        [Fact]
        public void ResolverLoadsAssembliesFromItsFolderOnly()
        {
            var folder = Path.Combine(Path.GetTempPath(), "resolver-" + Guid.NewGuid().ToString("N"));
            var file = CompileProbe(folder, "ResolverProbe");

            RegisterAssemblyResolver(folder);

            var assembly = Assembly.Load("ResolverProbe");
            Assert.Equal(file, assembly.Location);
            Assert.NotNull(assembly.GetType("Probe"));
            Assert.Throws<FileNotFoundException>(() => Assembly.Load("ResolverMissing"));
        }

        [Fact]
        public void ResolverReadsAShortFolderHeldInsideTheNativeString()
        {
            var folder = "/tmp/r" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var file = CompileProbe(folder, "ShortFolderProbe");

            RegisterAssemblyResolver(folder);

            Assert.Equal(file, Assembly.Load("ShortFolderProbe").Location);
        }
    }
}
