/*
 * Gives the native wrapper objects of the networking layer fixed sizes and moves, copies, builds
 * and tears them down by raw pointer. Each outer object holds a pimpl whose first 8 bytes point at
 * a heap impl. The pimpl helpers only hand over, delete or recreate that pointer, and they leave
 * an impl's teardown and creation to its own Delete and Create functions. An impl begins with a
 * run of 8-byte handle slots, and its Construct and Destroy helpers walk those slots by pointer
 * arithmetic in a fixed order. Alongside, ToClrString reads a native std::string into a managed
 * string, and a resolver loads requested assemblies from one folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Networking.clr
{
    // The native-facing classes: each holds the pimpl of its impl.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrBlock24A { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrBlock24B { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrBlock24C { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrBlock24D { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrBlock24E { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrHttpClient { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrHttpContent { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrHttpReply { }
    internal struct ClrTestAssemblyResolver { }

    /// <summary>
    /// Shares its name with System.Runtime.InteropServices.Marshal, which this file imports; code
    /// inside Networking.clr finds this class first, because members of the enclosing namespace win
    /// over using directives, so the interop class needs its full name there.
    /// </summary>
    internal static class Marshal
    {
        /// <summary>Reads a native std::string: its bytes, then its size at 16.</summary>
        internal static unsafe string ToClrString(Standard.ak* value)
        {
            // The length is the 8-byte size at offset 16, and Module1.StringData picks the inline
            // buffer or the heap pointer. For example, "abc" held inline gives size 3 and a
            // three-character string. The checked cast throws OverflowException for a size above
            // int.MaxValue instead of wrapping to a negative length.
            return new string(Module1.StringData(value), 0, checked((int)*(ulong*)((byte*)value + 16)));
        }
    }
}

namespace Networking.clr.@internal
{
    // A pimpl holds the pointer to its impl at 0.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrHttpClientPimpl { }
    /// <summary>
    /// The move, assign and copy helpers in Module1 read and write only the 8-byte impl pointer at
    /// offset 0 of these 24-byte pimpls.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrHttpContentPimpl { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrHttpReplyPimpl { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrStreamerClientPimpl { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrStreamerPimpl { }

    // The impls: handle slots first, in the order their handle types are written.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClrHttpClientImpl { }
    /// <summary>
    /// This impl is one 8-byte handle slot and nothing else, so DeleteClrHttpContentImplWithFlag
    /// treats the whole impl as its content handle and frees exactly 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ClrHttpContentImpl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ClrHttpReplyImpl { }
    [StructLayout(LayoutKind.Sequential, Size = 352)] internal struct ClrStreamerImpl { }
    [StructLayout(LayoutKind.Sequential, Size = 224)] internal struct ClrStreamerClientImpl { }

    internal class ClrManagedStreamerImpl { }
    internal class ClrManagedStreamerClientImpl { }

    /// <summary>Resolves assemblies from one folder.</summary>
    internal class ClrTestAssemblyResolverImpl
    {
        private readonly string m_path;

        /// <summary>
        /// The path is stored unchecked; a null path makes every later resolve throw
        /// ArgumentNullException from Path.Combine.
        /// </summary>
        public ClrTestAssemblyResolverImpl(string path)
        {
            m_path = path;
        }

        /// <summary>
        /// The signature matches ResolveEventHandler, so this method can be attached to
        /// AppDomain.AssemblyResolve. Returning null leaves the request unanswered by this handler.
        /// </summary>
        public Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var file = Path.Combine(m_path, new AssemblyName(args.Name).Name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        }
    }
}

// The request and client callbacks: closures that capture nothing.
namespace Networking.clr.@internal.c.__l2
{
    internal struct ClientPathCallback { }
    internal struct ClientDataCallback { }
    internal struct ClientStringCallback { }
}

namespace Networking.clr.@internal.d.__l2
{
    internal struct RequestCallback5 { }
    internal struct RequestCallback4 { }
    internal struct RequestCallback2 { }
    internal struct PathCallback2 { }
    internal struct PathCallback3 { }
}

internal static partial class Module1
{
    // A pimpl moves by handing its impl pointer over; assigning deletes the impl it held,
    // and copying makes a new impl from the other one's through the impl's own create.
    internal unsafe static void MoveImplPointer(void** other, void** self)
    {
        *self = *other;
        *other = null;
    }

    /// <summary>
    /// The source comes first and the target second here, the reverse of the MoveAssign and Copy
    /// helpers. The target takes the pointer and the source is nulled, but nothing is deleted, so
    /// this suits only a target that holds no impl yet.
    /// </summary>
    internal unsafe static void MoveClrHttpClientPimpl(Networking.clr.@internal.ClrHttpClientPimpl* other, Networking.clr.@internal.ClrHttpClientPimpl* self)
    {
        MoveImplPointer((void**)other, (void**)self);
    }

    internal unsafe static void MoveAssignClrHttpClientPimpl(Networking.clr.@internal.ClrHttpClientPimpl* self, Networking.clr.@internal.ClrHttpClientPimpl* other)
    {
        // A self-move must do nothing. Without this check, the impl would be deleted and
        // MoveImplPointer would then null the shared slot, leaving the object empty.
        if (self != other)
        {
            // The old impl is deleted before the move, because afterwards self's slot holds
            // other's pointer and the old one could no longer be reached.
            DeleteClrHttpClientImpl(*(Networking.clr.@internal.ClrHttpClientImpl**)self);
            MoveImplPointer((void**)other, (void**)self);
        }
    }

    internal unsafe static void CopyClrHttpClientPimpl(Networking.clr.@internal.ClrHttpClientPimpl* self, Networking.clr.@internal.ClrHttpClientPimpl* other)
    {
        // Self-copy is skipped because deleting first would free the very impl that is about to be
        // copied.
        if (self != other)
        {
            DeleteClrHttpClientImpl(*(Networking.clr.@internal.ClrHttpClientImpl**)self);
            // A null source impl leaves self null instead of passing null to the create. Otherwise
            // the impl's own create builds self's impl from other's.
            var impl = *(Networking.clr.@internal.ClrHttpClientImpl**)other;
            *(Networking.clr.@internal.ClrHttpClientImpl**)self = impl == null ? null : CreateClrHttpClientImpl(impl);
        }
    }

    /// <summary>
    /// The content, reply, streamer-client and streamer helpers below repeat the HttpClient trio
    /// exactly, changing only the impl type and its delete and create.
    /// </summary>
    internal unsafe static void MoveClrHttpContentPimpl(Networking.clr.@internal.ClrHttpContentPimpl* other, Networking.clr.@internal.ClrHttpContentPimpl* self)
    {
        MoveImplPointer((void**)other, (void**)self);
    }

    internal unsafe static void MoveAssignClrHttpContentPimpl(Networking.clr.@internal.ClrHttpContentPimpl* self, Networking.clr.@internal.ClrHttpContentPimpl* other)
    {
        if (self != other)
        {
            DeleteClrHttpContentImpl(*(Networking.clr.@internal.ClrHttpContentImpl**)self);
            MoveImplPointer((void**)other, (void**)self);
        }
    }

    internal unsafe static void CopyClrHttpContentPimpl(Networking.clr.@internal.ClrHttpContentPimpl* self, Networking.clr.@internal.ClrHttpContentPimpl* other)
    {
        if (self != other)
        {
            DeleteClrHttpContentImpl(*(Networking.clr.@internal.ClrHttpContentImpl**)self);
            var impl = *(Networking.clr.@internal.ClrHttpContentImpl**)other;
            *(Networking.clr.@internal.ClrHttpContentImpl**)self = impl == null ? null : CreateClrHttpContentImpl(impl);
        }
    }

    internal unsafe static void MoveClrHttpReplyPimpl(Networking.clr.@internal.ClrHttpReplyPimpl* other, Networking.clr.@internal.ClrHttpReplyPimpl* self)
    {
        MoveImplPointer((void**)other, (void**)self);
    }

    internal unsafe static void MoveAssignClrHttpReplyPimpl(Networking.clr.@internal.ClrHttpReplyPimpl* self, Networking.clr.@internal.ClrHttpReplyPimpl* other)
    {
        if (self != other)
        {
            DeleteClrHttpReplyImpl(*(Networking.clr.@internal.ClrHttpReplyImpl**)self);
            MoveImplPointer((void**)other, (void**)self);
        }
    }

    internal unsafe static void CopyClrHttpReplyPimpl(Networking.clr.@internal.ClrHttpReplyPimpl* self, Networking.clr.@internal.ClrHttpReplyPimpl* other)
    {
        if (self != other)
        {
            DeleteClrHttpReplyImpl(*(Networking.clr.@internal.ClrHttpReplyImpl**)self);
            var impl = *(Networking.clr.@internal.ClrHttpReplyImpl**)other;
            *(Networking.clr.@internal.ClrHttpReplyImpl**)self = impl == null ? null : CreateClrHttpReplyImpl(impl);
        }
    }

    internal unsafe static void MoveClrStreamerClientPimpl(Networking.clr.@internal.ClrStreamerClientPimpl* other, Networking.clr.@internal.ClrStreamerClientPimpl* self)
    {
        MoveImplPointer((void**)other, (void**)self);
    }

    internal unsafe static void MoveAssignClrStreamerClientPimpl(Networking.clr.@internal.ClrStreamerClientPimpl* self, Networking.clr.@internal.ClrStreamerClientPimpl* other)
    {
        if (self != other)
        {
            DeleteClrStreamerClientImpl(*(Networking.clr.@internal.ClrStreamerClientImpl**)self);
            MoveImplPointer((void**)other, (void**)self);
        }
    }

    internal unsafe static void CopyClrStreamerClientPimpl(Networking.clr.@internal.ClrStreamerClientPimpl* self, Networking.clr.@internal.ClrStreamerClientPimpl* other)
    {
        if (self != other)
        {
            DeleteClrStreamerClientImpl(*(Networking.clr.@internal.ClrStreamerClientImpl**)self);
            var impl = *(Networking.clr.@internal.ClrStreamerClientImpl**)other;
            *(Networking.clr.@internal.ClrStreamerClientImpl**)self = impl == null ? null : CreateClrStreamerClientImpl(impl);
        }
    }

    internal unsafe static void MoveClrStreamerPimpl(Networking.clr.@internal.ClrStreamerPimpl* other, Networking.clr.@internal.ClrStreamerPimpl* self)
    {
        MoveImplPointer((void**)other, (void**)self);
    }

    internal unsafe static void MoveAssignClrStreamerPimpl(Networking.clr.@internal.ClrStreamerPimpl* self, Networking.clr.@internal.ClrStreamerPimpl* other)
    {
        if (self != other)
        {
            DeleteClrStreamerImpl(*(Networking.clr.@internal.ClrStreamerImpl**)self);
            MoveImplPointer((void**)other, (void**)self);
        }
    }

    internal unsafe static void CopyClrStreamerPimpl(Networking.clr.@internal.ClrStreamerPimpl* self, Networking.clr.@internal.ClrStreamerPimpl* other)
    {
        if (self != other)
        {
            DeleteClrStreamerImpl(*(Networking.clr.@internal.ClrStreamerImpl**)self);
            var impl = *(Networking.clr.@internal.ClrStreamerImpl**)other;
            *(Networking.clr.@internal.ClrStreamerImpl**)self = impl == null ? null : CreateClrStreamerImpl(impl);
        }
    }

    // The impls are moved slot by slot, as the written handle moves do, and destroyed slot by slot:
    // an owning slot disposes what it holds, then every slot frees its handle.
    internal unsafe static Networking.clr.@internal.ClrHttpClientImpl* ConstructClrHttpClientImpl(Networking.clr.@internal.ClrHttpClientImpl* self, Networking.clr.@internal.ClrHttpClientImpl* other)
    {
        // Each handle struct is 8 bytes, so slot n sits at byte 8n: the string at 0, the cookie
        // container at 8 and the HttpClient at 16, which fills the 24-byte impl. Slot k of other
        // always goes to slot k of self.
        ConstructStringHandle((msclr.StringHandle*)self, (msclr.StringHandle*)other);
        ConstructCookieContainerHandle((msclr.CookieContainerHandle*)self + 1, (msclr.CookieContainerHandle*)other + 1);
        ConstructHttpClientHandle((msclr.HttpClientHandle*)self + 2, (msclr.HttpClientHandle*)other + 2);
        return self;
    }

    internal unsafe static void DestroyClrHttpClientImpl(Networking.clr.@internal.ClrHttpClientImpl* self)
    {
        // The string slot is only freed. The cookie container and HttpClient slots are reset to
        // null and then freed, and every destroy here keeps that reset-then-free order for its
        // owning slots.
        FreeStringTarget((StringRoot*)self);
        ResetCookieContainer((msclr.CookieContainerHandle*)self + 1, null);
        FreeCookieContainerTarget((CookieContainerRoot*)self + 1);
        ResetHttpClient((msclr.HttpClientHandle*)self + 2, null);
        FreeHttpClientTarget((HttpClientRoot*)self + 2);
    }

    /// <summary>
    /// Bit 0 of flags decides whether the block is also released. With flags 1 the handle is reset
    /// and freed and then delete(self, 8) runs; with flags 0 it stops after the first two steps.
    /// Other bits are ignored, and self is returned either way.
    /// </summary>
    internal unsafe static void* DeleteClrHttpContentImplWithFlag(Networking.clr.@internal.ClrHttpContentImpl* self, uint flags)
    {
        ResetHttpContent((msclr.HttpContentHandle*)self, null);
        FreeHttpContentTarget((HttpContentRoot*)self);
        if (((flags & 1u) != 0u))
        {
            // The 8 passed here matches ClrHttpContentImpl's declared size, its single handle
            // slot.
            delete((void*)(self), 8uL);
        }
        return self;
    }

    /// <summary>
    /// A lone response-task handle gets the same reset-then-free pair that an owning impl slot
    /// gets.
    /// </summary>
    internal unsafe static void DestroyHttpResponseTaskHandle(msclr.HttpResponseTaskHandle* self)
    {
        ResetHttpResponseTask(self, null);
        FreeResponseTask((HttpResponseTaskRoot*)self);
    }

    /// <summary>
    /// Only four slots, bytes 0 to 31 of the 352-byte impl, are moved here: the managed streamer,
    /// the stream server, the peer server and the peer, each taken from the same offset in other.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrStreamerImpl* ConstructClrStreamerImpl(Networking.clr.@internal.ClrStreamerImpl* self, Networking.clr.@internal.ClrStreamerImpl* other)
    {
        ConstructManagedStreamerHandle((msclr.ManagedStreamerHandle*)self, (msclr.ManagedStreamerHandle*)other);
        ConstructStreamServerHandle((msclr.StreamServerHandle*)self + 1, (msclr.StreamServerHandle*)other + 1);
        ConstructPeerServerHandle((msclr.PeerServerHandle*)self + 2, (msclr.PeerServerHandle*)other + 2);
        ConstructPeerHandle((msclr.PeerHandle*)self + 3, (msclr.PeerHandle*)other + 3);
        return self;
    }

    internal unsafe static void DestroyClrStreamerImpl(Networking.clr.@internal.ClrStreamerImpl* self)
    {
        // As with the HttpClient impl's string slot, slot 0 is only freed. The stream server, peer
        // server and peer slots are each reset and then freed, in slot order.
        FreeManagedStreamerTarget((ManagedStreamerRoot*)self);
        ResetStreamServer((msclr.StreamServerHandle*)self + 1, null);
        FreeStreamServerTarget((StreamServerRoot*)self + 1);
        ResetPeerServer((msclr.PeerServerHandle*)self + 2, null);
        FreePeerServerTarget((PeerServerRoot*)self + 2);
        ResetPeer((msclr.PeerHandle*)self + 3, null);
        FreePeerTarget((PeerRoot*)self + 3);
    }

    /// <summary>
    /// This has the streamer's four-slot shape with client-side handles at 8 and 16; only bytes 0
    /// to 31 of the 224-byte impl are moved.
    /// </summary>
    internal unsafe static Networking.clr.@internal.ClrStreamerClientImpl* ConstructClrStreamerClientImpl(Networking.clr.@internal.ClrStreamerClientImpl* self, Networking.clr.@internal.ClrStreamerClientImpl* other)
    {
        ConstructManagedStreamerClientHandle((msclr.ManagedStreamerClientHandle*)self, (msclr.ManagedStreamerClientHandle*)other);
        ConstructStreamClientHandle((msclr.StreamClientHandle*)self + 1, (msclr.StreamClientHandle*)other + 1);
        ConstructPeerClientHandle((msclr.PeerClientHandle*)self + 2, (msclr.PeerClientHandle*)other + 2);
        ConstructPeerHandle((msclr.PeerHandle*)self + 3, (msclr.PeerHandle*)other + 3);
        return self;
    }

    internal unsafe static void DestroyClrStreamerClientImpl(Networking.clr.@internal.ClrStreamerClientImpl* self)
    {
        // The managed-streamer-client slot is only freed, and the other three are reset and then
        // freed, in the same order as DestroyClrStreamerImpl.
        FreeManagedStreamerClientTarget((ManagedStreamerClientRoot*)self);
        ResetStreamClient((msclr.StreamClientHandle*)self + 1, null);
        FreeStreamClientTarget((StreamClientRoot*)self + 1);
        ResetPeerClient((msclr.PeerClientHandle*)self + 2, null);
        FreePeerClientTarget((PeerClientRoot*)self + 2);
        ResetPeer((msclr.PeerHandle*)self + 3, null);
        FreePeerTarget((PeerRoot*)self + 3);
    }
}
