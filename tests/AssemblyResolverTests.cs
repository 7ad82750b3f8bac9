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
        /// <summary>Registers the resolver for a folder, handing it over as a native std::string with its bytes behind the pointer.</summary>
        static unsafe void RegisterAssemblyResolver(string folder)
        {
            var bytes = Encoding.UTF8.GetBytes(folder + "\0");
            Assert.True(bytes.Length > 16);
            var text = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, text, bytes.Length);
            var native = stackalloc ulong[4];
            native[0] = (ulong)text;
            native[2] = native[3] = (ulong)bytes.Length - 1;
            Module1.RegisterAssemblyResolver((Standard.ak*)native);
            Marshal.FreeHGlobal(text);
        }

        [Fact]
        public void ResolverLoadsAssembliesFromItsFolderOnly()
        {
            var folder = Path.Combine(Path.GetTempPath(), "resolver-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var options = new CompilerParameters { OutputAssembly = Path.Combine(folder, "ResolverProbe.dll") };
            var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(options, "public class Probe { }");
            Assert.False(compiled.Errors.HasErrors);
            Assert.Throws<FileNotFoundException>(() => Assembly.Load("ResolverProbe"));

            RegisterAssemblyResolver(folder);

            var assembly = Assembly.Load("ResolverProbe");
            Assert.Equal(Path.Combine(folder, "ResolverProbe.dll"), assembly.Location);
            Assert.NotNull(assembly.GetType("Probe"));
            Assert.Throws<FileNotFoundException>(() => Assembly.Load("ResolverMissing"));
        }
    }
}
